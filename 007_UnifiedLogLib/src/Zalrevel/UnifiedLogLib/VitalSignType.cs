using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Optional element with no text content of its own; its data lives in attributes and VT
	/// children.
	/// </summary>
	[XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.eDefault, global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.eOptional, "VitalSignType", "", true, false, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eNone, null, false)]
	public class VitalSignType : 
		XmlCommonBase
	{
		protected string m_Id;
		protected string m_Color_HTML;
		protected global::Zalrevel.UnifiedLogLib.Enumerations.UnitEnum m_UnitShown;
		protected bool m_IsValidUnitShown;
		protected XmlObjectCollection<global::Zalrevel.UnifiedLogLib.ValueTimeType> m_VTCol;

		/// <summary>
		/// Initialisation/Clean-up functions
		/// </summary>
		/// <summary>
		/// Constructs a new instance of the VitalSignType Class
		/// </summary>
		public VitalSignType()
		{
			_elementName = "VitalSignType";
			Init();
		}

		/// <summary>
		/// Constructs a new instance of the VitalSignType Class using the supplied element name
		/// </summary>
		public VitalSignType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Initialise fields
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Id = "";
			m_Color_HTML = "";
			m_UnitShown = global::Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.ISO;
			// UnitShown starts valid at ISO, matching the attribute's declared default, so reading
			// it never throws on a new instance.
			m_IsValidUnitShown = true;
			// Bounds 0 and -1 are passed for the VT children; the collection is created here and
			// never replaced.
			m_VTCol = new XmlObjectCollection<global::Zalrevel.UnifiedLogLib.ValueTimeType>("VT", "", 0, -1, false);
		}

		/// <summary>
		/// Copys all fields from an existing class instance
		/// </summary>
		public override object Clone()
		{
			VitalSignType NewXmlObject = new VitalSignType(_elementName);
			NewXmlObject.m_Id = m_Id;
			NewXmlObject.m_Color_HTML = m_Color_HTML;
			NewXmlObject.m_UnitShown = m_UnitShown;
			NewXmlObject.m_IsValidUnitShown = m_IsValidUnitShown;

			// Each VT entry is cloned, so editing the copy's children leaves the source intact.
			foreach(global::Zalrevel.UnifiedLogLib.ValueTimeType TmpVal in m_VTCol)
			{
				NewXmlObject.m_VTCol.Add((global::Zalrevel.UnifiedLogLib.ValueTimeType)TmpVal.Clone());
			}

			return NewXmlObject;
		}

		/// <summary>
		/// XML Schema Namespace
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Attribute accessor properties.
		/// </summary>
		/// <summary>
		/// The Id property gets/sets the value of the Id attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Id", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eString, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.ePreserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Id
		{
			get
			{
				return m_Id;
			}
			
			set
			{
				// Id and Color_HTML have no validity flag; their unset state is the empty string
				// from Init. Whitespace is handled here before the restriction check, the reverse
				// order of Value in the ventilation classes.
				value = global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);

				m_Id = value;
			}
		}
		/// <summary>
		/// The Color_HTML property gets/sets the value of the Color_HTML attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Color_HTML", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eString, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.ePreserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Color_HTML
		{
			get
			{
				return m_Color_HTML;
			}
			
			set
			{
				value = global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				// Restriction index 1 refers to Color_HTML, the second attribute.
				CheckAttributeRestriction(1, value);

				m_Color_HTML = value;
			}
		}
		/// <summary>
		/// The UnitShown property gets/sets the value of the UnitShown attribute.
		/// </summary>
		[AttributeInfoEnumAttribute("UnitShown", "", "IsValidUnitShown", typeof(global::Zalrevel.UnifiedLogLib.Enumerations), "UnitEnumFromString", "UnitEnumToString", "ISO")]
		public global::Zalrevel.UnifiedLogLib.Enumerations.UnitEnum UnitShown
		{
			get
			{
				if (!m_IsValidUnitShown)
				{
					throw new LtInvalidStateException("The Property UnitShown is not valid. Set UnitShownValid = true");
				}
				return m_UnitShown;
			}
			
			set
			{
				m_UnitShown = value;
				m_IsValidUnitShown = true;
			}
		}

		/// <summary>
		/// The IsValidUnitShown property gets/sets the validity of the UnitShown attribute property.
		/// </summary>
		public bool IsValidUnitShown
		{
			get
			{
				return m_IsValidUnitShown;
			}
			set
			{
				if(value != m_IsValidUnitShown)
				{
					// Toggling resets UnitShown to ISO before storing the flag, so re-enabling
					// gives the default, not the last unit.
					UnitShown = global::Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.ISO;
					m_IsValidUnitShown = value;
				}
			}
		}
		/// <summary>
		/// The VTCol property gets a reference to the VTCol element.
		/// </summary>
		[ElementInfoSeqClsColAttribute("VT", "", global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.eOptional)]
		public XmlObjectCollection<global::Zalrevel.UnifiedLogLib.ValueTimeType> VTCol
		{
			// Getter only: callers add and remove entries but cannot swap the collection, which
			// Clone fills in place.
			get
			{
				return m_VTCol;
			}
		}

		/// <summary>
		/// XmlObject interface Implementation
		/// </summary>

		/// <summary>
		/// The Namespace property returns the namespace of the element described by this instance of the VitalSignType class.
		/// </summary>
		/// <seealso cref="LiquidTechnologies.Runtime.Net40.XmlObjectInterface"/>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// The GetBase method returns a reference to this XmlObject base interface.
		/// </summary>
		/// <seealso cref="LiquidTechnologies.Runtime.Net40.XmlObjectInterface"/>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
