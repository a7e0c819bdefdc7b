/*
 * Holds one view item from a scenario XML document: an Id, seven optional attributes and three
 * optional child elements. Each optional attribute keeps its value beside a validity flag. Its
 * getter throws LtInvalidStateException until a value is set, and its setter runs the base-class
 * restriction check, stores the value, marks it valid and raises a property-change notification.
 * Both constructors fix the element name first and then call Init, which returns every field to
 * its empty default. Clone builds a fresh instance with the same element name and deep-copies the
 * child elements, so edits to the copy's children do not reach the original.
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
    /// Class that represents the Xsd schema type ViewItemType
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Element,
                            XmlObjectBase.XmlElementType.ComplexType,
                            "ViewItemType", "http://www.zalrevel.com/Scenario", true, true,
                            Conversions.ConversionType.None, null, false)]
    public class ViewItemType : XmlCommonBase, IViewItemType
    {
        /// <summary>
        /// Id is the only attribute with no validity flag, so it can always be read and starts as
        /// an empty string.
        /// </summary>
        protected string m_Id = "";
        /// <summary>
        /// Each m_IsValidX flag records whether its attribute is present. The matching getter
        /// throws while the flag is false, and every call to the matching setter turns the flag on.
        /// </summary>
        protected bool m_IsValidAlias = false;
        protected string m_Alias = "";
        protected bool m_IsValidLang = false;
        protected string m_Lang = "";
        protected bool m_IsValidDescription = false;
        protected string m_Description = "";
        protected bool m_IsValidKey = false;
        /// <summary>
        /// The numeric attributes default to 0, which looks the same as a real 0 unless the
        /// validity flag is checked.
        /// </summary>
        protected UInt32 m_Key = 0;
        protected bool m_IsValidMediaFileName = false;
        protected string m_MediaFileName = "";
        protected bool m_IsValidMediaHeight = false;
        protected UInt32 m_MediaHeight = 0;
        protected bool m_IsValidMediaWidth = false;
        protected UInt32 m_MediaWidth = 0;
        /// <summary>
        /// The child elements are optional and have no separate flag: null means the element is
        /// absent.
        /// </summary>
        protected KeywordsType m_Keywords = null;
        protected RolesType m_Roles = null;
        protected InstructorPropertiesType m_InstructorProperties = null;


        /// <summary>
        /// Initialise an object of type ViewItemType
        /// </summary>
        public ViewItemType()
        {
            // The element name is assigned before Init runs. The one-argument constructor lets a
            // parent give this type a different element name.
            _elementName = "ViewItemType";
            Init();
        }

        /// <summary>
        /// Initialise an object of type ViewItemType with the given element name
        /// </summary>
        /// <param name="elementName">The name of the element</param>
        public ViewItemType(string elementName)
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

            // Init clears every value and every validity flag, so on a new object all optional
            // attribute getters throw until something is assigned.
            m_Id = "";
            
            m_Alias = "";
            m_IsValidAlias = false;
            
            m_Lang = "";
            m_IsValidLang = false;
            
            m_Description = "";
            m_IsValidDescription = false;
            
            m_Key = 0;
            m_IsValidKey = false;
            
            m_MediaFileName = "";
            m_IsValidMediaFileName = false;
            
            m_MediaHeight = 0;
            m_IsValidMediaHeight = false;
            
            m_MediaWidth = 0;
            m_IsValidMediaWidth = false;
            
            m_Keywords = null;

            m_Roles = null;

            m_InstructorProperties = null;

        }

		/// <summary>
        /// Clone an object of type ViewItemType
        /// </summary>
        /// <returns>An object of type ViewItemType that is a copy of the original object</returns>
		public override object Clone()
		{
		    // The clone is made through the naming constructor, so it keeps the same element name
		    // and starts from Init's defaults before the assignments below overwrite them.
		    ViewItemType cloned = new ViewItemType(_elementName);

            // Strings and integers are copied together with their flags, so a cloned attribute is
            // valid exactly when the original's was.
            cloned.m_Id =  m_Id;
            
            cloned.m_Alias =  m_Alias;
            cloned.m_IsValidAlias =  m_IsValidAlias;
            
            cloned.m_Lang =  m_Lang;
            cloned.m_IsValidLang =  m_IsValidLang;
            
            cloned.m_Description =  m_Description;
            cloned.m_IsValidDescription =  m_IsValidDescription;
            
            cloned.m_Key =  m_Key;
            cloned.m_IsValidKey =  m_IsValidKey;
            
            cloned.m_MediaFileName =  m_MediaFileName;
            cloned.m_IsValidMediaFileName =  m_IsValidMediaFileName;
            
            cloned.m_MediaHeight =  m_MediaHeight;
            cloned.m_IsValidMediaHeight =  m_IsValidMediaHeight;
            
            cloned.m_MediaWidth =  m_MediaWidth;
            cloned.m_IsValidMediaWidth =  m_IsValidMediaWidth;
            
            // Each child is set to null first and then replaced with its own Clone when present,
            // which gives a deep copy; a null child stays null in the copy.
            cloned.m_Keywords = null;
            if (this.m_Keywords != null)
            {
                cloned.m_Keywords = (KeywordsType) this.m_Keywords.Clone();
            }

            cloned.m_Roles = null;
            if (this.m_Roles != null)
            {
                cloned.m_Roles = (RolesType) this.m_Roles.Clone();
            }

            cloned.m_InstructorProperties = null;
            if (this.m_InstructorProperties != null)
            {
                cloned.m_InstructorProperties = (InstructorPropertiesType) this.m_InstructorProperties.Clone();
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
        /// Gets and sets the Id property.
        /// </summary>
        [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario",
            Conversions.ConversionType.Id,  null, 
            WhitespaceUtils.WhitespaceRule.Preserve, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
            // Id has no flag, so only the value and the notification change. It also applies
            // whitespace handling before the restriction check, so the check sees the processed
            // value, whereas the optional attributes below check first and process afterwards.
            value = WhitespaceUtils.Preserve(value);
                // Index 0 is Id's position among this class's attributes; Alias through MediaWidth
                // use 1 to 7 in declaration order.
                CheckAttributeRestriction(0,value);
                this.m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Gets and sets the Alias property.
        /// </summary>
        [AttributeInfoPrimitive("Alias", "", "IsValidAlias",
            Conversions.ConversionType.Id,  null, 
            WhitespaceUtils.WhitespaceRule.Preserve, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Alias
        {
            get
            {
                // Reading an absent attribute is an error rather than returning a default. For
                // example, on a fresh object this getter throws until either Alias or IsValidAlias
                // = true is assigned.
                if (!m_IsValidAlias)
                {
                    throw new LtInvalidStateException("The Property " +
                        "Alias is not " +
                        "valid. Set AliasValid = true");
                }
                return m_Alias;
            }
            set
            {
                // The setter always marks the attribute present, even for an empty string, so
                // assigning "" is how an Alias that is present but empty is produced.
                CheckAttributeRestriction(1,value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidAlias = true;
                this.m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }


        public bool IsValidAlias
        {
            get
            {
                return m_IsValidAlias;
            }
            set
            {
                // Nothing happens unless the state actually changes. Going to true assigns ""
                // through the Alias setter, which checks and notifies, and leaves Alias valid and
                // empty. Going to false does the same and then clears the flag, so the stored
                // value is "" again.
                if (value != m_IsValidAlias)
                {
                    Alias = "";                  // Set to default value or generate a value exception
                    m_IsValidAlias = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the Lang property.
        /// </summary>
        [AttributeInfoPrimitive("Lang", "", "IsValidLang",
            Conversions.ConversionType.Id,  null, 
            WhitespaceUtils.WhitespaceRule.Preserve, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Lang
        {
            get
            {
                if (!m_IsValidLang)
                {
                    throw new LtInvalidStateException("The Property " +
                        "Lang is not " +
                        "valid. Set LangValid = true");
                }
                return m_Lang;
            }
            set
            {
                CheckAttributeRestriction(2,value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidLang = true;
                this.m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }


        public bool IsValidLang
        {
            get
            {
                return m_IsValidLang;
            }
            set
            {
                if (value != m_IsValidLang)
                {
                    Lang = "";                  // Set to default value or generate a value exception
                    m_IsValidLang = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the Description property.
        /// </summary>
        [AttributeInfoPrimitive("Description", "", "IsValidDescription",
            Conversions.ConversionType.Id,  null, 
            WhitespaceUtils.WhitespaceRule.Preserve, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Description
        {
            get
            {
                if (!m_IsValidDescription)
                {
                    throw new LtInvalidStateException("The Property " +
                        "Description is not " +
                        "valid. Set DescriptionValid = true");
                }
                return m_Description;
            }
            set
            {
                CheckAttributeRestriction(3,value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }


        public bool IsValidDescription
        {
            get
            {
                return m_IsValidDescription;
            }
            set
            {
                if (value != m_IsValidDescription)
                {
                    Description = "";                  // Set to default value or generate a value exception
                    m_IsValidDescription = value;
                }
            }
        }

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
                // No whitespace call is made here, because the value already arrives as a UInt32.
                CheckAttributeRestriction(4,value);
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
                // Any change of state writes 0 first, so switching the flag off and back on never
                // brings back an old number. For example, with Key at 42, setting IsValidKey =
                // false stores 0 and clears the flag, and setting it true again yields Key 0.
                if (value != m_IsValidKey)
                {
                    Key = 0;                  // Set to default value or generate a value exception
                    m_IsValidKey = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the MediaFileName property.
        /// </summary>
        [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName",
            Conversions.ConversionType.Id,  null, 
            WhitespaceUtils.WhitespaceRule.Preserve, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MediaFileName
        {
            get
            {
                if (!m_IsValidMediaFileName)
                {
                    throw new LtInvalidStateException("The Property " +
                        "MediaFileName is not " +
                        "valid. Set MediaFileNameValid = true");
                }
                return m_MediaFileName;
            }
            set
            {
                CheckAttributeRestriction(5,value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }
        }


        public bool IsValidMediaFileName
        {
            get
            {
                return m_IsValidMediaFileName;
            }
            set
            {
                if (value != m_IsValidMediaFileName)
                {
                    MediaFileName = "";                  // Set to default value or generate a value exception
                    m_IsValidMediaFileName = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the MediaHeight property.
        /// </summary>
        [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight",
            Conversions.ConversionType.Uint,  null, 
            WhitespaceUtils.WhitespaceRule.Collapse, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 MediaHeight
        {
            get
            {
                if (!m_IsValidMediaHeight)
                {
                    throw new LtInvalidStateException("The Property " +
                        "MediaHeight is not " +
                        "valid. Set MediaHeightValid = true");
                }
                return m_MediaHeight;
            }
            set
            {
                // MediaHeight and MediaWidth are set independently. Nothing here ties one to the
                // other or requires both to be present.
                CheckAttributeRestriction(6,value);
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }
        }


        public bool IsValidMediaHeight
        {
            get
            {
                return m_IsValidMediaHeight;
            }
            set
            {
                if (value != m_IsValidMediaHeight)
                {
                    MediaHeight = 0;                  // Set to default value or generate a value exception
                    m_IsValidMediaHeight = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the MediaWidth property.
        /// </summary>
        [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth",
            Conversions.ConversionType.Uint,  null, 
            WhitespaceUtils.WhitespaceRule.Collapse, null, 
            "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 MediaWidth
        {
            get
            {
                if (!m_IsValidMediaWidth)
                {
                    throw new LtInvalidStateException("The Property " +
                        "MediaWidth is not " +
                        "valid. Set MediaWidthValid = true");
                }
                return m_MediaWidth;
            }
            set
            {
                CheckAttributeRestriction(7,value);
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }
        }


        public bool IsValidMediaWidth
        {
            get
            {
                return m_IsValidMediaWidth;
            }
            set
            {
                if (value != m_IsValidMediaWidth)
                {
                    MediaWidth = 0;                  // Set to default value or generate a value exception
                    m_IsValidMediaWidth = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the Keywords property.
        /// </summary>
        [ElementInfoSeqClsOpt("Keywords", "",
                    XmlObjectBase.XmlElementType.ComplexType,  typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get
            {
                return m_Keywords;
            }
            set
            {
                // Assigning null removes the child element; the old object is simply dropped and
                // is not changed.
                if (value == null)
                {
                    m_Keywords = null;
                }
                else
                {
                    // A non-null child is given the element name Keywords before it is stored. It
                    // is kept by reference, so later changes made through the caller's object show
                    // up here too.
                    SetElementName(value, "Keywords");
                    m_Keywords = value;
                }
                NotifyPropertyChanged("Keywords");
            }
        }

        /// <summary>
        /// Gets and sets the Roles property.
        /// </summary>
        [ElementInfoSeqClsOpt("Roles", "",
                    XmlObjectBase.XmlElementType.ComplexType,  typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return m_Roles;
            }
            set
            {
                if (value == null)
                {
                    m_Roles = null;
                }
                else
                {
                    SetElementName(value, "Roles");
                    m_Roles = value;
                }
                NotifyPropertyChanged("Roles");
            }
        }

        /// <summary>
        /// Gets and sets the InstructorProperties property.
        /// </summary>
        [ElementInfoSeqClsOpt("InstructorProperties", "",
                    XmlObjectBase.XmlElementType.ComplexType,  typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return m_InstructorProperties;
            }
            set
            {
                if (value == null)
                {
                    m_InstructorProperties = null;
                }
                else
                {
                    SetElementName(value, "InstructorProperties");
                    m_InstructorProperties = value;
                }
                NotifyPropertyChanged("InstructorProperties");
            }
        }


#endregion

        /// <summary>
        /// Namespace and TargetNamespace return the same namespace string.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        /// <summary>
        /// GetBase returns the object itself, because this type serves as its own base XML object.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
} // End Package namespaces
