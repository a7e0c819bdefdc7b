/*
 * Models one comment log item as an XML-bound object with five attributes (NumericGrade,
 * StringGrade, Reporter, CommentType exposed as CommentTypeA, and Role) and three optional child
 * elements (Message, Arguments, GradeLogMessage). Both constructors set the element name and then
 * call Init, which resets every field. A fresh object therefore has both grades unset, an empty
 * Reporter, CommentType NOT_APPLICABLE, Role "UNKNOWN" and no children. Four of the attributes
 * pair a value with an IsValid flag: the setter raises the flag, the getter throws while it is
 * down, and changing the flag resets the value. Clone rebuilds this state and deep-clones the
 * children.
 */
using LiquidTechnologies.Runtime.Silverlight50;
using Conversions = LiquidTechnologies.Runtime.Silverlight50.Conversions;
using WhitespaceUtils = LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils;
using ExtendedXmlSerializer = LiquidTechnologies.Runtime.Silverlight50.ExtendedXmlSerializer;
using ExtendedXmlDeserializer = LiquidTechnologies.Runtime.Silverlight50.ExtendedXmlDeserializer;
using LiquidTechnologies.Runtime.Silverlight50.Schema;
using LiquidTechnologies.Runtime.Silverlight50.XPath;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zalrevel.UnifiedLogLib {
    
    /// <summary>
    /// The metadata registers the class under the element name "CommentType" with an empty
    /// namespace. The elementName constructor replaces that name for a single instance, and Clone
    /// passes the current name on so that copies keep it.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NoSubstitutionGroup, XmlObjectBase.XmlElementType.Class, "CommentType", "", true, true, Conversions.ConversionType.None, null, false)]
    public class CommentType : XmlCommonBase, IGradeableLogItemType {
        
        /// <summary>
        /// Validity flag for NumericGrade. The attribute metadata names IsValidNumericGrade as this
        /// attribute's flag. It is false after Init, so NumericGrade throws until a value is
        /// assigned.
        /// </summary>
        protected bool m_IsValidNumericGrade;
        
        protected int m_NumericGrade;
        
        protected bool m_IsValidStringGrade;
        
        protected string m_StringGrade;
        
        /// <summary>
        /// Reporter has no validity flag. It is always readable and starts as an empty string.
        /// </summary>
        protected string m_Reporter;

        /// <summary>
        /// Backing field for CommentTypeA. Unlike the grades it starts valid, at NOT_APPLICABLE,
        /// which is also the default that its enum metadata declares.
        /// </summary>
        protected Enumerations.CorrectnessEnum m_CommentType;

        protected bool m_IsValidCommentType;
        
        protected bool m_IsValidRole;
        
        /// <summary>
        /// Role starts valid, holding "UNKNOWN", the same default its attribute metadata declares.
        /// </summary>
        protected string m_Role;
        
        /// <summary>
        /// The three child objects are null until assigned. Clone copies each one through its own
        /// Clone instead of sharing the reference.
        /// </summary>
        protected TranslatableStringType m_Message;
        
        protected NameValuesType m_Arguments;
        
        protected TranslatableStringType m_GradeLogMessage;
        
        public CommentType() {
            this._elementName = "CommentType";
            Init();
        }
        
        public CommentType(string elementName) {
            this._elementName = elementName;
            Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_NumericGrade = 0;
            this.m_IsValidNumericGrade = false;
            this.m_StringGrade = "";
            this.m_IsValidStringGrade = false;
            this.m_Reporter = "";
            this.m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
            this.m_IsValidCommentType = true;
            // The default passes through stringFromString with the Collapse rule, while the Role
            // setter applies Preserve.
            this.m_Role = Conversions.stringFromString("UNKNOWN", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidRole = true;
            this.m_Message = null;
            this.m_Arguments = null;
            this.m_GradeLogMessage = null;
        }
        
        public override object Clone() {
            // The new instance runs Init first, and the assignments below then overwrite every
            // field. Flags are copied alongside values, so a grade that is unset in the original
            // is also unset in the copy.
            CommentType result = new CommentType(_elementName);
            result.m_NumericGrade = this.m_NumericGrade;
            result.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
            result.m_StringGrade = this.m_StringGrade;
            result.m_IsValidStringGrade = this.m_IsValidStringGrade;
            result.m_Reporter = this.m_Reporter;
            result.m_CommentType = this.m_CommentType;
            result.m_IsValidCommentType = this.m_IsValidCommentType;
            result.m_Role = this.m_Role;
            result.m_IsValidRole = this.m_IsValidRole;
            result.m_Message = null;
            // A null child stays null. A non-null child is cloned, so editing the copy's Message
            // leaves the original untouched.
            if ((this.m_Message != null)) {
                result.m_Message = ((TranslatableStringType)(this.m_Message.Clone()));
            }
            result.m_Arguments = null;
            if ((this.m_Arguments != null)) {
                result.m_Arguments = ((NameValuesType)(this.m_Arguments.Clone()));
            }
            result.m_GradeLogMessage = null;
            if ((this.m_GradeLogMessage != null)) {
                result.m_GradeLogMessage = ((TranslatableStringType)(this.m_GradeLogMessage.Clone()));
            }
            return result;
        }
        
        protected override string TargetNamespace {
            get {
                return "";
            }
        }
        
        [AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.Int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int NumericGrade {
            get {
                // Reading before any assignment throws. To get 0 without assigning a grade, set
                // IsValidNumericGrade to true.
                if ((this.m_IsValidNumericGrade == false)) {
                    throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
                }
                return this.m_NumericGrade;
            }
            set {
                // Restriction indices follow attribute order: 0 NumericGrade, 1 StringGrade, 2
                // Reporter and 4 Role. CommentTypeA, at position 3, makes no check. If the check
                // throws, neither the flag nor the value changes.
                CheckAttributeRestriction(0, ((object)(value)));
                this.m_IsValidNumericGrade = true;
                this.m_NumericGrade = value;
            }
        }
        
        public bool IsValidNumericGrade {
            get {
                return this.m_IsValidNumericGrade;
            }
            set {
                // Any change of the flag first stores 0 through NumericGrade, which raises the
                // flag, and then writes the requested flag. For example, NumericGrade = 7, then
                // IsValidNumericGrade = false, then true, reads back 0. Setting the flag to its
                // current value leaves 7 in place.
                if ((value != this.m_IsValidNumericGrade)) {
                    this.NumericGrade = 0;
                    this.m_IsValidNumericGrade = value;
                }
            }
        }
        
        [AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string StringGrade {
            get {
                if ((this.m_IsValidStringGrade == false)) {
                    throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
                }
                return this.m_StringGrade;
            }
            set {
                // The check sees the raw string and Preserve runs after it. Reporter's setter does
                // these two steps in the opposite order.
                CheckAttributeRestriction(1, ((object)(value)));
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidStringGrade = true;
                this.m_StringGrade = value;
            }
        }
        
        public bool IsValidStringGrade {
            get {
                return this.m_IsValidStringGrade;
            }
            set {
                if ((value != this.m_IsValidStringGrade)) {
                    // Toggling either way leaves StringGrade as "" with the requested flag, the
                    // same reset pattern as IsValidNumericGrade.
                    this.StringGrade = "";
                    this.m_IsValidStringGrade = value;
                }
            }
        }
        
        [AttributeInfoPrimitive("Reporter", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Reporter {
            get {
                return this.m_Reporter;
            }
            set {
                // Preserve runs before the restriction check at index 2, so the check sees the
                // processed text.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(2, ((object)(value)));
                this.m_Reporter = value;
            }
        }

        /// <summary>
        /// Exposes the XML attribute "CommentType" under the property name CommentTypeA. Conversion
        /// goes through CorrectnessEnumFromString and CorrectnessEnumToString on Enumerations. The
        /// setter accepts any enum value without a restriction check.
        /// </summary>
        [AttributeInfoEnum("CommentType", "", "IsValidCommentType", typeof(Enumerations), "CorrectnessEnumFromString", "CorrectnessEnumToString", "NOT_APPLICABLE")]
        public Enumerations.CorrectnessEnum CommentTypeA {
            get {
                if ((this.m_IsValidCommentType == false)) {
                    throw new LtInvalidStateException("The Property CommentType is not valid. Set CommentTypeValid = true");
                }
                return this.m_CommentType;
            }
            set {
                this.m_CommentType = value;
                this.m_IsValidCommentType = true;
            }
        }
        
        public bool IsValidCommentType {
            get {
                return this.m_IsValidCommentType;
            }
            set {
                if ((value != this.m_IsValidCommentType)) {
                    // Assigning through CommentTypeA raises the flag. The next line then
                    // overwrites it, so IsValidCommentType = false leaves NOT_APPLICABLE stored
                    // but unreadable.
                    this.CommentTypeA = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
                    this.m_IsValidCommentType = value;
                }
            }
        }
        
        [AttributeInfoPrimitive("Role", "", "IsValidRole", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "UNKNOWN", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Role {
            get {
                if ((this.m_IsValidRole == false)) {
                    throw new LtInvalidStateException("The Property Role is not valid. Set RoleValid = true");
                }
                return this.m_Role;
            }
            set {
                // The check at index 4 sees the raw value before Preserve runs.
                CheckAttributeRestriction(4, ((object)(value)));
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidRole = true;
                this.m_Role = value;
            }
        }
        
        public bool IsValidRole {
            get {
                return this.m_IsValidRole;
            }
            set {
                if ((value != this.m_IsValidRole)) {
                    // Any flag change restores "UNKNOWN". For example, IsValidRole = false and
                    // then true yields "UNKNOWN", not the earlier role.
                    this.Role = Conversions.stringFromString("UNKNOWN", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidRole = value;
                }
            }
        }
        
        [ElementInfoSeqClsOpt("Message", "", XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
        public TranslatableStringType Message {
            get {
                return this.m_Message;
            }
            set {
                // Null clears the child. A non-null object goes to SetElementName with "Message"
                // and is then stored as the same reference, so later edits by the caller show
                // through.
                if ((value == null)) {
                    this.m_Message = null;
                }
                else {
                    this.SetElementName(value, "Message");
                    this.m_Message = value;
                }
            }
        }
        
        [ElementInfoSeqClsOpt("Arguments", "", XmlObjectBase.XmlElementType.Class, typeof(NameValuesType))]
        public NameValuesType Arguments {
            get {
                return this.m_Arguments;
            }
            set {
                if ((value == null)) {
                    this.m_Arguments = null;
                }
                else {
                    // Same pattern as Message, with the element name "Arguments".
                    this.SetElementName(value, "Arguments");
                    this.m_Arguments = value;
                }
            }
        }
        
        [ElementInfoSeqClsOpt("GradeLogMessage", "", XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
        public TranslatableStringType GradeLogMessage {
            get {
                return this.m_GradeLogMessage;
            }
            set {
                if ((value == null)) {
                    this.m_GradeLogMessage = null;
                }
                else {
                    // Same pattern again, with the element name "GradeLogMessage". Message and
                    // GradeLogMessage share the type TranslatableStringType but carry different
                    // element names.
                    this.SetElementName(value, "GradeLogMessage");
                    this.m_GradeLogMessage = value;
                }
            }
        }
        
        /// <summary>
        /// Namespace and TargetNamespace both return the empty string.
        /// </summary>
        public override string Namespace {
            get {
                return "";
            }
        }
        
        /// <summary>
        /// Returns the object itself.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
}
