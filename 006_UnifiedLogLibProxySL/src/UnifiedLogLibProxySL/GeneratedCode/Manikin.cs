using System;
using LiquidTechnologies.Runtime.Silverlight50;
using ConversionType = LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils.WhitespaceRule;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// XML element holding manikin details. Each optional primitive element pairs a value field
	/// with an m_IsValid flag, and the flag decides whether the getter may be read. Init starts
	/// every flag false and every string empty. LifeTimeInfo uses null instead of a flag.
	/// </summary>
	public class Manikin : XmlCommonBase
	{
		protected string m_ManikinType;
		protected bool m_IsValidManikinName;
		protected string m_ManikinName;
		protected bool m_IsValidIsVirtual;
		protected bool m_IsVirtual;
		protected bool m_IsValidServerHostName;
		protected string m_ServerHostName;
		protected bool m_IsValidManikinVariant;
		protected string m_ManikinVariant;
		protected bool m_IsValidManikinFirmwareVersion;
		protected string m_ManikinFirmwareVersion;
		protected bool m_IsValidSerialNumber;
		protected string m_SerialNumber;
		protected bool m_IsValidCPUSerialNumber;
		protected string m_CPUSerialNumber;
		protected bool m_IsValidMacAddress;
		protected string m_MacAddress;
		protected bool m_IsValidVersionInfo;
		protected string m_VersionInfo;
		protected LifeTimeInfo m_LifeTimeInfo;

		#region constructors

		public Manikin()
		{
			// Default element name. The other constructor lets a parent store this type under a
			// different element name, and Clone passes that name on.
			_elementName = "Manikin";
			Init();
		}

		public Manikin(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		#endregion

		protected override void Init()
		{
			LiquidTechnologies.Runtime.Silverlight50.Registration.iRegistrationIndicator = 0;
			m_ManikinType = "";
			m_ManikinName = "";
			m_IsValidManikinName = false;
			m_IsVirtual = false;
			m_IsValidIsVirtual = false;
			m_ServerHostName = "";
			m_IsValidServerHostName = false;
			m_ManikinVariant = "";
			m_IsValidManikinVariant = false;
			m_ManikinFirmwareVersion = "";
			m_IsValidManikinFirmwareVersion = false;
			m_SerialNumber = "";
			m_IsValidSerialNumber = false;
			m_CPUSerialNumber = "";
			m_IsValidCPUSerialNumber = false;
			m_MacAddress = "";
			m_IsValidMacAddress = false;
			m_VersionInfo = "";
			m_IsValidVersionInfo = false;
			m_LifeTimeInfo = null;
		}

		/// <summary>
		/// Member-by-member copy. Strings are immutable, so sharing them between the copies is
		/// harmless. LifeTimeInfo is the only reference-type child and is given its own Clone()
		/// result.
		/// </summary>
		public override Object Clone()
		{
			Manikin Retval = new Manikin(this._elementName);
			Retval.m_ManikinType = this.m_ManikinType;
			Retval.m_ManikinName = this.m_ManikinName;
			Retval.m_IsValidManikinName = this.m_IsValidManikinName;
			Retval.m_IsVirtual = this.m_IsVirtual;
			Retval.m_IsValidIsVirtual = this.m_IsValidIsVirtual;
			Retval.m_ServerHostName = this.m_ServerHostName;
			Retval.m_IsValidServerHostName = this.m_IsValidServerHostName;
			Retval.m_ManikinVariant = this.m_ManikinVariant;
			Retval.m_IsValidManikinVariant = this.m_IsValidManikinVariant;
			Retval.m_ManikinFirmwareVersion = this.m_ManikinFirmwareVersion;
			Retval.m_IsValidManikinFirmwareVersion = this.m_IsValidManikinFirmwareVersion;
			Retval.m_SerialNumber = this.m_SerialNumber;
			Retval.m_IsValidSerialNumber = this.m_IsValidSerialNumber;
			Retval.m_CPUSerialNumber = this.m_CPUSerialNumber;
			Retval.m_IsValidCPUSerialNumber = this.m_IsValidCPUSerialNumber;
			Retval.m_MacAddress = this.m_MacAddress;
			Retval.m_IsValidMacAddress = this.m_IsValidMacAddress;
			Retval.m_VersionInfo = this.m_VersionInfo;
			Retval.m_IsValidVersionInfo = this.m_IsValidVersionInfo;
			// When the source has no LifeTimeInfo, the copy keeps the null set by its own Init.
			if (this.m_LifeTimeInfo != null) Retval.m_LifeTimeInfo = (LifeTimeInfo)this.m_LifeTimeInfo.Clone();
			return Retval;
		}

		protected override string TargetNamespace { get { return "";}}

		/// <summary>
		/// ManikinType has no validity flag. Its getter never throws and returns the empty string
		/// from Init until the property is set.
		/// </summary>
		[ElementInfoSeqPrimMnd("ManikinType", "", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String ManikinType
		{
			set
			{
				value = WhitespaceUtils.Preserve(value);
				// Restriction indexes follow declaration order, from 0 for ManikinType to 9 for
				// VersionInfo.
				CheckElementRestriction(0, value);
				m_ManikinType = value;
			}
			get
			{
				return m_ManikinType;
			}
		}

		[ElementInfoSeqPrimOpt("ManikinName", "", "IsValidManikinName", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String ManikinName
		{
			set
			{
				// The flag is set only after CheckElementRestriction returns. If that call throws,
				// both the old value and the old flag stay in place.
				CheckElementRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidManikinName = true;
				m_ManikinName = value;
			}
			get
			{
				// An optional element that was never set, or was cleared, throws here instead of
				// returning the stored empty string. Check IsValidManikinName first.
				if (!m_IsValidManikinName) throw new LtInvalidStateException("The Property ManikinName is not valid. Set ManikinNameValid = true"); 
				return m_ManikinName;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element ManikinName. It is used to specify/indicate whether the Property ManikinName contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidManikinName 
		{
			set
			{
				// Setting the flag to its current value does nothing, so IsValidManikinName = true
				// keeps an existing name.
				if (value != m_IsValidManikinName)
				{
					// The reset must come first because the ManikinName setter forces the flag to
					// true; the next line then stores the requested state. Example: on a fresh
					// object, IsValidManikinName = true leaves ManikinName readable as "".
					ManikinName = "";
					m_IsValidManikinName = value;
				}
			}
			get
			{
				return m_IsValidManikinName;
			}
		}

		[ElementInfoSeqPrimOpt("IsVirtual", "", "IsValidIsVirtual", null, ConversionType.Boolean, null, WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool IsVirtual
		{
			set
			{
				CheckElementRestriction(2, value);
				m_IsValidIsVirtual = true;
				m_IsVirtual = value;
			}
			get
			{
				// Same rule as the string elements: reading before a value is set or enabled
				// throws, even though m_IsVirtual already holds false.
				if (!m_IsValidIsVirtual) throw new LtInvalidStateException("The Property IsVirtual is not valid. Set IsVirtualValid = true"); 
				return m_IsVirtual;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element IsVirtual. It is used to specify/indicate whether the Property IsVirtual contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidIsVirtual 
		{
			set
			{
				if (value != m_IsValidIsVirtual)
				{
					// Toggling the flag either way leaves m_IsVirtual false. The flag is written
					// after the reset because the IsVirtual setter sets it to true.
					IsVirtual = false;
					m_IsValidIsVirtual = value;
				}
			}
			get
			{
				return m_IsValidIsVirtual;
			}
		}

		[ElementInfoSeqPrimOpt("ServerHostName", "", "IsValidServerHostName", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String ServerHostName
		{
			set
			{
				CheckElementRestriction(3, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidServerHostName = true;
				m_ServerHostName = value;
			}
			get
			{
				if (!m_IsValidServerHostName) throw new LtInvalidStateException("The Property ServerHostName is not valid. Set ServerHostNameValid = true"); 
				return m_ServerHostName;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element ServerHostName. It is used to specify/indicate whether the Property ServerHostName contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidServerHostName 
		{
			set
			{
				if (value != m_IsValidServerHostName)
				{
					// Same order as the other optional elements: reset through the setter, then
					// overwrite the flag it just set.
					ServerHostName = "";
					m_IsValidServerHostName = value;
				}
			}
			get
			{
				return m_IsValidServerHostName;
			}
		}

		[ElementInfoSeqPrimOpt("ManikinVariant", "", "IsValidManikinVariant", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String ManikinVariant
		{
			set
			{
				CheckElementRestriction(4, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidManikinVariant = true;
				m_ManikinVariant = value;
			}
			get
			{
				if (!m_IsValidManikinVariant) throw new LtInvalidStateException("The Property ManikinVariant is not valid. Set ManikinVariantValid = true"); 
				return m_ManikinVariant;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element ManikinVariant. It is used to specify/indicate whether the Property ManikinVariant contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidManikinVariant 
		{
			set
			{
				if (value != m_IsValidManikinVariant)
				{
					ManikinVariant = "";
					m_IsValidManikinVariant = value;
				}
			}
			get
			{
				return m_IsValidManikinVariant;
			}
		}

		[ElementInfoSeqPrimOpt("ManikinFirmwareVersion", "", "IsValidManikinFirmwareVersion", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String ManikinFirmwareVersion
		{
			set
			{
				CheckElementRestriction(5, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidManikinFirmwareVersion = true;
				m_ManikinFirmwareVersion = value;
			}
			get
			{
				if (!m_IsValidManikinFirmwareVersion) throw new LtInvalidStateException("The Property ManikinFirmwareVersion is not valid. Set ManikinFirmwareVersionValid = true"); 
				return m_ManikinFirmwareVersion;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element ManikinFirmwareVersion. It is used to specify/indicate whether the Property ManikinFirmwareVersion contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidManikinFirmwareVersion 
		{
			set
			{
				if (value != m_IsValidManikinFirmwareVersion)
				{
					ManikinFirmwareVersion = "";
					m_IsValidManikinFirmwareVersion = value;
				}
			}
			get
			{
				return m_IsValidManikinFirmwareVersion;
			}
		}

		[ElementInfoSeqPrimOpt("SerialNumber", "", "IsValidSerialNumber", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String SerialNumber
		{
			set
			{
				CheckElementRestriction(6, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidSerialNumber = true;
				m_SerialNumber = value;
			}
			get
			{
				if (!m_IsValidSerialNumber) throw new LtInvalidStateException("The Property SerialNumber is not valid. Set SerialNumberValid = true"); 
				return m_SerialNumber;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element SerialNumber. It is used to specify/indicate whether the Property SerialNumber contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidSerialNumber 
		{
			set
			{
				if (value != m_IsValidSerialNumber)
				{
					// Turning the flag off also blanks the stored serial number, so turning it
					// back on yields "" rather than the earlier value.
					SerialNumber = "";
					m_IsValidSerialNumber = value;
				}
			}
			get
			{
				return m_IsValidSerialNumber;
			}
		}

		[ElementInfoSeqPrimOpt("CPUSerialNumber", "", "IsValidCPUSerialNumber", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String CPUSerialNumber
		{
			set
			{
				CheckElementRestriction(7, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidCPUSerialNumber = true;
				m_CPUSerialNumber = value;
			}
			get
			{
				if (!m_IsValidCPUSerialNumber) throw new LtInvalidStateException("The Property CPUSerialNumber is not valid. Set CPUSerialNumberValid = true"); 
				return m_CPUSerialNumber;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element CPUSerialNumber. It is used to specify/indicate whether the Property CPUSerialNumber contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidCPUSerialNumber 
		{
			set
			{
				if (value != m_IsValidCPUSerialNumber)
				{
					CPUSerialNumber = "";
					m_IsValidCPUSerialNumber = value;
				}
			}
			get
			{
				return m_IsValidCPUSerialNumber;
			}
		}

		[ElementInfoSeqPrimOpt("MacAddress", "", "IsValidMacAddress", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String MacAddress
		{
			set
			{
				CheckElementRestriction(8, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMacAddress = true;
				m_MacAddress = value;
			}
			get
			{
				if (!m_IsValidMacAddress) throw new LtInvalidStateException("The Property MacAddress is not valid. Set MacAddressValid = true"); 
				return m_MacAddress;
			}
		}

		/// <summary>
		/// This property is part of the functionality provided for optional element MacAddress. It is used to specify/indicate whether the Property MacAddress contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidMacAddress 
		{
			set
			{
				if (value != m_IsValidMacAddress)
				{
					MacAddress = "";
					m_IsValidMacAddress = value;
				}
			}
			get
			{
				return m_IsValidMacAddress;
			}
		}

		[ElementInfoSeqPrimOpt("VersionInfo", "", "IsValidVersionInfo", null, ConversionType.String, null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String VersionInfo
		{
			set
			{
				CheckElementRestriction(9, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidVersionInfo = true;
				m_VersionInfo = value;
			}
			get
			{
				if (!m_IsValidVersionInfo) throw new LtInvalidStateException("The Property VersionInfo is not valid. Set VersionInfoValid = true"); 
				return m_VersionInfo;
			}
		}

		/// <summary>
		///       This property is part of the functionality provided for optional element VersionInfo. It is used to specify/indicate whether the Property VersionInfo contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidVersionInfo 
		{
			set
			{
				if (value != m_IsValidVersionInfo)
				{
					VersionInfo = "";
					m_IsValidVersionInfo = value;
				}
			}
			get
			{
				return m_IsValidVersionInfo;
			}
		}

		[ElementInfoSeqClsOpt("LifeTimeInfo", "", XmlElementType.Default, typeof(LifeTimeInfo))]
		public LifeTimeInfo LifeTimeInfo
		{
			// Null removes the optional child; this element has no separate validity flag.
			set
			{
				if (value == null)
				{
					m_LifeTimeInfo = null;
				} 
				else
				{
					// The given object is renamed in place to "LifeTimeInfo" and kept by
					// reference, not cloned. Its previous element name is lost, and later changes
					// made by the caller show up here.
					SetElementName(value, "LifeTimeInfo");
					m_LifeTimeInfo = (LifeTimeInfo)value;
				}
			}
			get
			{
				// Returns null when the child is absent, instead of throwing like the primitive
				// optional getters.
				return m_LifeTimeInfo;
			}
		}

		public override String Namespace { get { return ""; } }

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
