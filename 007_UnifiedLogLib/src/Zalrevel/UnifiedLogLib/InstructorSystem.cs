/*
 * Describes an instructor's system through five optional string elements: HostName, Manufacturer,
 * Model, SerialNumber and UUID. Each is stored beside its own validity flag, and the getter throws
 * LtInvalidStateException while that flag is false. The setter runs the element restriction check
 * for its index (0 to 4 in declaration order), applies the preserve whitespace rule and raises the
 * flag. Init, called by both constructors, leaves all five empty and flagged absent.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Helpers = LiquidTechnologies.Runtime.Net40.Helpers;
using StrCollRes = LiquidTechnologies.Runtime.Net40.StrCollRes;

namespace Zalrevel.UnifiedLogLib
{
	#region InstructorSystem
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Class,"InstructorSystem","",true,false,Conversions.ConversionType.Utf8,null,false)]
	public class InstructorSystem : XmlCommonBase 
	{
	
	
		// local variable declarations 
		protected bool m_IsValidHostName;
		protected string m_HostName;
		protected bool m_IsValidManufacturer;
		protected string m_Manufacturer;
		protected bool m_IsValidModel;
		protected string m_Model;
		protected bool m_IsValidSerialNumber;
		protected string m_SerialNumber;
		protected bool m_IsValidUUID;
		protected string m_UUID;


		public InstructorSystem() 
		{ 
			_elementName = "InstructorSystem";
			Init();
		}
	
		public InstructorSystem(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_HostName="";
			m_IsValidHostName=false;
			m_Manufacturer="";
			m_IsValidManufacturer=false;
			m_Model="";
			m_IsValidModel=false;
			m_SerialNumber="";
			m_IsValidSerialNumber=false;
			m_UUID="";
			m_IsValidUUID=false;

		}


		/// <summary>
		/// Copies all ten fields into a new instance with the same element name. The strings are
		/// immutable, so later changes to either object cannot show in the other.
		/// </summary>
		public override object Clone()
		{
			InstructorSystem other = new InstructorSystem(_elementName);

			other.m_HostName = m_HostName;
			other.m_IsValidHostName = m_IsValidHostName;
			other.m_Manufacturer = m_Manufacturer;
			other.m_IsValidManufacturer = m_IsValidManufacturer;
			other.m_Model = m_Model;
			other.m_IsValidModel = m_IsValidModel;
			other.m_SerialNumber = m_SerialNumber;
			other.m_IsValidSerialNumber = m_IsValidSerialNumber;
			other.m_UUID = m_UUID;
			other.m_IsValidUUID = m_IsValidUUID;


		
	

			return other;
		}
	
		protected override string TargetNamespace { get { return "";} }

		#region Property HostName
		
        [ElementInfoSeqPrimOpt("HostName","","IsValidHostName",null,Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,"","-1","-1","","","","","-1","-1","-1")]
		public string  HostName
		{
			get
			{
				// An element never set reads as an error, not as "", so callers should test
				// IsValidHostName first.
				if (m_IsValidHostName == false)
					throw new LtInvalidStateException("The Property HostName is not valid. Set HostNameValid = true");
				else
					return m_HostName;
			}
			set
			{
				// The check receives the raw string; the preserved value is what gets stored.
				CheckElementRestriction(0,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidHostName=true;
				m_HostName = value;
			}	
		}

		public bool IsValidHostName
		{
			get { return m_IsValidHostName; }
			set
			{
				// Example: with the flag false, setting it true stores "" through HostName and
				// leaves the element valid and empty. Setting it back to false stores "" again and
				// clears the flag. Setting the flag to its current value changes nothing.
				if (value != m_IsValidHostName)
				{
					HostName = "";
					m_IsValidHostName = value;
				}
			}
		}

		#endregion  // end of HostName element

		#region Property Manufacturer
		
        [ElementInfoSeqPrimOpt("Manufacturer","","IsValidManufacturer",null,Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,"","-1","-1","","","","","-1","-1","-1")]
		public string  Manufacturer
		{
			get
			{
				if (m_IsValidManufacturer == false)
					throw new LtInvalidStateException("The Property Manufacturer is not valid. Set ManufacturerValid = true");
				else
					return m_Manufacturer;
			}
			set
			{
				// Index 1 ties this element to its own restriction entry.
				CheckElementRestriction(1,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidManufacturer=true;
				m_Manufacturer = value;
			}	
		}

		public bool IsValidManufacturer
		{
			get { return m_IsValidManufacturer; }
			set
			{
				if (value != m_IsValidManufacturer)
				{
					// The toggle resets the text to "" before applying the new flag, so stale text
					// never survives a clear.
					Manufacturer = "";
					m_IsValidManufacturer = value;
				}
			}
		}

		#endregion  // end of Manufacturer element

		#region Property Model
		
        [ElementInfoSeqPrimOpt("Model","","IsValidModel",null,Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,"","-1","-1","","","","","-1","-1","-1")]
		public string  Model
		{
			get
			{
				// Model is optional; reading it while unset throws rather than returning "".
				if (m_IsValidModel == false)
					throw new LtInvalidStateException("The Property Model is not valid. Set ModelValid = true");
				else
					return m_Model;
			}
			set
			{
				// Index 2 matches Model's position as the third element.
				CheckElementRestriction(2,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidModel=true;
				m_Model = value;
			}	
		}

		public bool IsValidModel
		{
			get { return m_IsValidModel; }
			set
			{
				if (value != m_IsValidModel)
				{
					Model = "";
					m_IsValidModel = value;
				}
			}
		}

		#endregion  // end of Model element

		#region Property SerialNumber
		
        [ElementInfoSeqPrimOpt("SerialNumber","","IsValidSerialNumber",null,Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,"","-1","-1","","","","","-1","-1","-1")]
		public string  SerialNumber
		{
			get
			{
				if (m_IsValidSerialNumber == false)
					throw new LtInvalidStateException("The Property SerialNumber is not valid. Set SerialNumberValid = true");
				else
					return m_SerialNumber;
			}
			set
			{
				CheckElementRestriction(3,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidSerialNumber=true;
				m_SerialNumber = value;
			}	
		}

		public bool IsValidSerialNumber
		{
			get { return m_IsValidSerialNumber; }
			set
			{
				if (value != m_IsValidSerialNumber)
				{
					// Clearing and re-setting the flag gives an empty, valid serial number, not
					// the previous one.
					SerialNumber = "";
					m_IsValidSerialNumber = value;
				}
			}
		}

		#endregion  // end of SerialNumber element

		#region Property UUID
		
        [ElementInfoSeqPrimOpt("UUID","","IsValidUUID",null,Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,"","-1","-1","","","","","-1","-1","-1")]
		public string  UUID
		{
			get
			{
				if (m_IsValidUUID == false)
					throw new LtInvalidStateException("The Property UUID is not valid. Set UUIDValid = true");
				else
					return m_UUID;
			}
			set
			{
				// Index 4 is the last of the five element checks.
				CheckElementRestriction(4,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidUUID=true;
				m_UUID = value;
			}	
		}

		public bool IsValidUUID
		{
			get { return m_IsValidUUID; }
			set
			{
				if (value != m_IsValidUUID)
				{
					// Because the reset goes through the UUID setter, it also runs that setter's
					// restriction check on the empty string.
					UUID = "";
					m_IsValidUUID = value;
				}
			}
		}

		#endregion  // end of UUID element


		#region Namespace

		/// <summary>
		/// Elements of this type carry no namespace.
		/// </summary>
		public override string Namespace { get { return "";}}

		#endregion  // end of namespace

		/// <summary>
		/// Returns this instance, as it is itself the base object.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}		
	}
	#endregion

}
