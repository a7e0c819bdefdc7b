using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Container element with no text content: its data is the attributes plus the VitalSign
	/// children.
	/// </summary>
	[XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.eDefault, global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.eOptional, "VitalSigns", "", true, false, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eNone, null, false)]
	public class VitalSigns : 
		XmlCommonBase
	{
		protected bool m_IsValidVersion;
		protected uint m_Version;
		protected string m_GeneratedBy;
		protected XmlDateTime m_SessionDateTime_UTC;
		protected bool m_IsValidWeightUnitIsKg;
		protected bool m_WeightUnitIsKg;
		protected XmlObjectCollection<global::Zalrevel.UnifiedLogLib.VitalSignType> m_VitalSignCol;

		/// <summary>
		/// Initialisation/Clean-up functions
		/// </summary>
		/// <summary>
		/// Constructs a new instance of the VitalSigns Class
		/// </summary>
		public VitalSigns()
		{
			_elementName = "VitalSigns";
			Init();
		}

		/// <summary>
		/// Constructs a new instance of the VitalSigns Class using the supplied element name
		/// </summary>
		public VitalSigns(string elementName)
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
			// Version defaults to 1 and starts valid, matching the "1" declared on the attribute,
			// so reading it never throws on a new instance.
			m_Version = global::LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("1", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse);;
			m_IsValidVersion = true;
			m_GeneratedBy = "";
			// Created as date and time; the setter reuses the stored type rather than the
			// caller's.
			m_SessionDateTime_UTC = new XmlDateTime(global::LiquidTechnologies.Runtime.Net40.XmlDateTime.DateType.eDateAndTime);
			// WeightUnitIsKg defaults to true and starts valid, like Version.
			m_WeightUnitIsKg = global::LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("true", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse);;
			m_IsValidWeightUnitIsKg = true;
			m_VitalSignCol = new XmlObjectCollection<global::Zalrevel.UnifiedLogLib.VitalSignType>("VitalSign", "", 0, -1, false);
		}

		/// <summary>
		/// Copys all fields from an existing class instance
		/// </summary>
		public override object Clone()
		{
			VitalSigns NewXmlObject = new VitalSigns(_elementName);
			NewXmlObject.m_Version = m_Version;
			NewXmlObject.m_IsValidVersion = m_IsValidVersion;
			NewXmlObject.m_GeneratedBy = m_GeneratedBy;
			// XmlDateTime is updated in place by the setter, so the copy needs its own instance.
			NewXmlObject.m_SessionDateTime_UTC = (XmlDateTime)m_SessionDateTime_UTC.Clone();
			NewXmlObject.m_WeightUnitIsKg = m_WeightUnitIsKg;
			NewXmlObject.m_IsValidWeightUnitIsKg = m_IsValidWeightUnitIsKg;

			// Deep copy: each VitalSign clones its own VT entries in turn.
			foreach(global::Zalrevel.UnifiedLogLib.VitalSignType TmpVal in m_VitalSignCol)
			{
				NewXmlObject.m_VitalSignCol.Add((global::Zalrevel.UnifiedLogLib.VitalSignType)TmpVal.Clone());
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
		/// The Version property gets/sets the value of the Version attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Version", "", "IsValidVersion", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eui4, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Version
		{
			get
			{
				if (!m_IsValidVersion)
				{
					throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
				}
				return m_Version;
			}
			
			set
			{
				// Restriction indices follow attribute order: 0 Version, 1 GeneratedBy, 2
				// SessionDateTime_UTC, 3 WeightUnitIsKg.
				CheckAttributeRestriction(0, value);

				m_IsValidVersion = true;
				m_Version = value;
			}
		}

		/// <summary>
		/// The IsValidVersion property gets/sets the validity of the Version attribute property.
		/// </summary>
		public bool IsValidVersion
		{
			get
			{
				return m_IsValidVersion;
			}
			set
			{
				if(value != m_IsValidVersion)
				{
					// A real flag change resets Version to 1 first, so re-enabling gives the
					// default, not the last version.
					Version = global::LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("1", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse);;
					m_IsValidVersion = value;
				}
			}
		}
		/// <summary>
		/// The GeneratedBy property gets/sets the value of the GeneratedBy attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("GeneratedBy", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eString, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.ePreserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string GeneratedBy
		{
			get
			{
				return m_GeneratedBy;
			}
			
			set
			{
				// GeneratedBy has no validity flag; the empty string from Init is its unset state.
				value = global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1, value);

				m_GeneratedBy = value;
			}
		}
		/// <summary>
		/// The SessionDateTime_UTC property gets/sets the value of the SessionDateTime_UTC attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("SessionDateTime_UTC", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.exs_dateTime, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public XmlDateTime SessionDateTime_UTC
		{
			get
			{
				// Returns the stored object itself; changes made through it alter this instance.
				return m_SessionDateTime_UTC;
			}
			
			set
			{
				CheckAttributeRestriction(2, value);
				// The value is applied to the existing object, which is never replaced; the
				// caller's instance is not stored and the date type stays as created.
				m_SessionDateTime_UTC.SetDateTime(value, m_SessionDateTime_UTC.Type);
			}
		}
		/// <summary>
		/// The WeightUnitIsKg property gets/sets the value of the WeightUnitIsKg attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("WeightUnitIsKg", "", "IsValidWeightUnitIsKg", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eboolean, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool WeightUnitIsKg
		{
			get
			{
				if (!m_IsValidWeightUnitIsKg)
				{
					throw new LtInvalidStateException("The Property WeightUnitIsKg is not valid. Set WeightUnitIsKgValid = true");
				}
				return m_WeightUnitIsKg;
			}
			
			set
			{
				CheckAttributeRestriction(3, value);

				m_IsValidWeightUnitIsKg = true;
				m_WeightUnitIsKg = value;
			}
		}

		/// <summary>
		/// The IsValidWeightUnitIsKg property gets/sets the validity of the WeightUnitIsKg attribute property.
		/// </summary>
		public bool IsValidWeightUnitIsKg
		{
			get
			{
				return m_IsValidWeightUnitIsKg;
			}
			set
			{
				if(value != m_IsValidWeightUnitIsKg)
				{
					// Reset to true before the flag is stored; disabling leaves true behind the
					// invalid flag.
					WeightUnitIsKg = global::LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("true", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.eCollapse);;
					m_IsValidWeightUnitIsKg = value;
				}
			}
		}
		/// <summary>
		/// The VitalSignCol property gets a reference to the VitalSignCol element.
		/// </summary>
		[ElementInfoSeqClsColAttribute("VitalSign", "", global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.eOptional)]
		public XmlObjectCollection<global::Zalrevel.UnifiedLogLib.VitalSignType> VitalSignCol
		{
			get
			{
				// VitalSign entries live here; Clone fills the new instance's collection rather
				// than replacing it.
				return m_VitalSignCol;
			}
		}

		/// <summary>
		/// XmlObject interface Implementation
		/// </summary>

		/// <summary>
		/// The Namespace property returns the namespace of the element described by this instance of the VitalSigns class.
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
