/*
 * Holds one drug event as a set of XML attributes, each with a backing field that the attribute
 * info on its property ties to an attribute name and a conversion type. Optional attributes pair a
 * value field with a validity flag: the getter throws LtInvalidStateException while the flag is
 * false, and the setter runs CheckAttributeRestriction and then sets the flag. Each IsValid
 * property resets its value to a default through that same setter before storing the new flag.
 * DrugId, RouteEnumId, Role and Reporter have no flag and can always be read. Init sets the
 * starting state of every field, and Clone copies every field one by one.
 */
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
    /// <summary>
    /// The class info uses ConvTypeNone, and unlike EvaluationType this class has no PrimitiveValue
    /// member, so all of its data sits in the attribute properties below.
    /// </summary>
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.ElementGroupTypeNas, 
                   XmlObjectBase.XmlElementType.XmlElementTypeClass, 
                   "DrugEventType", "", true, true, 
                   Conversions.ConversionType.ConvTypeNone, 
                   null, false )]
    public class DrugEventType : XmlCommonBase, IGradeableLogItemType
    {
        #region LT member variables

        /// <summary>
        /// Each m_IsValid flag records whether the matching optional attribute holds a value, and
        /// the getters refuse to read a value while its flag is false.
        /// </summary>
        protected bool m_IsValidNumericGrade;
protected int m_NumericGrade;
protected bool m_IsValidStringGrade;
protected string m_StringGrade;
/// <summary>
/// DrugId and RouteEnumId, like Role and Reporter further down, have no flag, so their getters
/// never throw and return an empty string until they are set.
/// </summary>
protected string m_DrugId;
protected string m_RouteEnumId;
protected bool m_IsValidDose_ISO;
protected double m_Dose_ISO;
protected bool m_IsValidDoseAndUnit;
protected string m_DoseAndUnit;
protected bool m_IsValidConcentrationAndUnit;
protected string m_ConcentrationAndUnit;
protected bool m_IsValidStarted;
protected bool m_Started;
/// <summary>
/// CapTotalSeconds is the one flagged attribute whose flag Init sets to true; every other flag
/// starts false.
/// </summary>
protected bool m_IsValidCapTotalSeconds;
protected int m_CapTotalSeconds;
protected bool m_IsValidAlias;
protected string m_Alias;
protected string m_Role;
protected string m_Reporter;
protected bool m_IsValidNotInScenario;
protected bool m_NotInScenario;

        #endregion

        #region Constructors

        /// <summary>
        /// Uses DrugEventType as the element name; the other constructor lets a caller give the
        /// same type a different element name. Both set _elementName before Init runs.
        /// </summary>
        public DrugEventType() 
        {
            _elementName = "DrugEventType";
            Init();
        }

        public DrugEventType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Puts every field into its empty state: optional values become invalid with zero, false
        /// or empty defaults, and the required strings become empty.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;  
              
            m_NumericGrade = 0;
            m_IsValidNumericGrade = false;
            m_StringGrade = "";
            m_IsValidStringGrade = false;
            m_DrugId = "";
            m_RouteEnumId = "";
            m_Dose_ISO = 0.0;
            m_IsValidDose_ISO = false;
            m_DoseAndUnit = "";
            m_IsValidDoseAndUnit = false;
            m_ConcentrationAndUnit = "";
            m_IsValidConcentrationAndUnit = false;
            m_Started = false;
            m_IsValidStarted = false;
            // The starting value is the text "0" converted with whitespace collapse, the same text
            // as the default in this property's attribute info. Because the flag below is true,
            // reading CapTotalSeconds on a new object does not throw.
            m_CapTotalSeconds = Conversions.i4FromString( "0", WhitespaceUtils.WhitespaceRule.WhitespaceCollapse);
            m_IsValidCapTotalSeconds = true;
            m_Alias = "";
            m_IsValidAlias = false;
            m_Role = "";
            m_Reporter = "";
            m_NotInScenario = false;
            m_IsValidNotInScenario = false;
        }

        /// <summary>
        /// Builds a copy with the same element name through the constructor, which runs Init, and
        /// then overwrites every field directly, validity flags included. A false flag therefore
        /// stays false, and no restriction check or whitespace step runs on the copied values.
        /// Strings are shared between the two objects, but being immutable, a later set on either
        /// one does not change the other.
        /// </summary>
        public override object Clone()
        {
            DrugEventType lNew = new DrugEventType( _elementName );
            lNew.m_NumericGrade = this.m_NumericGrade;
            lNew.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
            lNew.m_StringGrade = this.m_StringGrade;
            lNew.m_IsValidStringGrade = this.m_IsValidStringGrade;
            lNew.m_DrugId = this.m_DrugId;
            lNew.m_RouteEnumId = this.m_RouteEnumId;
            lNew.m_Dose_ISO = this.m_Dose_ISO;
            lNew.m_IsValidDose_ISO = this.m_IsValidDose_ISO;
            lNew.m_DoseAndUnit = this.m_DoseAndUnit;
            lNew.m_IsValidDoseAndUnit = this.m_IsValidDoseAndUnit;
            lNew.m_ConcentrationAndUnit = this.m_ConcentrationAndUnit;
            lNew.m_IsValidConcentrationAndUnit = this.m_IsValidConcentrationAndUnit;
            lNew.m_Started = this.m_Started;
            lNew.m_IsValidStarted = this.m_IsValidStarted;
            lNew.m_CapTotalSeconds = this.m_CapTotalSeconds;
            lNew.m_IsValidCapTotalSeconds = this.m_IsValidCapTotalSeconds;
            lNew.m_Alias = this.m_Alias;
            lNew.m_IsValidAlias = this.m_IsValidAlias;
            lNew.m_Role = this.m_Role;
            lNew.m_Reporter = this.m_Reporter;
            lNew.m_NotInScenario = this.m_NotInScenario;
            lNew.m_IsValidNotInScenario = this.m_IsValidNotInScenario;
            return lNew;
        }

        #endregion

        #region LT Properties and objects

        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The third argument names IsValidNumericGrade as the flag that goes with this attribute.
        /// The four required string attributes leave that argument out.
        /// </summary>
        [AttributeInfoPrimitive( "NumericGrade", 
                                 "", "IsValidNumericGrade", 
                                 Conversions.ConversionType.ConvTypeKInt, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespaceCollapse, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public int NumericGrade
        {
            get 
            {
                // Reading before any set, or after IsValidNumericGrade was set to false, throws
                // instead of returning the stored 0.
                if( m_IsValidNumericGrade == false )
                {
                    throw new LtInvalidStateException( "The Property NumericGrade is not valid. Set NumericGradeValid = true");
                }

                return m_NumericGrade;
            }

            set 
            {
                // Index 0 is this property's place among the thirteen attributed properties, which
                // run from 0 to 12 in the order they are declared. The check comes before any
                // field changes, so if it throws, the old value and flag stay as they were.
                this.CheckAttributeRestriction( 0, value );

                // Any assignment, 0 included, marks the value valid, so the flag rather than the
                // value shows whether a grade was given.
                m_IsValidNumericGrade = true;
                m_NumericGrade = value;                
            }
        }

        public bool IsValidNumericGrade 
        {
            get
            {
                return m_IsValidNumericGrade;
            }

            set
            {
                // Only a change of flag does anything. The reset goes through the NumericGrade
                // setter, which sets the flag to true, and the next line then stores the requested
                // flag. For example, setting true on a new object leaves NumericGrade readable as
                // 0, and setting false when the grade is 7 resets it to 0 and makes it unreadable
                // again.
                if( value != m_IsValidNumericGrade )
                {
                    NumericGrade = 0;
                    m_IsValidNumericGrade = value;
                }
            }
        }

        [AttributeInfoPrimitive( "StringGrade", 
                                 "", "IsValidStringGrade", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string StringGrade
        {
            get 
            {
                if( m_IsValidStringGrade == false )
                {
                    throw new LtInvalidStateException( "The Property StringGrade is not valid. Set StringGradeValid = true");
                }

                return m_StringGrade;
            }

            set 
            {
                // Here the restriction is checked on the text as passed in, before
                // WhitespaceUtils.Preserve. DrugId, RouteEnumId, Role and Reporter call Preserve
                // first and check its result.
                this.CheckAttributeRestriction( 1, value );
                value = WhitespaceUtils.Preserve( value );

                m_IsValidStringGrade = true;
                m_StringGrade = value;                
            }
        }

        public bool IsValidStringGrade 
        {
            get
            {
                return m_IsValidStringGrade;
            }

            set
            {
                // Turning the flag on from off leaves StringGrade readable as an empty string;
                // turning it off clears the stored text.
                if( value != m_IsValidStringGrade )
                {
                    StringGrade = "";
                    m_IsValidStringGrade = value;
                }
            }
        }

        [AttributeInfoPrimitive( "DrugId",         
                                 "", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string DrugId
        {
            get 
            {
                return m_DrugId;
            }

            set 
            {
                // Whitespace handling runs before the restriction check, so the check sees the
                // form that gets stored. There is no flag to set.
                value = WhitespaceUtils.Preserve( value );
                this.CheckAttributeRestriction( 2, value );
                m_DrugId = value;            
            }
        }

        [AttributeInfoPrimitive( "RouteEnumId",         
                                 "", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string RouteEnumId
        {
            get 
            {
                return m_RouteEnumId;
            }

            set 
            {
                // Same order as DrugId: Preserve, then the check with index 3, then the store.
                value = WhitespaceUtils.Preserve( value );
                this.CheckAttributeRestriction( 3, value );
                m_RouteEnumId = value;            
            }
        }

        /// <summary>
        /// The attribute info gives ConvTypeFloat for this double-backed property.
        /// </summary>
        [AttributeInfoPrimitive( "Dose_ISO", 
                                 "", "IsValidDose_ISO", 
                                 Conversions.ConversionType.ConvTypeFloat, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespaceCollapse, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public double Dose_ISO
        {
            get 
            {
                if( m_IsValidDose_ISO == false )
                {
                    throw new LtInvalidStateException( "The Property Dose_ISO is not valid. Set Dose_ISOValid = true");
                }

                return m_Dose_ISO;
            }

            set 
            {
                // Index 4. The number goes to the check as is, with no whitespace step, since it
                // is not text.
                this.CheckAttributeRestriction( 4, value );

                m_IsValidDose_ISO = true;
                m_Dose_ISO = value;                
            }
        }

        public bool IsValidDose_ISO 
        {
            get
            {
                return m_IsValidDose_ISO;
            }

            set
            {
                // Clearing the flag resets Dose_ISO to 0.0 through the setter, and the flag is
                // then overwritten with the requested value.
                if( value != m_IsValidDose_ISO )
                {
                    Dose_ISO = 0.0;
                    m_IsValidDose_ISO = value;
                }
            }
        }

        [AttributeInfoPrimitive( "DoseAndUnit", 
                                 "", "IsValidDoseAndUnit", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string DoseAndUnit
        {
            get 
            {
                if( m_IsValidDoseAndUnit == false )
                {
                    throw new LtInvalidStateException( "The Property DoseAndUnit is not valid. Set DoseAndUnitValid = true");
                }

                return m_DoseAndUnit;
            }

            set 
            {
                // Index 5, checked before Preserve like the other optional strings.
                this.CheckAttributeRestriction( 5, value );
                value = WhitespaceUtils.Preserve( value );

                m_IsValidDoseAndUnit = true;
                m_DoseAndUnit = value;                
            }
        }

        public bool IsValidDoseAndUnit 
        {
            get
            {
                return m_IsValidDoseAndUnit;
            }

            set
            {
                // Turning the flag on from off makes an empty DoseAndUnit readable.
                if( value != m_IsValidDoseAndUnit )
                {
                    DoseAndUnit = "";
                    m_IsValidDoseAndUnit = value;
                }
            }
        }

        [AttributeInfoPrimitive( "ConcentrationAndUnit", 
                                 "", "IsValidConcentrationAndUnit", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string ConcentrationAndUnit
        {
            get 
            {
                if( m_IsValidConcentrationAndUnit == false )
                {
                    throw new LtInvalidStateException( "The Property ConcentrationAndUnit is not valid. Set ConcentrationAndUnitValid = true");
                }

                return m_ConcentrationAndUnit;
            }

            set 
            {
                // Index 6. The check sees the raw text, and only the preserved form is stored.
                this.CheckAttributeRestriction( 6, value );
                value = WhitespaceUtils.Preserve( value );

                m_IsValidConcentrationAndUnit = true;
                m_ConcentrationAndUnit = value;                
            }
        }

        public bool IsValidConcentrationAndUnit 
        {
            get
            {
                return m_IsValidConcentrationAndUnit;
            }

            set
            {
                // As with DoseAndUnit, a flag change also resets the text to empty.
                if( value != m_IsValidConcentrationAndUnit )
                {
                    ConcentrationAndUnit = "";
                    m_IsValidConcentrationAndUnit = value;
                }
            }
        }

        [AttributeInfoPrimitive( "Started", 
                                 "", "IsValidStarted", 
                                 Conversions.ConversionType.ConvTypeBoolean, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespaceCollapse, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public bool Started
        {
            get 
            {
                if( m_IsValidStarted == false )
                {
                    throw new LtInvalidStateException( "The Property Started is not valid. Set StartedValid = true");
                }

                return m_Started;
            }

            set 
            {
                // Assigning false still marks Started valid, so a reader must use IsValidStarted
                // to tell "not started" from "never set".
                this.CheckAttributeRestriction( 7, value );

                m_IsValidStarted = true;
                m_Started = value;                
            }
        }

        public bool IsValidStarted 
        {
            get
            {
                return m_IsValidStarted;
            }

            set
            {
                // Turning the flag on from off makes Started readable as false.
                if( value != m_IsValidStarted )
                {
                    Started = false;
                    m_IsValidStarted = value;
                }
            }
        }

        /// <summary>
        /// The "0" in this attribute info is the same text that Init and IsValidCapTotalSeconds
        /// convert for the reset value.
        /// </summary>
        [AttributeInfoPrimitive( "CapTotalSeconds", 
                                 "", "IsValidCapTotalSeconds", 
                                 Conversions.ConversionType.ConvTypeKInt, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespaceCollapse, 
                                 "0", 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public int CapTotalSeconds
        {
            get 
            {
                if( m_IsValidCapTotalSeconds == false )
                {
                    throw new LtInvalidStateException( "The Property CapTotalSeconds is not valid. Set CapTotalSecondsValid = true");
                }

                return m_CapTotalSeconds;
            }

            set 
            {
                // Index 8. The check runs on the int before the flag and value change.
                this.CheckAttributeRestriction( 8, value );

                m_IsValidCapTotalSeconds = true;
                m_CapTotalSeconds = value;                
            }
        }

        public bool IsValidCapTotalSeconds 
        {
            get
            {
                return m_IsValidCapTotalSeconds;
            }

            set
            {
                // Clearing the flag resets the value to the same converted "0" as Init. Setting it
                // back to true then makes that value readable.
                if( value != m_IsValidCapTotalSeconds )
                {
                    CapTotalSeconds = Conversions.i4FromString( "0", WhitespaceUtils.WhitespaceRule.WhitespaceCollapse);
                    m_IsValidCapTotalSeconds = value;
                }
            }
        }

        [AttributeInfoPrimitive( "Alias", 
                                 "", "IsValidAlias", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string Alias
        {
            get 
            {
                if( m_IsValidAlias == false )
                {
                    throw new LtInvalidStateException( "The Property Alias is not valid. Set AliasValid = true");
                }

                return m_Alias;
            }

            set 
            {
                // Index 9, checked before Preserve like the other optional strings.
                this.CheckAttributeRestriction( 9, value );
                value = WhitespaceUtils.Preserve( value );

                m_IsValidAlias = true;
                m_Alias = value;                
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
                // Like the other string flags, any change resets Alias to empty first.
                if( value != m_IsValidAlias )
                {
                    Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }

        [AttributeInfoPrimitive( "Role",         
                                 "", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string Role
        {
            get 
            {
                return m_Role;
            }

            set 
            {
                // Preserve comes before the check with index 10, and there is no flag, so an empty
                // Role stays readable.
                value = WhitespaceUtils.Preserve( value );
                this.CheckAttributeRestriction( 10, value );
                m_Role = value;            
            }
        }

        [AttributeInfoPrimitive( "Reporter",         
                                 "", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string Reporter
        {
            get 
            {
                return m_Reporter;
            }

            set 
            {
                // Index 11, in the same Preserve-then-check order as Role.
                value = WhitespaceUtils.Preserve( value );
                this.CheckAttributeRestriction( 11, value );
                m_Reporter = value;            
            }
        }

        [AttributeInfoPrimitive( "NotInScenario", 
                                 "", "IsValidNotInScenario", 
                                 Conversions.ConversionType.ConvTypeBoolean, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespaceCollapse, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public bool NotInScenario
        {
            get 
            {
                if( m_IsValidNotInScenario == false )
                {
                    throw new LtInvalidStateException( "The Property NotInScenario is not valid. Set NotInScenarioValid = true");
                }

                return m_NotInScenario;
            }

            set 
            {
                // Index 12, the last one. As with Started, assigning false still marks the value
                // valid.
                this.CheckAttributeRestriction( 12, value );

                m_IsValidNotInScenario = true;
                m_NotInScenario = value;                
            }
        }

        public bool IsValidNotInScenario 
        {
            get
            {
                return m_IsValidNotInScenario;
            }

            set
            {
                // Turning the flag on from off makes NotInScenario readable as false.
                if( value != m_IsValidNotInScenario )
                {
                    NotInScenario = false;
                    m_IsValidNotInScenario = value;
                }
            }
        }

        #endregion

        #region XmlObjectInterface Members

        public override string Namespace
        {
            get
            {
                return "";
            }   
        }
        
        /// <summary>
        /// Returns the object itself, so operations done through the base act on this instance
        /// directly.
        /// </summary>
        public override XmlObjectBase GetBase()
        { 
            return this; 
        }   

        #endregion
    }
}
