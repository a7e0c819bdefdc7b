/*
 * Describes one scenario variable as an XML-bound object. It has a mandatory translatable Name and
 * type, an optional initial value string, optional allowed values, and an optional logging
 * threshold. Init always creates a Name object, so Name starts non-null. The two optional
 * primitives start invalid: reading them throws LtInvalidStateException until they are assigned or
 * their IsValid flag is set. Clone gives an independent copy with cloned child objects.
 */
#pragma warning disable 108, 472, 114, 3021

using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "VariableDefinitionType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
    public class VariableDefinitionType : XmlCommonBase
    {
        /// <summary>
        /// Mandatory child element: Init fills it and the setter throws on null, so the field is
        /// expected never to be null.
        /// </summary>
        protected TranslatableStringType m_Name;

        /// <summary>
        /// Mandatory enum with no validity flag, so its getter never throws.
        /// </summary>
        protected Enumerations.VariableTypeEnum m_Type;

        protected bool m_IsValidInitialValue;
        protected string m_InitialValue;

        protected AllowedValuesType m_AllowedValues;

        protected bool m_IsValidSignificantChangeForLogging;
        protected double m_SignificantChangeForLogging;

        public VariableDefinitionType()
        {
            _elementName = "VariableDefinitionType";
            Init();
        }

        public VariableDefinitionType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Sets the starting state. Name is a fresh element and Type is DYNAMIC. InitialValue and
        /// SignificantChangeForLogging hold "" and 0 but are flagged invalid, so they count as
        /// absent. AllowedValues is null.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Name = new TranslatableStringType("Name");

            m_Type = Enumerations.VariableTypeEnum.DYNAMIC;

            m_InitialValue = "";
            m_IsValidInitialValue = false;

            m_AllowedValues = null;

            m_SignificantChangeForLogging = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidSignificantChangeForLogging = false;
        }

        /// <summary>
        /// The new instance gets its own Name from Init, which is replaced below, so the clone
        /// never shares Name or AllowedValues with the source.
        /// </summary>
        public override object Clone()
        {
            VariableDefinitionType clone = new VariableDefinitionType(_elementName);

            clone.m_Name = null;
            if (this.m_Name != null)
                clone.m_Name = (TranslatableStringType)this.m_Name.Clone();

            clone.m_Type = this.m_Type;

            clone.m_InitialValue = this.m_InitialValue;
            clone.m_IsValidInitialValue = this.m_IsValidInitialValue;

            clone.m_AllowedValues = null;
            if (this.m_AllowedValues != null)
                clone.m_AllowedValues = (AllowedValuesType)this.m_AllowedValues.Clone();

            clone.m_SignificantChangeForLogging = this.m_SignificantChangeForLogging;
            clone.m_IsValidSignificantChangeForLogging = this.m_IsValidSignificantChangeForLogging;

            return clone;
        }

        protected override string TargetNamespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        [ElementInfoSeqClsMnd(@"Name", @"", XmlElementType.Element, typeof(TranslatableStringType), false)]
        public TranslatableStringType Name
        {
            set
            {
                // The null check runs first, so a null assignment throws before the field or any
                // notification changes.
                Throw_IfPropertyIsNull(value, "Name");
                if (value != null)
                {
                    // Renames the caller's object to the Name tag; the object itself is stored,
                    // not copied.
                    SetElementName((XmlObjectBase)value, "Name");
                }
                m_Name = value;
                NotifyPropertyChanged("Name");
            }

            get
            {
                return m_Name;
            }
        }

        [ElementInfoSeqEnumMnd(@"Type", @"", null, typeof(Enumerations), "VariableTypeEnumFromString", "VariableTypeEnumToString")]
        public Enumerations.VariableTypeEnum Type
        {
            // Type has no restriction check or flag; any enum value is stored directly.
            set
            {

                m_Type = value;
                NotifyPropertyChanged("Type");
            }

            get
            {
                return m_Type;
            }
        }

        [ElementInfoSeqPrimOpt(@"InitialValue", @"", "IsValidInitialValue", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string InitialValue
        {
            set
            {
                // The restriction check gets the raw string before whitespace handling; if it
                // throws, the old value and flag stay unchanged.
                CheckElementRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidInitialValue = true;
                m_InitialValue = value;
                NotifyPropertyChanged("InitialValue");
            }

            get
            {
                if (m_IsValidInitialValue == true)
                {
                    return m_InitialValue;
                }
                else
                {
                    throw new LtInvalidStateException("The Property InitialValue is not valid. Set InitialValueValid = true");
                }
            }
        }

        public bool IsValidInitialValue
        {
            set
            {
                // Only acts on a real change. The value is reset to "" through the setter, which
                // runs the check and notifies, and then the requested flag is stored. Re-enabling
                // therefore gives "", not the earlier value.
                if (value != m_IsValidInitialValue)
                {
                    InitialValue = "";
                    m_IsValidInitialValue = value;
                }
            }

            get
            {
                return m_IsValidInitialValue;
            }
        }

        [ElementInfoSeqClsOpt(@"AllowedValues", @"", XmlElementType.Element, typeof(AllowedValuesType))]
        public AllowedValuesType AllowedValues
        {
            set
            {
                // Null removes the optional AllowedValues element; otherwise the object is renamed
                // to that tag and held by reference.
                if (value == null)
                {
                    m_AllowedValues = null;
                }
                else
                {
                    SetElementName((XmlObjectBase)value, "AllowedValues");
                    m_AllowedValues = value;
                }
                NotifyPropertyChanged("AllowedValues");
            }

            get
            {
                return m_AllowedValues;
            }
        }

        [ElementInfoSeqPrimOpt(@"SignificantChangeForLogging", @"", "IsValidSignificantChangeForLogging", null, Conversions.ConversionType.type_r8, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double SignificantChangeForLogging
        {
            set
            {
                // Example: assigning 0.5 marks the threshold valid and stores 0.5; setting
                // IsValidSignificantChangeForLogging false later replaces it with 0 and makes the
                // getter throw.
                CheckElementRestriction(4, value);
                m_IsValidSignificantChangeForLogging = true;
                m_SignificantChangeForLogging = value;
                NotifyPropertyChanged("SignificantChangeForLogging");
            }

            get
            {
                if (m_IsValidSignificantChangeForLogging == true)
                {
                    return m_SignificantChangeForLogging;
                }
                else
                {
                    throw new LtInvalidStateException("The Property SignificantChangeForLogging is not valid. Set SignificantChangeForLoggingValid = true");
                }
            }
        }

        public bool IsValidSignificantChangeForLogging
        {
            set
            {
                if (value != m_IsValidSignificantChangeForLogging)
                {
                    // Resets to the parsed "0" default, the same value Init stores, before the
                    // requested flag is stored.
                    SignificantChangeForLogging = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidSignificantChangeForLogging = value;
                }
            }

            get
            {
                return m_IsValidSignificantChangeForLogging;
            }
        }

        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
#pragma warning restore 108, 472, 114, 3021
