/*
 * Holds one EnumEventType element of the scenario XML in memory: its attribute values, its
 * optional child elements and a collection of EnumValue children. Each attribute except Id pairs a
 * value field with an IsValid flag. Getters throw LtInvalidStateException while the flag is false,
 * setters store the value and raise the flag, and the IsValid setters reset the value to its
 * default whenever the flag changes. Both constructors run Init, so Clone starts from a default
 * instance, overwrites its fields and deep-copies each child object. Each public setter ends by
 * calling NotifyPropertyChanged with its own property name.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable 1591

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Registers the type with the XML runtime as a sequence-grouped local element named
    /// EnumEventType in the scenario namespace; the property attributes below tell the same runtime
    /// how each member maps to an XML attribute or child element.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.SeqCls, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, "EnumEventType", "http://www.zalrevel.com/Scenario", true, true, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None, null, false)]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Reviewed. Suppression is OK.")]
    public class EnumEventType : XmlCommonBase, IViewItemType, IEventType, IValueEventType
    {
        /// <summary>
        /// Id is the only attribute with no validity flag, so its getter never throws; after Init
        /// it reads as an empty string until something assigns it.
        /// </summary>
        protected string m_Id;

        /// <summary>
        /// Each m_IsValidX flag records whether the matching optional attribute currently has a
        /// value; the public getter of X throws while its flag is false.
        /// </summary>
        protected bool m_IsValidAlias;

        protected string m_Alias;

        protected bool m_IsValidLang;

        protected string m_Lang;

        protected bool m_IsValidDescription;

        protected string m_Description;

        protected bool m_IsValidKey;

        /// <summary>
        /// Key, MediaHeight and MediaWidth are unsigned, so negative numbers cannot be stored;
        /// their reset value when invalidated is 0.
        /// </summary>
        protected uint m_Key;

        protected bool m_IsValidMediaFileName;

        protected string m_MediaFileName;

        protected bool m_IsValidMediaHeight;

        protected uint m_MediaHeight;

        protected bool m_IsValidMediaWidth;

        protected uint m_MediaWidth;

        /// <summary>
        /// For the child-element fields, null means the element is absent; unlike attributes they
        /// need no separate validity flag.
        /// </summary>
        protected KeywordsType m_Keywords;

        protected RolesType m_Roles;

        protected InstructorPropertiesType m_InstructorProperties;

        protected TranslatableStringType m_LogMessage;

        protected bool m_IsValidFilterTag;

        protected string m_FilterTag;

        protected bool m_IsValidAllowReportWithoutValue;

        /// <summary>
        /// The three boolean attributes start valid with the value false, so their getters work on
        /// a fresh object without any setter having been called.
        /// </summary>
        protected bool m_AllowReportWithoutValue;

        protected bool m_IsValidShowAsSimple;

        protected bool m_ShowAsSimple;

        protected bool m_IsValidUnit;

        protected string m_Unit;

        protected UnsetEventType m_UnsetEvent;

        protected bool m_IsValidAllowMultiple;

        protected bool m_AllowMultiple;

        /// <summary>
        /// The EnumValue children are kept in a collection object that is created once in Init and
        /// never replaced, because the public property exposes only a getter.
        /// </summary>
        protected XmlObjectCollection<EnumValueType> m_EnumValueCol;

        protected TranslatableStringType m_Explanation;

        public EnumEventType()
        {
            // The parameterless constructor uses the type's own element name; the other
            // constructor lets a parent give the same content a different element name.
            _elementName = "EnumEventType";
            Init();
        }

        public EnumEventType(string elementName)
        {
            _elementName = elementName;
            // Init must run in both constructors because the fields have no initializers; without
            // it the collection would be null and the flags would be false, so boolean getters
            // would throw.
            Init();
        }

        protected override void Init()
        {
            // Resets the runtime's registration indicator before any field defaults are set.
            Registration.iRegistrationIndicator = (int)0;
            // String attributes start as empty strings rather than null, so values read directly
            // from the fields, as Clone does, are never null after Init.
            m_Id = "";
            m_Alias = "";
            m_IsValidAlias = false;
            m_Lang = "";
            m_IsValidLang = false;
            m_Description = "";
            m_IsValidDescription = false;
            m_Key = (uint)0;
            m_IsValidKey = false;
            m_MediaFileName = "";
            m_IsValidMediaFileName = false;
            m_MediaHeight = (uint)0;
            m_IsValidMediaHeight = false;
            m_MediaWidth = (uint)0;
            m_IsValidMediaWidth = false;
            m_Keywords = null;
            m_Roles = null;
            m_InstructorProperties = null;
            m_LogMessage = null;
            m_FilterTag = "";
            m_IsValidFilterTag = false;
            // The boolean default is parsed from the literal "false" with the collapse whitespace
            // rule, matching the default declared in the property's attribute, rather than written
            // as a C# literal.
            m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.M_Collapse);
            // Unlike the string and number attributes, each boolean attribute is marked valid
            // right away, so it is present with its default value.
            m_IsValidAllowReportWithoutValue = true;
            m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.M_Collapse);
            m_IsValidShowAsSimple = true;
            m_Unit = "";
            m_IsValidUnit = false;
            m_UnsetEvent = null;
            m_AllowMultiple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.M_Collapse);
            m_IsValidAllowMultiple = true;
            // Creates the empty EnumValue collection with the element name EnumValue and the
            // numeric arguments 1 and -1, which the collection class interprets.
            m_EnumValueCol = new XmlObjectCollection<EnumValueType>("EnumValue", "", 1, -1, false);
            m_Explanation = null;
        }

        #region base class overrides

        /// <summary>
        /// Builds a copy whose strings, numbers and flags are assigned field by field, while child
        /// elements and collection items are copied through their own Clone calls. Fields are
        /// written directly, so no restriction checks, no whitespace handling and no change
        /// notifications run on the copy.
        /// </summary>
        public override System.Object Clone()
        {
            // Passing the current element name keeps the copy's element name; the constructor also
            // runs Init, which gives the copy a new empty collection for the loop further down.
            EnumEventType target = new EnumEventType(this._elementName);
            target.m_Id = this.m_Id;
            target.m_Alias = this.m_Alias;
            target.m_IsValidAlias = this.m_IsValidAlias;
            target.m_Lang = this.m_Lang;
            target.m_IsValidLang = this.m_IsValidLang;
            target.m_Description = this.m_Description;
            target.m_IsValidDescription = this.m_IsValidDescription;
            target.m_Key = this.m_Key;
            target.m_IsValidKey = this.m_IsValidKey;
            target.m_MediaFileName = this.m_MediaFileName;
            target.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            target.m_MediaHeight = this.m_MediaHeight;
            target.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            target.m_MediaWidth = this.m_MediaWidth;
            target.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
            // Each child is reset to null first and replaced only when the source has one, so a
            // missing child in the source stays missing in the copy.
            target.m_Keywords = null;
            if (this.m_Keywords != null)
            {
                target.m_Keywords = (KeywordsType)(this.m_Keywords.Clone());
            }
            target.m_Roles = null;
            if (this.m_Roles != null)
            {
                target.m_Roles = (RolesType)(this.m_Roles.Clone());
            }
            target.m_InstructorProperties = null;
            if (this.m_InstructorProperties != null)
            {
                target.m_InstructorProperties = (InstructorPropertiesType)(this.m_InstructorProperties.Clone());
            }
            target.m_LogMessage = null;
            if (this.m_LogMessage != null)
            {
                target.m_LogMessage = (TranslatableStringType)(this.m_LogMessage.Clone());
            }
            target.m_FilterTag = this.m_FilterTag;
            target.m_IsValidFilterTag = this.m_IsValidFilterTag;
            target.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
            target.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
            target.m_ShowAsSimple = this.m_ShowAsSimple;
            target.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
            target.m_Unit = this.m_Unit;
            target.m_IsValidUnit = this.m_IsValidUnit;
            target.m_UnsetEvent = null;
            if (this.m_UnsetEvent != null)
            {
                target.m_UnsetEvent = (UnsetEventType)(this.m_UnsetEvent.Clone());
            }
            target.m_AllowMultiple = this.m_AllowMultiple;
            target.m_IsValidAllowMultiple = this.m_IsValidAllowMultiple;
            // Items are cloned one by one into the copy's own collection, so changing an item in
            // either object does not affect the other; an empty source collection leaves the
            // copy's collection empty.
            foreach (EnumValueType item in this.m_EnumValueCol)
            {
                target.m_EnumValueCol.Add((EnumValueType)(item.Clone()));
            }
            target.m_Explanation = null;
            if (this.m_Explanation != null)
            {
                target.m_Explanation = (TranslatableStringType)(this.m_Explanation.Clone());
            }
            return target;
        }

        /// <summary>
        /// Returns the same namespace string as the Namespace property further down and the class
        /// attribute.
        /// </summary>
        protected override string TargetNamespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }
        #endregion

        /// <summary>
        /// Id is the only attribute mapped with the scenario namespace rather than an empty
        /// namespace, and it has no IsValid property named in its attribute.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id
        {
            get { return m_Id; }
            set
            {
                // Here whitespace handling runs before the restriction check with index 0; the
                // other string setters check first and then apply Preserve.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, (Object) value);
                m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// The third attribute argument names IsValidAlias as the flag the runtime uses to tell
        /// whether Alias is present.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Alias
        {
            get
            {
                // Reading an attribute that was never set or was invalidated throws instead of
                // returning the empty default, so callers should test IsValidAlias first.
                if (m_IsValidAlias == false)
                {
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                }
                return m_Alias;
            }
            set
            {
                // Restriction index 1 is Alias's position among the attribute properties, counting
                // Id as 0; the indices run in declaration order up to AllowMultiple at 12.
                CheckAttributeRestriction(1, (Object) value);
                value = WhitespaceUtils.Preserve(value);
                // Assigning any value, even an empty string, makes the attribute present.
                m_IsValidAlias = true;
                m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }
        public bool IsValidAlias
        {
            get { return m_IsValidAlias; }
            set 
            {
                // Assigning the current flag value does nothing. On a change, the reset through
                // the Alias setter raises the flag and sends an Alias notification, and only then
                // is the flag set to the requested value. Example: with Alias "x", setting
                // IsValidAlias to false leaves m_Alias as "" and the flag false, so reading Alias
                // then throws. Setting it back to true gives a valid empty string.
                if(value != m_IsValidAlias)
                {
                    Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Lang
        {
            get
            {
                if (m_IsValidLang == false)
                {
                    throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                }
                return m_Lang;
            }
            set
            {
                // Lang uses restriction index 2 and the same check-then-preserve order as Alias.
                CheckAttributeRestriction(2, (Object) value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLang = true;
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }
        public bool IsValidLang
        {
            get { return m_IsValidLang; }
            set 
            {
                if(value != m_IsValidLang)
                {
                    // Going through the Lang setter rather than the field sends a Lang change
                    // notification along with the reset.
                    Lang = "";
                    m_IsValidLang = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Description
        {
            get
            {
                if (m_IsValidDescription == false)
                {
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }
                return m_Description;
            }
            set
            {
                // Description is restriction index 3; assigning it clears nothing else.
                CheckAttributeRestriction(3, (Object) value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDescription = true;
                m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }
        public bool IsValidDescription
        {
            get { return m_IsValidDescription; }
            set 
            {
                if(value != m_IsValidDescription)
                {
                    Description = "";
                    m_IsValidDescription = value;
                }
            }
        }

        /// <summary>
        /// Key is declared as an unsigned int with the collapse whitespace rule, so leading and
        /// trailing spaces in the XML text are not part of the number.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", Conversions.ConversionType.M_UnsignedInt, null, WhitespaceUtils.WhitespaceRule.M_Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Key
        {
            get
            {
                if (m_IsValidKey == false)
                {
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                }
                return m_Key;
            }
            set
            {
                // Number setters skip the Preserve step and pass the value boxed to the
                // restriction check with index 4.
                CheckAttributeRestriction(4, (Object) value);
                m_IsValidKey = true;
                m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }
        public bool IsValidKey
        {
            get { return m_IsValidKey; }
            set 
            {
                if(value != m_IsValidKey)
                {
                    // Invalidating Key stores 0 through the setter before lowering the flag, so a
                    // later valid read after re-enabling returns 0 rather than the old key.
                    Key = 0;
                    m_IsValidKey = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MediaFileName
        {
            get
            {
                if (m_IsValidMediaFileName == false)
                {
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }
                return m_MediaFileName;
            }
            set
            {
                // MediaFileName is restriction index 5.
                CheckAttributeRestriction(5, (Object) value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidMediaFileName = true;
                m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }
        }
        public bool IsValidMediaFileName
        {
            get { return m_IsValidMediaFileName; }
            set 
            {
                if(value != m_IsValidMediaFileName)
                {
                    MediaFileName = "";
                    m_IsValidMediaFileName = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.M_UnsignedInt, null, WhitespaceUtils.WhitespaceRule.M_Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaHeight
        {
            get
            {
                if (m_IsValidMediaHeight == false)
                {
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }
                return m_MediaHeight;
            }
            set
            {
                // MediaHeight is restriction index 6; any uint value from 0 to 4294967295 can be
                // assigned.
                CheckAttributeRestriction(6, (Object) value);
                m_IsValidMediaHeight = true;
                m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }
        }
        public bool IsValidMediaHeight
        {
            get { return m_IsValidMediaHeight; }
            set 
            {
                if(value != m_IsValidMediaHeight)
                {
                    // Resets the height to 0 and, through the setter, briefly marks it valid
                    // before the requested flag value is stored.
                    MediaHeight = 0;
                    m_IsValidMediaHeight = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.M_UnsignedInt, null, WhitespaceUtils.WhitespaceRule.M_Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaWidth
        {
            get
            {
                if (m_IsValidMediaWidth == false)
                {
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }
                return m_MediaWidth;
            }
            set
            {
                // MediaWidth is restriction index 7; setting it does not touch MediaHeight, so the
                // two can be present independently.
                CheckAttributeRestriction(7, (Object) value);
                m_IsValidMediaWidth = true;
                m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }
        }
        public bool IsValidMediaWidth
        {
            get { return m_IsValidMediaWidth; }
            set 
            {
                if(value != m_IsValidMediaWidth)
                {
                    MediaWidth = 0;
                    m_IsValidMediaWidth = value;
                }
            }
        }

        /// <summary>
        /// The Seq/Opt mapping marks Keywords as an optional child element of type KeywordsType.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Keywords", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get { return m_Keywords; }
            set
            {
                // Null removes the element. A non-null value is first stamped with the element
                // name Keywords through SetElementName, so an object built for another element
                // takes this element's name before it is stored.
                if (value == null)
                {
                    m_Keywords = null;
                }
                else
                {
                    SetElementName(value, "Keywords");
                    m_Keywords = value;
                }
                // The notification is sent for both assignment and removal.
                NotifyPropertyChanged("Keywords");
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Roles", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, typeof(RolesType))]
        public RolesType Roles
        {
            get { return m_Roles; }
            set
            {
                // Roles follows the same null-removes rule, and a non-null value is stamped with
                // the element name Roles before being stored.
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

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("InstructorProperties", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get { return m_InstructorProperties; }
            set
            {
                // InstructorProperties is optional, so null is accepted and leaves the element
                // absent.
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

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("LogMessage", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get { return m_LogMessage; }
            set
            {
                // LogMessage and Explanation share the type TranslatableStringType; the element
                // name given to SetElementName is what tells them apart once stored.
                if (value == null)
                {
                    m_LogMessage = null;
                }
                else
                {
                    SetElementName(value, "LogMessage");
                    m_LogMessage = value;
                }
                NotifyPropertyChanged("LogMessage");
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string FilterTag
        {
            get
            {
                if (m_IsValidFilterTag == false)
                {
                    throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
                }
                return m_FilterTag;
            }
            set
            {
                // FilterTag is restriction index 8.
                CheckAttributeRestriction(8, (Object) value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidFilterTag = true;
                m_FilterTag = value;
                NotifyPropertyChanged("FilterTag");
            }
        }
        public bool IsValidFilterTag
        {
            get { return m_IsValidFilterTag; }
            set 
            {
                if(value != m_IsValidFilterTag)
                {
                    // The tag is reset to an empty string through its setter before the flag takes
                    // the requested value.
                    FilterTag = "";
                    m_IsValidFilterTag = value;
                }
            }
        }

        /// <summary>
        /// The attribute carries "false" as its declared default, the same literal Init and
        /// IsValidAllowReportWithoutValue parse.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.M_Boolean, null, WhitespaceUtils.WhitespaceRule.M_Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool AllowReportWithoutValue
        {
            get
            {
                if (m_IsValidAllowReportWithoutValue == false)
                {
                    throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                }
                return m_AllowReportWithoutValue;
            }
            set
            {
                // AllowReportWithoutValue is restriction index 9.
                CheckAttributeRestriction(9, (Object) value);
                m_IsValidAllowReportWithoutValue = true;
                m_AllowReportWithoutValue = value;
                NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }
        public bool IsValidAllowReportWithoutValue
        {
            get { return m_IsValidAllowReportWithoutValue; }
            set 
            {
                if(value != m_IsValidAllowReportWithoutValue)
                {
                    // Invalidating or re-validating restores the default false, so a reset boolean
                    // never keeps an earlier true.
                    AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.M_Collapse);
                    m_IsValidAllowReportWithoutValue = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.M_Boolean, null, WhitespaceUtils.WhitespaceRule.M_Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowAsSimple
        {
            get
            {
                if (m_IsValidShowAsSimple == false)
                {
                    throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                }
                return m_ShowAsSimple;
            }
            set
            {
                // ShowAsSimple is restriction index 10.
                CheckAttributeRestriction(10, (Object) value);
                m_IsValidShowAsSimple = true;
                m_ShowAsSimple = value;
                NotifyPropertyChanged("ShowAsSimple");
            }
        }
        public bool IsValidShowAsSimple
        {
            get { return m_IsValidShowAsSimple; }
            set 
            {
                if(value != m_IsValidShowAsSimple)
                {
                    // As with the other booleans, a change of flag first puts back the default
                    // false via the setter.
                    ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.M_Collapse);
                    m_IsValidShowAsSimple = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Unit", "", "IsValidUnit", Conversions.ConversionType.M_String, null, WhitespaceUtils.WhitespaceRule.M_Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit
        {
            get
            {
                if (m_IsValidUnit == false)
                {
                    throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                }
                return m_Unit;
            }
            set
            {
                // Unit is restriction index 11 and, unlike the booleans, starts invalid, so
                // reading it on a fresh object throws.
                CheckAttributeRestriction(11, (Object) value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidUnit = true;
                m_Unit = value;
                NotifyPropertyChanged("Unit");
            }
        }
        public bool IsValidUnit
        {
            get { return m_IsValidUnit; }
            set 
            {
                if(value != m_IsValidUnit)
                {
                    // Resetting Unit stores an empty string and raises a Unit notification before
                    // the flag changes.
                    Unit = "";
                    m_IsValidUnit = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("UnsetEvent", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, typeof(UnsetEventType))]
        public UnsetEventType UnsetEvent
        {
            get { return m_UnsetEvent; }
            set
            {
                // Removing UnsetEvent by assigning null needs no element-name handling, so only
                // non-null values go through SetElementName.
                if (value == null)
                {
                    m_UnsetEvent = null;
                }
                else
                {
                    SetElementName(value, "UnsetEvent");
                    m_UnsetEvent = value;
                }
                NotifyPropertyChanged("UnsetEvent");
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("AllowMultiple", "", "IsValidAllowMultiple", Conversions.ConversionType.M_Boolean, null, WhitespaceUtils.WhitespaceRule.M_Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool AllowMultiple
        {
            get
            {
                if (m_IsValidAllowMultiple == false)
                {
                    throw new LtInvalidStateException("The Property AllowMultiple is not valid. Set AllowMultipleValid = true");
                }
                return m_AllowMultiple;
            }
            set
            {
                // AllowMultiple is restriction index 12, the last attribute in declaration order.
                CheckAttributeRestriction(12, (Object) value);
                m_IsValidAllowMultiple = true;
                m_AllowMultiple = value;
                NotifyPropertyChanged("AllowMultiple");
            }
        }
        public bool IsValidAllowMultiple
        {
            get { return m_IsValidAllowMultiple; }
            set 
            {
                if(value != m_IsValidAllowMultiple)
                {
                    // Restores the default false via the setter before the flag takes the
                    // requested value.
                    AllowMultiple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.M_Collapse);
                    m_IsValidAllowMultiple = value;
                }
            }
        }

        /// <summary>
        /// The Seq/Col mapping binds every EnumValue child element to this collection.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute("EnumValue", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local)]
        public XmlObjectCollection<EnumValueType> EnumValueCol
        {
            // Only the collection reference is exposed; callers change its contents in place, and
            // Init's single instance stays the same for the object's lifetime.
            get { return m_EnumValueCol; }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Explanation", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Local, typeof(TranslatableStringType))]
        public TranslatableStringType Explanation
        {
            get { return m_Explanation; }
            set
            {
                // Explanation is the last optional child; null removes it, and other values are
                // renamed to Explanation before being stored.
                if (value == null)
                {
                    m_Explanation = null;
                }
                else
                {
                    SetElementName(value, "Explanation");
                    m_Explanation = value;
                }
                NotifyPropertyChanged("Explanation");
            }
        }
        public override string Namespace
        {
            // The public namespace matches TargetNamespace above, so both overrides report the
            // same scenario namespace.
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            // The object is its own base XML object, so GetBase returns this instance rather than
            // a wrapped one.
            return this;
        }
    }
}
#pragma warning restore 1591
