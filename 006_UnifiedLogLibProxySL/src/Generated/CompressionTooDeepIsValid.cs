/*
 * Holds the CompressionTooDeepIsValid XML element: a string attribute "value", an enumerated
 * attribute "unit" and a PrimitiveValue string, all in no namespace. Attribute fields live beside
 * validity flags. The setters mark an attribute present, the getters refuse to read an absent one
 * by throwing LtInvalidStateException, and the IsValid setters reset the field whenever they
 * change the flag.
 */
using System;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SequenceElementGroup,
	XmlObjectBase.XmlElementType.ClassElementType,
	"CompressionTooDeepIsValid"
	,""
	, true
	, false
	, Conversions.ConversionType.ClsString
	, null
	,false)]
	public class CompressionTooDeepIsValid : XmlCommonBase
	{
		#region Attribute members
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		#endregion
		protected string _primitiveValue;

		#region Constructors
		public CompressionTooDeepIsValid()
		{
			_elementName = "CompressionTooDeepIsValid";
			Init();
		}

		public CompressionTooDeepIsValid(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None; m_IsValidUnit = false;
			_primitiveValue = "";
		}

		public override Object Clone()
		{
			CompressionTooDeepIsValid peerXmlObject = new CompressionTooDeepIsValid(this._elementName);
			peerXmlObject.m_Value = m_Value; peerXmlObject.m_IsValidValue = m_IsValidValue;
			peerXmlObject.m_Unit = m_Unit; peerXmlObject.m_IsValidUnit = m_IsValidUnit;
			peerXmlObject._primitiveValue = _primitiveValue;
			return peerXmlObject;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
		#region Properties
		[AttributeInfoPrimitive("value",
			""
			,"IsValidValue"
			,Conversions.ConversionType.ClsString
			,null
			,WhitespaceUtils.WhitespaceRule.PreserveWhitespace
			,null
			,""
			,"-1"
			,"-1"
			,""
			,""
			,""
			,""
			,"-1"
			,"-1"
			,"-1"
			)]
		public string Value
		{
			get
			{
				if (!m_IsValidValue)
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return m_Value;
			}
			set
			{
				// The restriction check for attribute index 0 runs on the raw value before
				// WhitespaceUtils.Preserve. The flag is set only after both calls return, so a
				// throwing check leaves the old value and flag untouched.
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}
		public bool IsValidValue
		{
			get { return m_IsValidValue; }
			set
			{
				if (value != m_IsValidValue)
				{
					Value = "";
					m_IsValidValue = value;
				}
			}
		}
		[AttributeInfoEnum("unit",
			""
			, "IsValidUnit"
			, typeof (Enumerations)
			, "TYPEUnitFromString"
			, "TYPEUnitToString"
			,null
			)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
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
			get { return m_IsValidUnit; }
			set
			{
				if (value != m_IsValidUnit)
				{
					// Unit = None goes through the setter and turns the flag on, so the next line
					// must come after it to store the requested state; setting the flag to what it
					// already is skips both.
					Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}

		/// <summary>
		/// Unlike the attributes, PrimitiveValue has no validity flag: it starts as "" from Init
		/// and always reads without throwing.
		/// </summary>
		public string PrimitiveValue
		{
			get { return _primitiveValue; }
			set { _primitiveValue = WhitespaceUtils.Preserve(value); }
		}
		#endregion
		#region Methods
		public override String Namespace
		{
			get { return ""; }
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	}
}
