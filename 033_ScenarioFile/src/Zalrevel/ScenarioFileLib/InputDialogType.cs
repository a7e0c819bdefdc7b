/*
 * Holds one input dialog definition from a scenario XML document as a data-binding object. It has
 * six plain attributes, five optional attributes that each pair a value with a validity flag, two
 * mandatory translatable text children, a mandatory button list and an optional reporter-role
 * list. Both constructors run Init, which gives every field its default: empty strings, false
 * flags, optional attributes marked invalid, new Title, Content and Buttons children, and no
 * ReporterRoleIds. Each setter stores its value and raises a change notification under the
 * property name. Clone builds a new instance under the same element name and deep-copies the child
 * elements.
 */
namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;
    using LiquidTechnologies.Runtime.Net40;

    /// <summary>
    /// The XmlObjectInfo metadata records the schema type name and namespace that this class maps
    /// to.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element_qualified, "InputDialogType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
    public class InputDialogType : XmlCommonBase
    {
        /// <summary>
        /// DialogName is a plain attribute with no validity flag, so it always reads back a value,
        /// "" after Init.
        /// </summary>
        protected string m_DialogName;
        protected bool m_UseTextInput;
        protected bool m_ShowOnInstructorClient;
        protected bool m_ShowOnPM;
        protected bool m_ContentIsHtml;
        protected bool m_AllowMultipleRegistrators;
        /// <summary>
        /// Each m_IsValid flag records whether the optional attribute beside it counts as present.
        /// While the flag is false, the getter throws and the value field keeps the zero or empty
        /// default written by Init or by the IsValid setter.
        /// </summary>
        protected bool m_IsValidColorIndex;
        protected uint m_ColorIndex;
        protected bool m_IsValidMediaFileName;
        protected string m_MediaFileName;
        protected bool m_IsValidMediaHeight;
        protected uint m_MediaHeight;
        protected bool m_IsValidMediaWidth;
        protected uint m_MediaWidth;
        protected bool m_IsValidPauseWhileShown;
        protected bool m_PauseWhileShown;
        /// <summary>
        /// Init creates Title, Content and Buttons, so a new dialog has all three. ReporterRoleIds
        /// starts null, which means the optional element is absent.
        /// </summary>
        protected TranslatableStringType m_Title;
        protected TranslatableStringType m_Content;
        protected ButtonsType m_Buttons;
        protected ReporterRoleIdsType m_ReporterRoleIds;

        /// <summary>
        /// The parameterless form uses the type name as the element name.
        /// </summary>
        public InputDialogType()
        {
            this._elementName = "InputDialogType";
            this.Init();
        }

        /// <summary>
        /// This form lets a parent place the object under its own tag, and Clone uses it to keep
        /// the source's tag.
        /// </summary>
        public InputDialogType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// Resets every field to its default. The constructors call it once, and Clone depends on
        /// it to build a blank instance before overwriting each field. Optional attributes get 0,
        /// "" or false with their flag cleared, so they read as absent.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_DialogName = "";
            this.m_UseTextInput = false;
            this.m_ShowOnInstructorClient = false;
            this.m_ShowOnPM = false;
            this.m_ContentIsHtml = false;
            this.m_AllowMultipleRegistrators = false;
            this.m_ColorIndex = 0;
            this.m_IsValidColorIndex = false;
            this.m_MediaFileName = "";
            this.m_IsValidMediaFileName = false;
            this.m_MediaHeight = 0;
            this.m_IsValidMediaHeight = false;
            this.m_MediaWidth = 0;
            this.m_IsValidMediaWidth = false;
            this.m_PauseWhileShown = false;
            this.m_IsValidPauseWhileShown = false;
            // Children are created with the same tag names that the Title, Content and Buttons
            // setters later apply through SetElementName.
            this.m_Title = new TranslatableStringType("Title");
            this.m_Content = new TranslatableStringType("Content");
            this.m_Buttons = new ButtonsType("Buttons");
            this.m_ReporterRoleIds = null;
        }

        /// <summary>
        /// Copies value fields directly and clones each child element through its own Clone, so the
        /// copy shares no child objects with the source. Strings are immutable, so sharing them
        /// does no harm.
        /// </summary>
        public override object Clone()
        {
            InputDialogType newop = new InputDialogType(this._elementName);
            newop.m_DialogName = this.m_DialogName;
            newop.m_UseTextInput = this.m_UseTextInput;
            newop.m_ShowOnInstructorClient = this.m_ShowOnInstructorClient;
            newop.m_ShowOnPM = this.m_ShowOnPM;
            newop.m_ContentIsHtml = this.m_ContentIsHtml;
            newop.m_AllowMultipleRegistrators = this.m_AllowMultipleRegistrators;
            newop.m_ColorIndex = this.m_ColorIndex;
            newop.m_IsValidColorIndex = this.m_IsValidColorIndex;
            newop.m_MediaFileName = this.m_MediaFileName;
            newop.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            newop.m_MediaHeight = this.m_MediaHeight;
            newop.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            newop.m_MediaWidth = this.m_MediaWidth;
            newop.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
            newop.m_PauseWhileShown = this.m_PauseWhileShown;
            newop.m_IsValidPauseWhileShown = this.m_IsValidPauseWhileShown;
            // Null is written first so that a null child in the source stays null in the copy,
            // instead of keeping the default child that Init made.
            newop.m_Title = null;
            if (this.m_Title != null)
            {
                newop.m_Title = (TranslatableStringType)this.m_Title.Clone();
            }

            newop.m_Content = null;
            if (this.m_Content != null)
            {
                newop.m_Content = (TranslatableStringType)this.m_Content.Clone();
            }

            newop.m_Buttons = null;
            if (this.m_Buttons != null)
            {
                newop.m_Buttons = (ButtonsType)this.m_Buttons.Clone();
            }

            newop.m_ReporterRoleIds = null;
            if (this.m_ReporterRoleIds != null)
            {
                newop.m_ReporterRoleIds = (ReporterRoleIdsType)this.m_ReporterRoleIds.Clone();
            }

            return newop;
        }

        /// <summary>
        /// TargetNamespace and Namespace both return the same scenario namespace string.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Whitespace is preserved rather than collapsed. The index passed to
        /// CheckAttributeRestriction follows each attribute's position in this class, from 0 for
        /// DialogName up to 10 for PauseWhileShown.
        /// </summary>
        [AttributeInfoPrimitive("DialogName", "", Conversions.ConversionType.Xsd_string, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string DialogName
        {
            get
            {
                return this.m_DialogName;
            }

            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(0, value);
                this.m_DialogName = value;
                this.NotifyPropertyChanged("DialogName");
            }
        }

        /// <summary>
        /// The five boolean attributes from here to AllowMultipleRegistrators have no validity
        /// flag, so they read false until set and never throw.
        /// </summary>
        [AttributeInfoPrimitive("UseTextInput", "", Conversions.ConversionType.Xsd_boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool UseTextInput
        {
            get
            {
                return this.m_UseTextInput;
            }

            set
            {
                this.CheckAttributeRestriction(1, value);
                this.m_UseTextInput = value;
                this.NotifyPropertyChanged("UseTextInput");
            }
        }

        [AttributeInfoPrimitive("ShowOnInstructorClient", "", Conversions.ConversionType.Xsd_boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowOnInstructorClient
        {
            get
            {
                return this.m_ShowOnInstructorClient;
            }

            set
            {
                this.CheckAttributeRestriction(2, value);
                this.m_ShowOnInstructorClient = value;
                this.NotifyPropertyChanged("ShowOnInstructorClient");
            }
        }

        [AttributeInfoPrimitive("ShowOnPM", "", Conversions.ConversionType.Xsd_boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowOnPM
        {
            get
            {
                return this.m_ShowOnPM;
            }

            set
            {
                this.CheckAttributeRestriction(3, value);
                this.m_ShowOnPM = value;
                this.NotifyPropertyChanged("ShowOnPM");
            }
        }

        [AttributeInfoPrimitive("ContentIsHtml", "", Conversions.ConversionType.Xsd_boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ContentIsHtml
        {
            get
            {
                return this.m_ContentIsHtml;
            }

            set
            {
                this.CheckAttributeRestriction(4, value);
                this.m_ContentIsHtml = value;
                this.NotifyPropertyChanged("ContentIsHtml");
            }
        }

        [AttributeInfoPrimitive("AllowMultipleRegistrators", "", Conversions.ConversionType.Xsd_boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool AllowMultipleRegistrators
        {
            get
            {
                return this.m_AllowMultipleRegistrators;
            }

            set
            {
                this.CheckAttributeRestriction(5, value);
                this.m_AllowMultipleRegistrators = value;
                this.NotifyPropertyChanged("AllowMultipleRegistrators");
            }
        }

        /// <summary>
        /// Setting any value, including 0, marks the attribute valid. Reading it before any set
        /// throws LtInvalidStateException.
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
                this.CheckAttributeRestriction(6, value);
                this.m_IsValidColorIndex = true;
                this.m_ColorIndex = value;
                this.NotifyPropertyChanged("ColorIndex");
            }
        }

        /// <summary>
        /// On a change, this first assigns 0 through the ColorIndex setter, which runs the
        /// restriction check, sets the flag true and raises a notification, and then overwrites the
        /// flag with the requested value. Example: with ColorIndex 5 valid, setting false leaves 0
        /// stored and the getter throwing, and setting true again reads 0. Setting the flag to its
        /// current value does nothing.
        /// </summary>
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
                    this.ColorIndex = 0;
                    this.m_IsValidColorIndex = value;
                }
            }
        }

        /// <summary>
        /// Uses the same valid-flag scheme as ColorIndex, with restriction index 7 and whitespace
        /// preserved.
        /// </summary>
        [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.Xsd_string, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MediaFileName
        {
            get
            {
                if (!this.m_IsValidMediaFileName)
                {
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }

                return this.m_MediaFileName;
            }

            set
            {
                this.CheckAttributeRestriction(7, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                this.NotifyPropertyChanged("MediaFileName");
            }
        }

        public bool IsValidMediaFileName
        {
            get
            {
                return this.m_IsValidMediaFileName;
            }

            set
            {
                if (value != this.m_IsValidMediaFileName)
                {
                    // The reset goes through the public setter, so "" is stored and a
                    // MediaFileName change is raised even when the flag ends up false.
                    this.MediaFileName = "";
                    this.m_IsValidMediaFileName = value;
                }
            }
        }

        /// <summary>
        /// The value is unsigned, so it ranges from 0 to uint.MaxValue. It is invalid until set,
        /// and resets to 0.
        /// </summary>
        [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.Xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaHeight
        {
            get
            {
                if (!this.m_IsValidMediaHeight)
                {
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }

                return this.m_MediaHeight;
            }

            set
            {
                this.CheckAttributeRestriction(8, value);
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                this.NotifyPropertyChanged("MediaHeight");
            }
        }

        public bool IsValidMediaHeight
        {
            get
            {
                return this.m_IsValidMediaHeight;
            }

            set
            {
                if (value != this.m_IsValidMediaHeight)
                {
                    // The reset writes 0 via the setter before the requested flag is stored, so an
                    // invalid height always holds 0.
                    this.MediaHeight = 0;
                    this.m_IsValidMediaHeight = value;
                }
            }
        }

        /// <summary>
        /// Same scheme as MediaHeight, with restriction index 9 and 0 as the reset value.
        /// </summary>
        [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.Xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaWidth
        {
            get
            {
                if (!this.m_IsValidMediaWidth)
                {
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }

                return this.m_MediaWidth;
            }

            set
            {
                this.CheckAttributeRestriction(9, value);
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                this.NotifyPropertyChanged("MediaWidth");
            }
        }

        public bool IsValidMediaWidth
        {
            get
            {
                return this.m_IsValidMediaWidth;
            }

            set
            {
                if (value != this.m_IsValidMediaWidth)
                {
                    this.MediaWidth = 0;
                    this.m_IsValidMediaWidth = value;
                }
            }
        }

        /// <summary>
        /// With the flag false, the getter throws instead of returning false. Callers must check
        /// IsValidPauseWhileShown first to tell an absent attribute from an explicit false.
        /// </summary>
        [AttributeInfoPrimitive("PauseWhileShown", "", "IsValidPauseWhileShown", Conversions.ConversionType.Xsd_boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool PauseWhileShown
        {
            get
            {
                if (!this.m_IsValidPauseWhileShown)
                {
                    throw new LtInvalidStateException("The Property PauseWhileShown is not valid. Set PauseWhileShownValid = true");
                }

                return this.m_PauseWhileShown;
            }

            set
            {
                this.CheckAttributeRestriction(10, value);
                this.m_IsValidPauseWhileShown = true;
                this.m_PauseWhileShown = value;
                this.NotifyPropertyChanged("PauseWhileShown");
            }
        }

        public bool IsValidPauseWhileShown
        {
            get
            {
                return this.m_IsValidPauseWhileShown;
            }

            set
            {
                if (value != this.m_IsValidPauseWhileShown)
                {
                    // The reset value is false, written through the setter before the requested
                    // flag is applied.
                    this.PauseWhileShown = false;
                    this.m_IsValidPauseWhileShown = value;
                }
            }
        }

        /// <summary>
        /// Mandatory child. The value goes to Throw_IfPropertyIsNull, and the child is then renamed
        /// to Title, so it is written under this parent's tag whatever name it was created with.
        /// </summary>
        [ElementInfoSeqClsMnd("Title", "", XmlObjectBase.XmlElementType.Element_qualified, typeof(TranslatableStringType), false)]
        public TranslatableStringType Title
        {
            get
            {
                return this.m_Title;
            }

            set
            {
                this.Throw_IfPropertyIsNull((object)value, "Title");
                if (value != null)
                {
                    this.SetElementName((XmlObjectBase)value, "Title");
                }

                this.m_Title = value;
                this.NotifyPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Same mandatory-child pattern as Title, with the child renamed to Content.
        /// </summary>
        [ElementInfoSeqClsMnd("Content", "", XmlObjectBase.XmlElementType.Element_qualified, typeof(TranslatableStringType), false)]
        public TranslatableStringType Content
        {
            get
            {
                return this.m_Content;
            }

            set
            {
                this.Throw_IfPropertyIsNull((object)value, "Content");
                if (value != null)
                {
                    this.SetElementName((XmlObjectBase)value, "Content");
                }

                this.m_Content = value;
                this.NotifyPropertyChanged("Content");
            }
        }

        /// <summary>
        /// Same mandatory-child pattern, with the button list renamed to Buttons.
        /// </summary>
        [ElementInfoSeqClsMnd("Buttons", "", XmlObjectBase.XmlElementType.Element_qualified, typeof(ButtonsType), true)]
        public ButtonsType Buttons
        {
            get
            {
                return this.m_Buttons;
            }

            set
            {
                this.Throw_IfPropertyIsNull((object)value, "Buttons");
                if (value != null)
                {
                    this.SetElementName((XmlObjectBase)value, "Buttons");
                }

                this.m_Buttons = value;
                this.NotifyPropertyChanged("Buttons");
            }
        }

        /// <summary>
        /// Optional child. Null clears it so the element is left out, a non-null value is renamed
        /// to ReporterRoleIds, and both branches raise the change notification.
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

        /// <summary>
        /// Returns this object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
