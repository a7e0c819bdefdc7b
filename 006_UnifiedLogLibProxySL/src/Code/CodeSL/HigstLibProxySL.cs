/*
 * Defines XML-bound data classes for the LiquidTechnologies Silverlight runtime; each derives from
 * XmlCommonBase and declares its XML attributes and child elements through attributes on its
 * properties. Optional attributes pair a stored value with an IsValid flag. Setting the value
 * raises the flag, reading while the flag is false throws LtInvalidStateException, and changing
 * the flag resets the value to its default. Every constructor stores the element name and then
 * calls Init, and Clone relies on that reset before overwriting the fields with the source's
 * values. UserDefinedVariablesType owns a collection of UserDefinedVariableType items and clones
 * them one by one.
 */
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	#region Class PreVentilationsMin

	/// <summary>
	/// Holds an optional string "value" attribute, an optional "unit" enumeration attribute and an
	/// unflagged string in PrimitiveValue. PreVentilationsUsage and UseAbsoluteDepth below have the
	/// same members and the same behavior, and differ only in their default element name.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLASS, "PreVentilationsMin", "", true, false, Conversions.ConversionType.STRING_TYPE, null, false)]
	public class PreVentilationsMin : XmlCommonBase
	{
		#region Data members

		/// <summary>
		/// When false, the value attribute counts as absent and the Value getter throws instead of
		/// returning m_Value.
		/// </summary>
		protected bool m_IsValidValue; 
		protected string m_Value; 
		/// <summary>
		/// Holds the unit only while m_IsValidUnit is true; it is reset to TYPEUnit.None whenever
		/// that flag changes.
		/// </summary>
		protected Enumerations.TYPEUnit m_Unit; 
		protected bool m_IsValidUnit; 
		/// <summary>
		/// Has no validity flag, so PrimitiveValue can always be read and starts as "".
		/// </summary>
		protected string _primitiveValue; 
		#endregion

		#region Constructors

		/// <summary>
		/// Uses the type name as the element name; the other constructor lets the same type be
		/// bound under a different name.
		/// </summary>
		public PreVentilationsMin():base()
		{
			_elementName = "PreVentilationsMin";
			Init();
		}

		/// <summary>
		/// Clone calls this overload so that a copy keeps the source's element name rather than the
		/// default.
		/// </summary>
		public PreVentilationsMin(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Both constructors rely on this reset: every optional attribute starts absent, so reading
		/// Value or Unit on a new object throws until it is set. A field added to this class needs
		/// a reset here and a copy in Clone.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}

		public override object Clone()
		{
			// The object initializer runs after the constructor's Init, so the defaults are
			// overwritten with the source's fields, flags included. An attribute that is absent in
			// the source therefore stays absent in the copy.
			PreVentilationsMin t = new PreVentilationsMin(_elementName)
			{
				m_Value = this.m_Value,
				m_IsValidValue = this.m_IsValidValue,
				m_Unit = this.m_Unit,
				m_IsValidUnit = this.m_IsValidUnit,
				_primitiveValue = this._primitiveValue
			};

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		[AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
			get
			{
				// Throwing rather than returning m_Value keeps "absent" apart from a present empty
				// string.
				if (m_IsValidValue == false)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
            set
            {
                // The restriction check for attribute index 0 sees the raw argument, before
                // whitespace handling.
                CheckAttributeRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
                // Any assignment marks the attribute present, even "".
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
                // Acts only on a real change; setting the flag to its current value keeps the
                // stored value.
                if (value != m_IsValidValue)
                {
                    // The reset goes through the Value setter, which raises the flag, so the next
                    // line decides the final state. Going from true to false leaves m_Value ""
                    // with the flag false. Going from false to true leaves Value returning "".
                    Value = "";  
                    m_IsValidValue = value;
                }
            }
        }

		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
			get
			{
				if (m_IsValidUnit == false)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
            set
            {
                // Unlike Value, the unit setter runs no restriction check and no whitespace step.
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
                if (value != m_IsValidUnit)
                {
                    // Same reset pattern as IsValidValue: the unit becomes None through the
                    // setter, and then the flag takes the requested value.
                    Unit = Enumerations.TYPEUnit.None;  
                    m_IsValidUnit = value;
                }
            }
        }


        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            // The text runs through WhitespaceUtils.Preserve before it is stored, just as the
            // Value setter does for the attribute.
            set { _primitiveValue = WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        /// <summary>
        /// Returns the object itself, so the runtime works on this instance directly.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion

	#region Class PreVentilationsUsage

	/// <summary>
	/// Same members and flag rules as PreVentilationsMin; only the default element name differs.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLASS, "PreVentilationsUsage", "", true, false, Conversions.ConversionType.STRING_TYPE, null, false)]
	public class PreVentilationsUsage : XmlCommonBase
	{
		#region Data members

		protected bool m_IsValidValue; 
		protected string m_Value; 
		protected Enumerations.TYPEUnit m_Unit; 
		protected bool m_IsValidUnit; 
		protected string _primitiveValue; 
		#endregion

		#region Constructors

		public PreVentilationsUsage():base()
		{
			_elementName = "PreVentilationsUsage";
			// Init leaves Value and Unit absent, so a fresh object throws on either getter.
			Init();
		}

		public PreVentilationsUsage(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}

		public override object Clone()
		{
			// Copies both flags together with their values, so the validity state carries over to
			// the copy.
			PreVentilationsUsage t = new PreVentilationsUsage(_elementName)
			{
				m_Value = this.m_Value,
				m_IsValidValue = this.m_IsValidValue,
				m_Unit = this.m_Unit,
				m_IsValidUnit = this.m_IsValidUnit,
				_primitiveValue = this._primitiveValue
			};

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		[AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
			get
			{
				if (m_IsValidValue == false)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
            set
            {
                // The restriction index is 0 because this is the first attribute property declared
                // in the class.
                CheckAttributeRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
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
                if (value != m_IsValidValue)
                {
                    // The reset through the setter raises the flag, and the next line overwrites
                    // it with the requested value.
                    Value = "";  
                    m_IsValidValue = value;
                }
            }
        }

		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
			get
			{
				if (m_IsValidUnit == false)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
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
                if (value != m_IsValidUnit)
                {
                    // Unit is reset to None before the flag changes, so a later set to true
                    // exposes None rather than an old unit.
                    Unit = Enumerations.TYPEUnit.None;  
                    m_IsValidUnit = value;
                }
            }
        }


        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            set { _primitiveValue = WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion

	#region Class Scale

	/// <summary>
	/// Unlike the other classes here, it carries no XmlObjectInfo attribute, and its default
	/// element name is lowercase "scale". LsbValue, ScaleMax and ScaleMin are always present;
	/// ScaleUnits, ScaleUnitsPerMM and Offset are optional.
	/// </summary>
	public class Scale : XmlCommonBase
	{
		#region Data members

		/// <summary>
		/// Has no flag, so it is always readable and starts at 0.
		/// </summary>
		protected float m_LsbValue; 
		/// <summary>
		/// Starts true, unlike the other optional flags in this file.
		/// </summary>
		protected bool m_IsValidScaleUnits; 
		protected string m_ScaleUnits; 
		protected bool m_IsValidScaleUnitsPerMM; 
		protected float m_ScaleUnitsPerMM; 
		/// <summary>
		/// ScaleMax and ScaleMin are stored independently; nothing in this class relates one to the
		/// other.
		/// </summary>
		protected float m_ScaleMax; 
		protected float m_ScaleMin; 
		protected bool m_IsValidOffset; 
		protected float m_Offset; 
		#endregion

		#region Constructors

		public Scale():base()
		{
			_elementName = "scale";
			Init();
		}

		public Scale(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			m_LsbValue = 0.0F;
			// The default "mV" is built through Conversions.stringFromString with COLLAPSE, and
			// the flag is raised on the next line, so ScaleUnits can be read on a new object
			// without being set first.
			m_ScaleUnits = Conversions.stringFromString("mV", WhitespaceUtils.WhitespaceRule.COLLAPSE);
			m_IsValidScaleUnits = true;
			m_ScaleUnitsPerMM = 0.0F;
			m_IsValidScaleUnitsPerMM = false;
			m_ScaleMax = 0.0F;
			m_ScaleMin = 0.0F;
			m_Offset = 0.0F;
			m_IsValidOffset = false;
		}

		public override object Clone()
		{
			// All nine fields are plain values or strings, so the object initializer is enough for
			// a full copy.
			Scale t = new Scale(_elementName)
			{
				m_LsbValue = this.m_LsbValue,
				m_ScaleUnits = this.m_ScaleUnits,
				m_IsValidScaleUnits = this.m_IsValidScaleUnits,
				m_ScaleUnitsPerMM = this.m_ScaleUnitsPerMM,
				m_IsValidScaleUnitsPerMM = this.m_IsValidScaleUnitsPerMM,
				m_ScaleMax = this.m_ScaleMax,
				m_ScaleMin = this.m_ScaleMin,
				m_Offset = this.m_Offset,
				m_IsValidOffset = this.m_IsValidOffset
			};

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		/// <summary>
		/// This attribute declaration names no IsValid property, which matches the missing flag for
		/// LsbValue.
		/// </summary>
		[AttributeInfoPrimitive("lsbValue", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.FLOAT_TYPE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public float LsbValue
        {
            get { return m_LsbValue; }
            set
            {
                // Restriction index 0 is checked before the value is stored; float properties have
                // no whitespace step.
                CheckAttributeRestriction(0, value);
                m_LsbValue = value;
            }
        }


		/// <summary>
		/// Its attribute declaration also carries "mV" as the attribute's default.
		/// </summary>
		[AttributeInfoPrimitive("scaleUnits", "", "IsValidScaleUnits", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "mV", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string ScaleUnits
        {
			get
			{
				if (m_IsValidScaleUnits == false)
				{
					throw new LtInvalidStateException("The Property scaleUnits is not valid. Set scaleUnitsValid = true");
				}
				return m_ScaleUnits;
			}
            set
            {
                // Restriction index 1 is checked on the raw string, and WhitespaceUtils.Preserve
                // runs afterwards.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidScaleUnits = true;
                m_ScaleUnits = value;
            }
        }


        public bool IsValidScaleUnits
        {
			get
			{
				return m_IsValidScaleUnits;
			}

            set
            {
                if (value != m_IsValidScaleUnits)
                {
                    // The reset restores "mV" rather than "". Clearing the flag leaves "mV" stored
                    // but unreadable; raising it again exposes "mV".
                    ScaleUnits = Conversions.stringFromString("mV", WhitespaceUtils.WhitespaceRule.COLLAPSE);  
                    m_IsValidScaleUnits = value;
                }
            }
        }

		[AttributeInfoPrimitive("scaleUnitsPerMM", "", "IsValidScaleUnitsPerMM", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.FLOAT_TYPE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public float ScaleUnitsPerMM
        {
			get
			{
				if (m_IsValidScaleUnitsPerMM == false)
				{
					throw new LtInvalidStateException("The Property scaleUnitsPerMM is not valid. Set scaleUnitsPerMMValid = true");
				}
				return m_ScaleUnitsPerMM;
			}
            set
            {
                // Restriction index 2; a successful set marks scaleUnitsPerMM present.
                CheckAttributeRestriction(2, value);
                m_IsValidScaleUnitsPerMM = true;
                m_ScaleUnitsPerMM = value;
            }
        }


        public bool IsValidScaleUnitsPerMM
        {
			get
			{
				return m_IsValidScaleUnitsPerMM;
			}

            set
            {
                if (value != m_IsValidScaleUnitsPerMM)
                {
                    // Any change of the flag resets the value to 0.0F through the setter, so it
                    // never keeps an earlier number.
                    ScaleUnitsPerMM = 0.0F;  
                    m_IsValidScaleUnitsPerMM = value;
                }
            }
        }

		[AttributeInfoPrimitive("scaleMax", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.FLOAT_TYPE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public float ScaleMax
        {
            get { return m_ScaleMax; }
            set
            {
                // Restriction index 3; with no flag, 0.0F can't be told apart from an unset value.
                CheckAttributeRestriction(3, value);
                m_ScaleMax = value;
            }
        }


		[AttributeInfoPrimitive("scaleMin", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.FLOAT_TYPE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public float ScaleMin
        {
            get { return m_ScaleMin; }
            set
            {
                // Restriction index 4; it is set independently of ScaleMax.
                CheckAttributeRestriction(4, value);
                m_ScaleMin = value;
            }
        }


		[AttributeInfoPrimitive("offset", "", "IsValidOffset", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.FLOAT_TYPE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public float Offset
        {
			get
			{
				if (m_IsValidOffset == false)
				{
					throw new LtInvalidStateException("The Property offset is not valid. Set offsetValid = true");
				}
				return m_Offset;
			}
            set
            {
                // Restriction index 5, the last attribute in this class.
                CheckAttributeRestriction(5, value);
                m_IsValidOffset = true;
                m_Offset = value;
            }
        }


        public bool IsValidOffset
        {
			get
			{
				return m_IsValidOffset;
			}

            set
            {
                if (value != m_IsValidOffset)
                {
                    // Same pattern: Offset becomes 0.0F, and then the flag takes the requested
                    // value.
                    Offset = 0.0F;  
                    m_IsValidOffset = value;
                }
            }
        }


        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion

	#region Class TranslatableStringType

	/// <summary>
	/// Holds a "Lang" attribute and an unflagged string in PrimitiveValue; Lang has no flag, so it
	/// always reads as a string and defaults to "".
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLASS, "TranslatableStringType", "", true, false, Conversions.ConversionType.STRING_TYPE, null, false)]
	public class TranslatableStringType : XmlCommonBase
	{
		#region Data members

		protected string m_Lang; 
		protected string _primitiveValue; 
		#endregion

		#region Constructors

		public TranslatableStringType():base()
		{
			_elementName = "TranslatableStringType";
			Init();
		}

		public TranslatableStringType(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			m_Lang = "";
			_primitiveValue = "";
		}

		public override object Clone()
		{
			// Only two strings need copying, so a copy is independent of its source.
			TranslatableStringType t = new TranslatableStringType(_elementName)
			{
				m_Lang = this.m_Lang,
				_primitiveValue = this._primitiveValue
			};

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		[AttributeInfoPrimitive("Lang", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Lang
        {
            get { return m_Lang; }
            set
            {
                // Here WhitespaceUtils.Preserve runs before CheckAttributeRestriction, the reverse
                // of the flagged string setters, so the check sees the processed string.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Lang = value;
            }
        }


        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            set { _primitiveValue = WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion

	#region Class UseAbsoluteDepth

	/// <summary>
	/// Same members and flag rules as PreVentilationsMin; only the default element name differs.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLASS, "UseAbsoluteDepth", "", true, false, Conversions.ConversionType.STRING_TYPE, null, false)]
	public class UseAbsoluteDepth : XmlCommonBase
	{
		#region Data members

		protected bool m_IsValidValue; 
		protected string m_Value; 
		protected Enumerations.TYPEUnit m_Unit; 
		protected bool m_IsValidUnit; 
		protected string _primitiveValue; 
		#endregion

		#region Constructors

		public UseAbsoluteDepth():base()
		{
			_elementName = "UseAbsoluteDepth";
			Init();
		}

		public UseAbsoluteDepth(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}

		public override object Clone()
		{
			UseAbsoluteDepth t = new UseAbsoluteDepth(_elementName)
			{
				m_Value = this.m_Value,
				m_IsValidValue = this.m_IsValidValue,
				m_Unit = this.m_Unit,
				m_IsValidUnit = this.m_IsValidUnit,
				_primitiveValue = this._primitiveValue
			};

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		[AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
			get
			{
				if (m_IsValidValue == false)
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
            set
            {
                // The check runs before whitespace handling, as in the other flagged string
                // setters.
                CheckAttributeRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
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
                if (value != m_IsValidValue)
                {
                    // The reset through the setter also runs CheckAttributeRestriction on "".
                    Value = "";  
                    m_IsValidValue = value;
                }
            }
        }

		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
			get
			{
				if (m_IsValidUnit == false)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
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
                if (value != m_IsValidUnit)
                {
                    Unit = Enumerations.TYPEUnit.None;  
                    m_IsValidUnit = value;
                }
            }
        }


        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            set { _primitiveValue = WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion

	#region Class UserDefinedVariablesType

	/// <summary>
	/// Holds a "Reporter" attribute and a sequence of "UDV" child elements; it has no
	/// PrimitiveValue and uses UNKNOWN_TYPE in its declaration.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLASS, "UserDefinedVariablesType", "", true, false, Conversions.ConversionType.UNKNOWN_TYPE, null, false)]
	public class UserDefinedVariablesType : XmlCommonBase
	{
		#region Data members

		protected string m_Reporter; 
		/// <summary>
		/// Created in Init and exposed only through a getter, so callers change its contents rather
		/// than replace it.
		/// </summary>
		protected XmlObjectCollection<UserDefinedVariableType> m_UDVCol; 
		#endregion

		#region Constructors

		public UserDefinedVariablesType():base()
		{
			_elementName = "UserDefinedVariablesType";
			Init();
		}

		public UserDefinedVariablesType(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			m_Reporter = "";
			// Each construction builds a fresh, empty collection named "UDV", which Clone then
			// fills; the other arguments are passed as they stand.
			m_UDVCol = new XmlObjectCollection<UserDefinedVariableType>("UDV", "", 1, -1, false);
		}

		public override object Clone()
		{
			// Clone skips the object-initializer form used elsewhere because the collection has to
			// be filled item by item after construction.
			UserDefinedVariablesType t = new UserDefinedVariablesType(_elementName);
			t.m_Reporter = this.m_Reporter;
			foreach(UserDefinedVariableType item in m_UDVCol)
			{
				// Each item is cloned, and the object returned by Clone is cast back. Editing an
				// item in the copy leaves the source's item unchanged.
				t.m_UDVCol.Add((UserDefinedVariableType)item.Clone());
			}

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		[AttributeInfoPrimitive("Reporter", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Reporter
        {
            get { return m_Reporter; }
            set
            {
                // Reporter is trimmed by WhitespaceUtils.Preserve before the index-0 check, like
                // Lang.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Reporter = value;
            }
        }


		/// <summary>
		/// Binds the collection to "UDV" child elements of class type; it has no setter.
		/// </summary>
		[ElementInfoSeqClsCol("UDV", "", XmlObjectBase.XmlElementType.CLASS)]
        public XmlObjectCollection<UserDefinedVariableType> UDVCol
        {
            get { return m_UDVCol; }
        }


        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion

	#region Class UserDefinedVariableType

	/// <summary>
	/// A single user-defined variable, also exposed through IGradeableLogItemType. It has two
	/// optional grades, one int and one string, plus Id and Value, which are always present.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLASS, "UserDefinedVariableType", "", true, true, Conversions.ConversionType.UNKNOWN_TYPE, null, false)]
	public class UserDefinedVariableType : XmlCommonBase, IGradeableLogItemType
	{
		#region Data members

		protected bool m_IsValidNumericGrade; 
		protected int m_NumericGrade; 
		protected bool m_IsValidStringGrade; 
		protected string m_StringGrade; 
		protected string m_Id; 
		protected string m_Value; 
		#endregion

		#region Constructors

		public UserDefinedVariableType():base()
		{
			_elementName = "UserDefinedVariableType";
			Init();
		}

		public UserDefinedVariableType(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		#endregion
		
		#region Methods
		protected override void Init()
		{
			Registration.iRegistrationIndicator = (int) 0;
			// Both grades start absent and throw on read until set; Id and Value read as "" until
			// assigned.
			m_NumericGrade = 0;
			m_IsValidNumericGrade = false;
			m_StringGrade = "";
			m_IsValidStringGrade = false;
			m_Id = "";
			m_Value = "";
		}

		public override object Clone()
		{
			// Copies both grade flags along with their values, so absent grades stay absent in the
			// copy.
			UserDefinedVariableType t = new UserDefinedVariableType(_elementName)
			{
				m_NumericGrade = this.m_NumericGrade,
				m_IsValidNumericGrade = this.m_IsValidNumericGrade,
				m_StringGrade = this.m_StringGrade,
				m_IsValidStringGrade = this.m_IsValidStringGrade,
				m_Id = this.m_Id,
				m_Value = this.m_Value
			};

			return t;
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}

		#endregion

		#region Properties

		[AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.INT32_TYPE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int NumericGrade
        {
			get
			{
				if (m_IsValidNumericGrade == false)
				{
					throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
				}
				return m_NumericGrade;
			}
            set
            {
                // Restriction index 0 runs on the int before the flag is raised; if the check
                // throws, the old state is kept.
                CheckAttributeRestriction(0, value);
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
                if (value != m_IsValidNumericGrade)
                {
                    // The reset assigns 0 through the setter, so turning the flag on without
                    // setting a grade exposes 0.
                    NumericGrade = 0;  
                    m_IsValidNumericGrade = value;
                }
            }
        }

		[AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string StringGrade
        {
			get
			{
				if (m_IsValidStringGrade == false)
				{
					throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				}
				return m_StringGrade;
			}
            set
            {
                // Restriction index 1 is checked before WhitespaceUtils.Preserve, unlike Id and
                // Value below.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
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
                if (value != m_IsValidStringGrade)
                {
                    // Clearing the flag leaves "" stored; turning it back on exposes "" until a
                    // grade is assigned.
                    StringGrade = "";  
                    m_IsValidStringGrade = value;
                }
            }
        }

		[AttributeInfoPrimitive("Id", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id
        {
            get { return m_Id; }
            set
            {
                // Preserve runs first, then restriction index 2. Nothing in this class compares Id
                // with other items in a collection.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(2, value);
                m_Id = value;
            }
        }


		[AttributeInfoPrimitive("Value", "", LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.STRING_TYPE, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
            get { return m_Value; }
            set
            {
                // Restriction index 3 is checked on the processed string; Value has no flag, so it
                // always reads as a string.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(3, value);
                m_Value = value;
            }
        }


        public override string Namespace
        {
            get { return ""; }
        }

        #endregion

        #region IXmlObjectMethods

        /// <summary>
        /// Returns the object itself, as in every class here.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
	}

	#endregion
}
