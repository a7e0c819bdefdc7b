/*
 * Holds one evaluation as an optional value attribute, an optional unit attribute typed as
 * Enumerations.TYPEUnit, and a primitive text value. Value and Unit follow the flag pattern:
 * reading throws LtInvalidStateException until a value is set, and IsValidValue or IsValidUnit
 * resets the field through its setter before storing the new flag. PrimitiveValue has no flag and
 * no attribute info, and passes through WhitespaceUtils.Preserve when set. Init clears all five
 * fields and Clone copies them directly.
 */
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
    /// <summary>
    /// The class info uses ConvTypeString where DrugEventType uses ConvTypeNone, and this type also
    /// carries PrimitiveValue.
    /// </summary>
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.ElementGroupTypeNas, 
                   XmlObjectBase.XmlElementType.XmlElementTypeClass, 
                   "EvaluationType", "", true, false, 
                   Conversions.ConversionType.ConvTypeString, 
                   null, false )]
    public class EvaluationType : XmlCommonBase
    {
        #region LT member variables

        protected bool m_IsValidValue;
protected string m_Value;
protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
protected string _primitiveValue;

        #endregion

        #region Constructors

        public EvaluationType() 
        {
            _elementName = "EvaluationType";
            Init();
        }

        public EvaluationType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;  
              
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        public override object Clone()
        {
            EvaluationType lNew = new EvaluationType( _elementName );
            lNew.m_Value = this.m_Value;
            lNew.m_IsValidValue = this.m_IsValidValue;
            lNew.m_Unit = this.m_Unit;
            lNew.m_IsValidUnit = this.m_IsValidUnit;
            lNew._primitiveValue = this._primitiveValue;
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
        /// The attribute name is lower-case value, while the property is Value.
        /// </summary>
        [AttributeInfoPrimitive( "value", 
                                 "", "IsValidValue", 
                                 Conversions.ConversionType.ConvTypeString, 
                                 null, 
                                 WhitespaceUtils.WhitespaceRule.WhitespacePreserve, 
                                 null, 
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
        public string Value
        {
            get 
            {
                if( m_IsValidValue == false )
                {
                    throw new LtInvalidStateException( "The Property value is not valid. Set valueValid = true");
                }

                return m_Value;
            }

            set 
            {
                // Index 0 is Value's slot. The check sees the raw text, before Preserve.
                this.CheckAttributeRestriction( 0, value );
                value = WhitespaceUtils.Preserve( value );

                m_IsValidValue = true;
                m_Value = value;                
            }
        }

        public bool IsValidValue 
        {
            get
            {
                return m_IsValidValue;
            }

            set
            {
                // Turning the flag on from off makes an empty Value readable.
                if( value != m_IsValidValue )
                {
                    Value = "";
                    m_IsValidValue = value;
                }
            }
        }

        /// <summary>
        /// The enum goes to and from text through the TYPEUnitFromString and TYPEUnitToString
        /// methods named on Enumerations.
        /// </summary>
        [AttributeInfoEnum( "unit", 
                            "", "IsValidUnit", 
                            typeof( Enumerations ), 
								"TYPEUnitFromString", "TYPEUnitToString", null )]
        public Enumerations.TYPEUnit Unit
        {
            get 
            {
                if( m_IsValidUnit == false )
                {
                    throw new LtInvalidStateException( "The Property unit is not valid. Set unitValid = true");
                }

                return m_Unit;
            }

            // Unlike Value, no restriction check runs here. Any TYPEUnit, None included, is stored
            // and marked valid.
            set 
            {
                m_Unit = value;
                m_IsValidUnit = true;
            }
        }

        public bool IsValidUnit 
        {
            get
            {
                return m_IsValidUnit;
            }

            set
            {
                // Clearing the flag puts Unit back to TYPEUnit.None. Setting it true from false
                // makes None readable.
                if( value != m_IsValidUnit )
                {
                    Unit = Enumerations.TYPEUnit.None;
                    m_IsValidUnit = value;
                }
            }
        }

        public string PrimitiveValue
        {
            get
            {
                return _primitiveValue;
            }
            // Always readable. It starts empty from Init, is copied by Clone, and every set goes
            // through Preserve.
            set
            {
                _primitiveValue = WhitespaceUtils.Preserve( value );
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
        
        public override XmlObjectBase GetBase()
        { 
            return this; 
        }   

        #endregion
    }
}
