/*
 * Holds one comment response from the scenario XML and exposes it through IResponseType. Two
 * optional attributes, a delay in seconds and a correctness value, start out valid with the
 * defaults 0 and NOT_APPLICABLE, so they can be read straight after construction; each keeps a
 * value plus an IsValid flag, and the getter throws LtInvalidStateException only after that flag
 * is cleared. The Comment, Grade and GradeLogMessage children are optional and start null. Clone
 * creates a new instance through the element-name constructor, copies the attributes with their
 * flags and deep-clones each child that is present.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Complex Type : CommentResponseType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NORMAL, XmlObjectBase.XmlElementType.COMPLEX_TYPE, "CommentResponseType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.CONV_NONE, null, false)]
    public class CommentResponseType : XmlCommonBase, IResponseType
    {
        // Attribute Delay_Seconds : ui4 optional
        protected bool m_IsValidDelay_Seconds;
        protected System.UInt32 m_Delay_Seconds;

        // Attribute CommentType : CorrectnessEnumStringType optional
        protected Enumerations.CorrectnessEnum m_CommentType;
        protected bool m_IsValidCommentType;

        // Element Comment
        protected TranslatableStringType m_Comment;

        // Element Grade
        protected TranslatableStringType m_Grade;

        // Element GradeLogMessage
        protected TranslatableStringType m_GradeLogMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommentResponseType() : base()
        {
            _elementName = "CommentResponseType";
            Init();
        }

        /// <summary>
        /// Constructs an object.
        /// </summary>
        public CommentResponseType(string elementName) : base()
        {
            // Lets a parent choose the element name; Clone passes the current name so the copy
            // keeps it.
            _elementName = elementName;
            Init();
        }



        /// <summary>
        /// Initialiser
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;


            // The default is parsed from the text 0 with the COLLAPSE rule, the same default text
            // given in the metadata on Delay_Seconds, giving 0.
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidDelay_Seconds = true;


            // Unlike required attributes, both optional attributes are marked valid at once, so
            // their getters do not throw on a new object.
            m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
            m_IsValidCommentType = true;


            // An absent optional child is represented by null.
            m_Comment = null;

            m_Grade = null;

            m_GradeLogMessage = null;

        }


        /// <summary>
        /// This method is used to deep copy objects.
        /// </summary>
        public override object Clone()
        {
            // The constructor runs Init, whose defaults are then overwritten by the copied values
            // and flags.
            CommentResponseType copy = new CommentResponseType(_elementName);


            // Deep copy the attribute Delay_Seconds
            copy.m_Delay_Seconds = m_Delay_Seconds;
            // Copying the flag keeps a cleared attribute cleared in the copy.
            copy.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;

            // Deep copy the attribute CommentType
            copy.m_CommentType = m_CommentType;
            copy.m_IsValidCommentType = m_IsValidCommentType;

            // Each child present is cloned, not shared, so later edits to one object's Comment,
            // Grade or GradeLogMessage do not show in the other.
            copy.m_Comment = null;
            if (m_Comment != null)
            {
                copy.m_Comment = m_Comment.Clone() as TranslatableStringType;
            }

            copy.m_Grade = null;
            if (m_Grade != null)
            {
                copy.m_Grade = m_Grade.Clone() as TranslatableStringType;
            }

            copy.m_GradeLogMessage = null;
            if (m_GradeLogMessage != null)
            {
                copy.m_GradeLogMessage = m_GradeLogMessage.Clone() as TranslatableStringType;
            }


            return copy;
        }

        protected override System.String TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        /// <summary> Returns or sets the value of the Delay_Seconds attribute, without validation.</summary>
        [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.CONV_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public System.UInt32 Delay_Seconds
        {
            get
            {
                // Throws only after IsValidDelay_Seconds was set to false; a new object reads 0.
                if (m_IsValidDelay_Seconds == false)
                    throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
                return m_Delay_Seconds;
            }
            set
            {
                // Index 0 selects this attribute's restriction check, which runs before the flag
                // and value change.
                CheckAttributeRestriction(0, value);
                m_IsValidDelay_Seconds = true;
                m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
            }
        }

        public bool IsValidDelay_Seconds
        {
            get { return m_IsValidDelay_Seconds; }
            set
            {
                // Only a change acts. Example: with the flag true, setting false first assigns 0
                // through the Delay_Seconds setter, which sets the flag true and notifies, then
                // stores false, so the getter throws. Setting true again stores 0, which then
                // reads back as 0.
                if (value != m_IsValidDelay_Seconds)
                {
                    this.Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidDelay_Seconds = value;
                }
            }
        }
        /// <summary> Returns or sets the value of the CommentType attribute, without validation.</summary>
        [AttributeInfoEnum("CommentType", "", "IsValidCommentType", typeof(Enumerations), "CorrectnessEnumFromString", "CorrectnessEnumToString", "NOT_APPLICABLE")]
        public Enumerations.CorrectnessEnum CommentType
        {
            get
            {
                if (m_IsValidCommentType == false)
                    throw new LtInvalidStateException("The Property CommentType is not valid. Set CommentTypeValid = true");
                return m_CommentType;
            }
            set
            {
                // No restriction check is made here; any CorrectnessEnum value is stored and marks
                // the attribute valid.
                m_CommentType = value;
                m_IsValidCommentType = true;
                NotifyPropertyChanged("CommentType");
            }
        }

        public bool IsValidCommentType
        {
            get { return m_IsValidCommentType; }
            set
            {
                if (value != m_IsValidCommentType)
                {
                    // Resets to NOT_APPLICABLE through the setter, then applies the requested
                    // flag, so clearing it makes CommentType throw until it is assigned again.
                    this.CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
                    m_IsValidCommentType = value;
                }
            }
        }
        /// <summary> Indices for the member element Comment.</summary>
        [ElementInfoSeqClsOpt("Comment", "", 0, typeof(TranslatableStringType))]
        public TranslatableStringType Comment
        {
            get { return m_Comment; }
            set
            {
                // Assigning null removes the optional Comment element; a non-null value is renamed
                // to Comment before storing, so its element name matches this property.
                if (value == null)
                {
                    m_Comment = null;
                }
                else
                {
                    SetElementName(value, "Comment");
                    m_Comment = value;
                }
                NotifyPropertyChanged("Comment");
            }
        }
        /// <summary> Indices for the member element Grade.</summary>
        [ElementInfoSeqClsOpt("Grade", "", 0, typeof(TranslatableStringType))]
        public TranslatableStringType Grade
        {
            get { return m_Grade; }
            set
            {
                // Same null-or-rename handling as Comment, using the name Grade.
                if (value == null)
                {
                    m_Grade = null;
                }
                else
                {
                    SetElementName(value, "Grade");
                    m_Grade = value;
                }
                NotifyPropertyChanged("Grade");
            }
        }
        /// <summary> Indices for the member element GradeLogMessage.</summary>
        [ElementInfoSeqClsOpt("GradeLogMessage", "", 0, typeof(TranslatableStringType))]
        public TranslatableStringType GradeLogMessage
        {
            get { return m_GradeLogMessage; }
            set
            {
                // Same null-or-rename handling as Comment, using the name GradeLogMessage.
                if (value == null)
                {
                    m_GradeLogMessage = null;
                }
                else
                {
                    SetElementName(value, "GradeLogMessage");
                    m_GradeLogMessage = value;
                }
                NotifyPropertyChanged("GradeLogMessage");
            }
        }




        /// <summary>
        /// This method returns the namespace of the object (i.e. tnMyNamespace).
        /// </summary>
        public override System.String Namespace
        {
            get
            {
                // Matches TargetNamespace and the namespace in the XmlObjectInfo attribute on the
                // class.
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// This method is needed to effectivly extend XmlObjectBase
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
