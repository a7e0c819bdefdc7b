/*
 * Defines two XML-bound data classes for the DrugFile namespace, both built on the
 * LiquidTechnologies runtime base class. ColorType holds three byte colour channels. Each channel
 * setter first runs a restriction check by element index, then stores the value, then raises a
 * change notification. DrugAdminInfosType wraps a collection of DrugAdminInfoType elements. Both
 * classes reset their state in Init from every constructor, and both implement Clone by building a
 * fresh instance under the same element name.
 */
namespace Zalrevel.DrugFileLib
{
    using Zalrevel.DrugFile;
    using LiquidTechnologies.Runtime.Net40;
    using System;
    
    
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.NotGrouped, XmlObjectBase.XmlElementType.ClassElement, "ColorType", "http://www.zalrevel.com/DrugFile", true, false, Conversions.ConversionType.String, null, false)]
    public class ColorType : XmlCommonBase
    {
        
        protected byte m_Red;
        
        protected byte m_Green;
        
        protected byte m_Blue;
        
        public ColorType()
        {
            _elementName = "ColorType";
            Init();
        }
        
        public ColorType(string elementName)
        {
            _elementName = elementName;
            Init();
        }
        
        /// <summary>
        /// Every constructor calls this, so a new ColorType always starts with all three channels
        /// at 0.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            m_Red = 0;
            m_Green = 0;
            m_Blue = 0;
        }
        
        public override object Clone()
        {
            // The channels are bytes, so copying the fields gives the clone fully independent
            // values that share nothing with the source.
            ColorType clonedObject = new ColorType(_elementName);
            clonedObject.m_Red = this.m_Red;
            clonedObject.m_Green = this.m_Green;
            clonedObject.m_Blue = this.m_Blue;
            return clonedObject;
        }
        
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile";
            }
        }
        
        [ElementInfoSeqPrimMndAttribute("Red", "", null, Conversions.ConversionType.UChar, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public byte Red
        {
            get
            {
                return this.m_Red;
            }
            set
            {
                // Index 0 matches Red's position in the Red, Green, Blue sequence; Green uses 1
                // and Blue uses 2. The check runs before the assignment, so if it throws, the
                // stored value stays unchanged.
                CheckElementRestriction(0, value);
                m_Red = value;
                // The notification is raised only after the field is updated, so a listener that
                // reads Red sees the new value.
                NotifyPropertyChanged((string)("Red"));
            }
        }
        
        [ElementInfoSeqPrimMndAttribute("Green", "", null, Conversions.ConversionType.UChar, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public byte Green
        {
            get
            {
                return this.m_Green;
            }
            set
            {
                // Uses the same order as the Red setter: check, store, notify.
                CheckElementRestriction(1, value);
                m_Green = value;
                NotifyPropertyChanged((string)("Green"));
            }
        }
        
        [ElementInfoSeqPrimMndAttribute("Blue", "", null, Conversions.ConversionType.UChar, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public byte Blue
        {
            get
            {
                return this.m_Blue;
            }
            set
            {
                // Blue is third in the sequence, so its index is 2.
                CheckElementRestriction(2, value);
                m_Blue = value;
                NotifyPropertyChanged((string)("Blue"));
            }
        }
        
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile";
            }
        }
        
        /// <summary>
        /// The object is itself the runtime base, so it returns itself rather than a wrapped
        /// instance.
        /// </summary>
        public override global::LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }
    
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.NotGrouped, XmlObjectBase.XmlElementType.ClassElement, "DrugAdminInfosType", "http://www.zalrevel.com/DrugFile", true, false, Conversions.ConversionType.String, null, false)]
    public class DrugAdminInfosType : XmlCommonBase
    {
        
        protected global::Zalrevel.DrugFile.XmlObjectCollection<DrugAdminInfoType> m_DrugAdminInfoCol;
        
        public DrugAdminInfosType()
        {
            _elementName = "DrugAdminInfosType";
            Init();
        }
        
        public DrugAdminInfosType(string elementName)
        {
            _elementName = elementName;
            Init();
        }
        
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            // Init creates a new empty collection each time it runs, so calling it again discards
            // any items already added.
            m_DrugAdminInfoCol = new global::Zalrevel.DrugFile.XmlObjectCollection<DrugAdminInfoType>("DrugAdminInfo", "", 1, -1, false);
        }
        
        public override object Clone()
        {
            DrugAdminInfosType clonedObject = new DrugAdminInfosType(_elementName);
            // Each item is cloned and cast back to DrugAdminInfoType, so the result is a deep
            // copy. Editing an item in the clone does not affect the source.
            foreach (DrugAdminInfoType obj in m_DrugAdminInfoCol)
            {
                clonedObject.m_DrugAdminInfoCol.Add(((DrugAdminInfoType)(obj.Clone())));
            }
            return clonedObject;
        }
        
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile";
            }
        }
        
        /// <summary>
        /// This property has no setter, so callers add and remove items through the collection
        /// itself. The reference changes only when Init runs.
        /// </summary>
        [ElementInfoSeqClsColAttribute("DrugAdminInfo", "", XmlObjectBase.XmlElementType.ClassElement)]
        public global::Zalrevel.DrugFile.XmlObjectCollection<DrugAdminInfoType> DrugAdminInfoCol
        {
            get
            {
                return m_DrugAdminInfoCol;
            }
        }
        
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile";
            }
        }
        
        /// <summary>
        /// Returns this instance as its own XmlObjectBase, the same way ColorType does.
        /// </summary>
        public override global::LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
