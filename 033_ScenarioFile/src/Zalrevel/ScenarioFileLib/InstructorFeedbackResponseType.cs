/*
 * Describes one instructor feedback response: an optional delay in seconds, an optional feedback
 * type, an optional color index, mandatory translatable feedback text and optional reporter role
 * ids. It implements IResponseType alongside the data-binding base, so it can be used wherever
 * that interface is expected. Each optional attribute pairs a value with a validity flag; the
 * getter throws while the flag is false, and the setter turns the flag on. Clone deep-copies the
 * feedback text and the role ids.
 */
namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;
    using LiquidTechnologies.Runtime.Net40;

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element_qualified, "InstructorFeedbackResponseType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
    public class InstructorFeedbackResponseType : XmlCommonBase, IResponseType, XmlObjectInterface, System.ICloneable
    {
        protected bool m_IsValidDelay_Seconds;
        protected uint m_Delay_Seconds;
        protected Enumerations.FeedbackEnum m_FeedbackType;
        protected bool m_IsValidFeedbackType;
        protected bool m_IsValidColorIndex;
        protected uint m_ColorIndex;
        protected TranslatableStringType m_Feedback;
        protected ReporterRoleIdsType m_ReporterRoleIds;

        public InstructorFeedbackResponseType()
        {
            this._elementName = "InstructorFeedbackResponseType";
            this.Init();
        }

        public InstructorFeedbackResponseType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// The delay is parsed from the text "0" with whitespace collapsing and marked valid, so a
        /// fresh response reads a delay of 0, matching the "0" default in its metadata. The
        /// feedback type and color index start invalid.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
            this.m_IsValidDelay_Seconds = true;
            this.m_FeedbackType = Enumerations.FeedbackEnum.LOG_ONLY;
            this.m_IsValidFeedbackType = false;
            this.m_ColorIndex = 0;
            this.m_IsValidColorIndex = false;
            this.m_Feedback = new TranslatableStringType("Feedback");
            this.m_ReporterRoleIds = null;
        }

        /// <summary>
        /// Uses the same deep-copy pattern as the other types: value fields are copied, child
        /// elements are cloned, and a null child stays null.
        /// </summary>
        public override object Clone()
        {
            InstructorFeedbackResponseType newop = new InstructorFeedbackResponseType(this._elementName);
            newop.m_Delay_Seconds = this.m_Delay_Seconds;
            newop.m_IsValidDelay_Seconds = this.m_IsValidDelay_Seconds;
            newop.m_FeedbackType = this.m_FeedbackType;
            newop.m_IsValidFeedbackType = this.m_IsValidFeedbackType;
            newop.m_ColorIndex = this.m_ColorIndex;
            newop.m_IsValidColorIndex = this.m_IsValidColorIndex;
            newop.m_Feedback = null;
            if (this.m_Feedback != null)
            {
                newop.m_Feedback = (TranslatableStringType)this.m_Feedback.Clone();
            }

            newop.m_ReporterRoleIds = null;
            if (this.m_ReporterRoleIds != null)
            {
                newop.m_ReporterRoleIds = (ReporterRoleIdsType)this.m_ReporterRoleIds.Clone();
            }

            return newop;
        }

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Restriction index 0. Setting any value marks the delay valid.
        /// </summary>
        [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.Xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Delay_Seconds
        {
            get
            {
                if (!this.m_IsValidDelay_Seconds)
                {
                    throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
                }

                return this.m_Delay_Seconds;
            }

            set
            {
                this.CheckAttributeRestriction(0, value);
                this.m_IsValidDelay_Seconds = true;
                this.m_Delay_Seconds = value;
                this.NotifyPropertyChanged("Delay_Seconds");
            }
        }

        /// <summary>
        /// On a change, this first writes 0 through the setter, which sets the flag true, and then
        /// stores the requested flag. Turning it off leaves 0 stored with the getter throwing.
        /// Turning it back on reads 0, the same as a fresh object.
        /// </summary>
        public bool IsValidDelay_Seconds
        {
            get
            {
                return this.m_IsValidDelay_Seconds;
            }

            set
            {
                if (value != this.m_IsValidDelay_Seconds)
                {
                    this.Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
                    this.m_IsValidDelay_Seconds = value;
                }
            }
        }

        /// <summary>
        /// The setter stores the enum and marks it valid without a restriction check, so index 1
        /// goes unused and ColorIndex checks with index 2.
        /// </summary>
        [AttributeInfoEnum("FeedbackType", "", "IsValidFeedbackType", typeof(Enumerations), "FeedbackEnumFromString", "FeedbackEnumToString", null)]
        public Enumerations.FeedbackEnum FeedbackType
        {
            get
            {
                if (!this.m_IsValidFeedbackType)
                {
                    throw new LtInvalidStateException("The Property FeedbackType is not valid. Set FeedbackTypeValid = true");
                }

                return this.m_FeedbackType;
            }

            set
            {
                this.m_FeedbackType = value;
                this.m_IsValidFeedbackType = true;
                this.NotifyPropertyChanged("FeedbackType");
            }
        }

        /// <summary>
        /// The reset writes LOG_ONLY through the setter before applying the flag, so an invalid
        /// feedback type holds LOG_ONLY underneath, as it does after Init.
        /// </summary>
        public bool IsValidFeedbackType
        {
            get
            {
                return this.m_IsValidFeedbackType;
            }

            set
            {
                if (value != this.m_IsValidFeedbackType)
                {
                    this.FeedbackType = Enumerations.FeedbackEnum.LOG_ONLY;
                    this.m_IsValidFeedbackType = value;
                }
            }
        }

        /// <summary>
        /// It is invalid until set, and setting 0 still marks it valid.
        /// </summary>
        [AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.Xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint ColorIndex
        {
            get
            {
                if (!this.m_IsValidColorIndex)
                {
                    throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
                }

                return this.m_ColorIndex;
            }

            set
            {
                this.CheckAttributeRestriction(2, value);
                this.m_IsValidColorIndex = true;
                this.m_ColorIndex = value;
                this.NotifyPropertyChanged("ColorIndex");
            }
        }

        public bool IsValidColorIndex
        {
            get
            {
                return this.m_IsValidColorIndex;
            }

            set
            {
                if (value != this.m_IsValidColorIndex)
                {
                    // The reset value is 0, and it raises a ColorIndex change even when the flag
                    // ends up false.
                    this.ColorIndex = 0;
                    this.m_IsValidColorIndex = value;
                }
            }
        }

        /// <summary>
        /// Mandatory child created in Init. The setter runs Throw_IfPropertyIsNull and then renames
        /// the child to Feedback.
        /// </summary>
        [ElementInfoSeqClsMnd("Feedback", "", XmlObjectBase.XmlElementType.Element_qualified, typeof(TranslatableStringType), false)]
        public TranslatableStringType Feedback
        {
            get
            {
                return this.m_Feedback;
            }

            set
            {
                this.Throw_IfPropertyIsNull((object)value, "Feedback");
                if (value != null)
                {
                    this.SetElementName((XmlObjectBase)value, "Feedback");
                }

                this.m_Feedback = value;
                this.NotifyPropertyChanged("Feedback");
            }
        }

        /// <summary>
        /// Optional child. Null removes the element, and a non-null value is renamed to
        /// ReporterRoleIds before being stored.
        /// </summary>
        [ElementInfoSeqClsOpt("ReporterRoleIds", "", XmlObjectBase.XmlElementType.Element_qualified, typeof(ReporterRoleIdsType))]
        public ReporterRoleIdsType ReporterRoleIds
        {
            get
            {
                return this.m_ReporterRoleIds;
            }

            set
            {
                if (value == null)
                {
                    this.m_ReporterRoleIds = null;
                }
                else
                {
                    this.SetElementName((XmlObjectBase)value, "ReporterRoleIds");
                    this.m_ReporterRoleIds = value;
                }

                this.NotifyPropertyChanged("ReporterRoleIds");
            }
        }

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
}
