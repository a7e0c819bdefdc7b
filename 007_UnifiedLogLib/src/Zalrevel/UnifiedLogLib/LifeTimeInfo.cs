/*
 * Holds two optional unsigned counters, Compressions and Ventilations, each declared with a UInt32
 * conversion and the collapse whitespace rule. As in the other element classes, each counter pairs
 * a value with a validity flag. Reading a counter while its flag is false throws
 * LtInvalidStateException, and assigning it raises the flag. Init zeroes both counters and clears
 * both flags.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Helpers = LiquidTechnologies.Runtime.Net40.Helpers;
using StrCollRes = LiquidTechnologies.Runtime.Net40.StrCollRes;

namespace Zalrevel.UnifiedLogLib
{
	#region LifeTimeInfo
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Class,"LifeTimeInfo","",true,false,Conversions.ConversionType.Utf8,null,false)]
	public class LifeTimeInfo : XmlCommonBase 
	{
	
	
		// local variable declarations 
		protected bool m_IsValidCompressions;
		/// <summary>
		/// uint fields hold 0 to 4294967295; negative counts cannot be stored.
		/// </summary>
		protected uint m_Compressions;
		protected bool m_IsValidVentilations;
		protected uint m_Ventilations;


		public LifeTimeInfo() 
		{ 
			_elementName = "LifeTimeInfo";
			Init();
		}
	
		public LifeTimeInfo(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Compressions = 0;
			m_IsValidCompressions=false;
			m_Ventilations = 0;
			m_IsValidVentilations=false;

		}


		/// <summary>
		/// Value-type fields only, so the copy is fully independent of the source.
		/// </summary>
		public override object Clone()
		{
			LifeTimeInfo other = new LifeTimeInfo(_elementName);

			other.m_Compressions = m_Compressions;
			other.m_IsValidCompressions = m_IsValidCompressions;
			other.m_Ventilations = m_Ventilations;
			other.m_IsValidVentilations = m_IsValidVentilations;


		
	

			return other;
		}
	
		protected override string TargetNamespace { get { return "";} }

		#region Property Compressions
		
        [ElementInfoSeqPrimOpt("Compressions","","IsValidCompressions",null,Conversions.ConversionType.UInt32,null,WhitespaceUtils.WhitespaceRule.COLLAPSE,"","-1","-1","","","","","-1","-1","-1")]
		public uint Compressions
		{
			get
			{
				if (m_IsValidCompressions == false)
					throw new LtInvalidStateException("The Property Compressions is not valid. Set CompressionsValid = true");
				else
					return m_Compressions;
			}
			set
			{
				// No whitespace call is needed here, since the value is already a number rather
				// than text.
				CheckElementRestriction(0,value);
				m_IsValidCompressions=true;
				m_Compressions = value;
			}	
		}

		public bool IsValidCompressions
		{
			get { return m_IsValidCompressions; }
			set
			{
				// A change of flag first sets Compressions to 0, marking it valid, and then
				// applies the requested flag; turning it on therefore yields a valid count of 0.
				if (value != m_IsValidCompressions)
				{
					Compressions = 0;
					m_IsValidCompressions = value;
				}
			}
		}

		#endregion  // end of Compressions element

		#region Property Ventilations
		
        [ElementInfoSeqPrimOpt("Ventilations","","IsValidVentilations",null,Conversions.ConversionType.UInt32,null,WhitespaceUtils.WhitespaceRule.COLLAPSE,"","-1","-1","","","","","-1","-1","-1")]
		public uint Ventilations
		{
			get
			{
				if (m_IsValidVentilations == false)
					throw new LtInvalidStateException("The Property Ventilations is not valid. Set VentilationsValid = true");
				else
					return m_Ventilations;
			}
			set
			{
				// Restriction index 1 follows Compressions' 0.
				CheckElementRestriction(1,value);
				m_IsValidVentilations=true;
				m_Ventilations = value;
			}	
		}

		public bool IsValidVentilations
		{
			get { return m_IsValidVentilations; }
			set
			{
				if (value != m_IsValidVentilations)
				{
					// Resetting to 0 in either toggle direction means a cleared count never
					// returns its old value when re-enabled.
					Ventilations = 0;
					m_IsValidVentilations = value;
				}
			}
		}

		#endregion  // end of Ventilations element


		#region Namespace

		public override string Namespace { get { return "";}}

		#endregion  // end of namespace

		public override XmlObjectBase GetBase()
		{
			return this;
		}		
	}
	#endregion

}
