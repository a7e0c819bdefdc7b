/*
 * Holds a group of view items from a scenario document, along with two optional numeric
 * attributes, Key and ColorIndex, and an optional DisplayName child. Each numeric attribute keeps
 * a flag beside its value. Its getter throws LtInvalidStateException while the flag is false, and
 * its setter checks the value, stores it, marks it present and notifies. The item list is created
 * in Init and exposed through a getter only, so callers add and remove items on the returned
 * collection rather than replacing it. Clone copies the attributes and deep-copies DisplayName and
 * every listed item into the new object's own list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Class that represents the Xsd schema type ViewItemsType
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Element,
                            XmlObjectBase.XmlElementType.ComplexType,
                            "ViewItemsType", "http://www.zalrevel.com/Scenario", true, false,
                            Conversions.ConversionType.None, null, false)]
    public class ViewItemsType : XmlCommonBase
    {
        protected bool m_IsValidKey = false;
        protected UInt32 m_Key = 0;
        protected bool m_IsValidColorIndex = false;
        protected UInt32 m_ColorIndex = 0;
        protected TranslatableStringType m_DisplayName = null;
        /// <summary>
        /// The collection field has no initializer and gets its instance only in Init, so a
        /// constructor must reach Init before the list is used.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType> m_ViewItemCol; 


        /// <summary>
        /// Initialise an object of type ViewItemsType
        /// </summary>
        public ViewItemsType()
        {
            _elementName = "ViewItemsType";
            Init();
        }

        /// <summary>
        /// Initialise an object of type ViewItemsType with the given element name
        /// </summary>
        /// <param name="elementName">The name of the element</param>
        public ViewItemsType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Initialise the object 
        /// </summary>
        protected override void Init()
        {
		    // This appears to defeat the Silverlight optimizing linker which will remove 
		    // this instance of Registration.
		    Registration.iRegistrationIndicator = 0;

            m_Key = 0;
            m_IsValidKey = false;
            
            m_ColorIndex = 0;
            m_IsValidColorIndex = false;
            
            m_DisplayName = null;


            // A new collection is created on every Init call, so resetting the object drops all
            // items. The collection is tagged with the element name ViewItem, matching the
            // attribute on ViewItemCol.
            m_ViewItemCol = new Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType>("ViewItem",
                                                      "",
                                                      0, -1, false);
        }

		/// <summary>
        /// Clone an object of type ViewItemsType
        /// </summary>
        /// <returns>An object of type ViewItemsType that is a copy of the original object</returns>
		public override object Clone()
		{
		    ViewItemsType cloned = new ViewItemsType(_elementName);

            cloned.m_Key =  m_Key;
            cloned.m_IsValidKey =  m_IsValidKey;
            
            cloned.m_ColorIndex =  m_ColorIndex;
            cloned.m_IsValidColorIndex =  m_IsValidColorIndex;
            
            // DisplayName is deep-copied when present and stays null otherwise.
            cloned.m_DisplayName = null;
            if (this.m_DisplayName != null)
            {
                cloned.m_DisplayName = (TranslatableStringType) this.m_DisplayName.Clone();
            }

            // Items are cloned one by one, in order, into the collection that Init already created
            // for the clone, so the clone shares no item objects with the original.
            foreach (AnyViewItemType curItem in m_ViewItemCol)
            {
                cloned.m_ViewItemCol.Add((AnyViewItemType) curItem.Clone());
            }


			return cloned;
		} 

     
    
        
        protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


#region Class Property Declarations
        /// <summary>
        /// Gets and sets the Key property.
        /// </summary>
        [AttributeInfoPrimitive("Key", "", "IsValidKey",
            Conversions.ConversionType.Uint,  null, 
            WhitespaceUtils.WhitespaceRule.Collapse, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 Key
        {
            get
            {
                if (!m_IsValidKey)
                {
                    throw new LtInvalidStateException("The Property " +
                        "Key is not " +
                        "valid. Set KeyValid = true");
                }
                return m_Key;
            }
            set
            {
                // Key uses restriction index 0 and ColorIndex uses 1, matching their order in this
                // class.
                CheckAttributeRestriction(0,value);
                this.m_IsValidKey = true;
                this.m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }


        public bool IsValidKey
        {
            get
            {
                return m_IsValidKey;
            }
            set
            {
                // Changing the flag writes 0 through the setter first. Setting IsValidKey = true
                // therefore yields Key 0, while setting it false leaves 0 stored and clears the
                // flag. Assigning the flag its current value does nothing.
                if (value != m_IsValidKey)
                {
                    Key = 0;                  // Set to default value or generate a value exception
                    m_IsValidKey = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the ColorIndex property.
        /// </summary>
        [AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex",
            Conversions.ConversionType.Uint,  null, 
            WhitespaceUtils.WhitespaceRule.Collapse, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 ColorIndex
        {
            get
            {
                if (!m_IsValidColorIndex)
                {
                    throw new LtInvalidStateException("The Property " +
                        "ColorIndex is not " +
                        "valid. Set ColorIndexValid = true");
                }
                return m_ColorIndex;
            }
            set
            {
                CheckAttributeRestriction(1,value);
                this.m_IsValidColorIndex = true;
                this.m_ColorIndex = value;
                NotifyPropertyChanged("ColorIndex");
            }
        }


        public bool IsValidColorIndex
        {
            get
            {
                return m_IsValidColorIndex;
            }
            set
            {
                // ColorIndex behaves the same way: with ColorIndex at 5, setting IsValidColorIndex
                // = false leaves 0 stored and makes the getter throw.
                if (value != m_IsValidColorIndex)
                {
                    ColorIndex = 0;                  // Set to default value or generate a value exception
                    m_IsValidColorIndex = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the DisplayName property.
        /// </summary>
        [ElementInfoSeqClsOpt("DisplayName", "",
                    XmlObjectBase.XmlElementType.ComplexType,  typeof(TranslatableStringType))]
        public TranslatableStringType DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set
            {
                // Null removes the DisplayName element. A non-null value is given the element name
                // DisplayName and kept by reference.
                if (value == null)
                {
                    m_DisplayName = null;
                }
                else
                {
                    SetElementName(value, "DisplayName");
                    m_DisplayName = value;
                }
                NotifyPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// Gets and sets the ViewItem property.
        /// </summary>
        [ElementInfoSeqClsCol("ViewItem", "", XmlObjectBase.XmlElementType.ComplexType)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType> ViewItemCol
        {
            // The property has only a getter, so callers cannot replace the collection object or
            // set it to null.
            get
            {
                return m_ViewItemCol;
            }
        }


#endregion

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
} // End Package namespaces
