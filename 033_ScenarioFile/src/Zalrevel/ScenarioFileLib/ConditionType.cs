/*
 * Holds one condition of a scenario as an XML-bound object: a Transition enum and a
 * NextExecutionElementStorageId number as attributes, plus optional Description and Response child
 * elements. Both attributes follow the value-plus-validity-flag pattern, but they start valid with
 * the defaults NONE and 0, which their metadata also gives. Child setters rename a non-null object
 * to its element name, and null removes the element. Every setter raises NotifyPropertyChanged,
 * and Clone copies the values and clones each non-null child.
 */
#pragma warning disable 108
using System; 
using System.Windows; 
using System.Windows.Controls; 
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40; 
using static LiquidTechnologies.Runtime.Net40.Conversions;
using LiquidTechnologies.Runtime.Net40.ValidationRules;
using static LiquidTechnologies.Runtime.Net40.WhitespaceUtils; 


namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfoAttribute(XmlElementGroupType.None, XmlElementType.ElementOnly, "ConditionType", "http://www.zalrevel.com/Scenario", true,true, ConversionType.None, null, false)]
	public  class ConditionType: XmlCommonBase, IConditionType , LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable
	{
		protected   Enumerations.TransitionEnum m_Transition;
		protected  bool	 m_IsValidTransition;
		protected  bool	m_IsValidNextExecutionElementStorageId;
		protected  uint 	m_NextExecutionElementStorageId;
		protected  TranslatableStringType m_Description;
		protected  ResponseGroupType m_Response;

 

		public ConditionType()
		{
			_elementName = "ConditionType"; 
			Init();
		}

		public ConditionType(string elementName)
		{
			_elementName = elementName; 
			Init();
		}

	
		/// <summary>
		/// Both attributes begin valid, so their getters return NONE and 0 on a fresh object
		/// instead of throwing; both child elements begin absent.
		/// </summary>
		protected override void Init()
		{
		 Registration.iRegistrationIndicator = 0;		 
			m_Transition  =   Enumerations.TransitionEnum.NONE ;
			m_IsValidTransition  =  true;
			// Parses "0" under the collapse rule to get the number 0, the same text the metadata
			// gives as the default.
			m_NextExecutionElementStorageId  =  Conversions.ui4FromString("0", WhitespaceRule.collapse);
			m_IsValidNextExecutionElementStorageId  =  true;

			m_Description = null;

			m_Response = null;

		}

		public override object Clone()
		{
			// The copy keeps this object's element name, and each non-null child is copied through
			// its own Clone.
			ConditionType __result = new ConditionType(_elementName);
			__result.m_Transition = m_Transition;
			__result.m_IsValidTransition = m_IsValidTransition;
			__result.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
			__result.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
			__result.m_Description = null;
			if (m_Description != null)
			{
				__result.m_Description = ((TranslatableStringType)(m_Description.Clone()));
			}

			__result.m_Response = null;
			if (m_Response != null)
			{
				__result.m_Response = ((ResponseGroupType)(m_Response.Clone()));
			}

			return __result;
		}

		protected override string TargetNamespace
		{
			get
			{
				 return "http://www.zalrevel.com/Scenario";
			}
		}


		[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public   Enumerations.TransitionEnum Transition
		{
			get 
			{
				if (!m_IsValidTransition)
					throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
				return m_Transition;
			}
			set 
			{ 
				// Unlike the numeric attribute, Transition is stored without a
				// CheckAttributeRestriction call, and setting any value marks it present.
				m_Transition = value;
				m_IsValidTransition = true;
				NotifyPropertyChanged("Transition");
			}
		}


		public bool IsValidTransition
		{
			get 
			{
				return m_IsValidTransition;
			}
			set 
			{
				// On a change, the value goes back to NONE and then the flag takes the requested
				// value. For example, setting false on a valid Transition leaves NONE stored and
				// makes the getter throw.
				if (value != m_IsValidTransition)
				{
					Transition = Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		}

		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  uint	 NextExecutionElementStorageId
		{
			get 
			{
				if (!m_IsValidNextExecutionElementStorageId)
					throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
				return m_NextExecutionElementStorageId;
			}
			set 
			{ 
				// The restriction check runs before the flag and the value are changed.
				CheckAttributeRestriction(1, value);
				m_IsValidNextExecutionElementStorageId = true;
				m_NextExecutionElementStorageId  = value;
				NotifyPropertyChanged("NextExecutionElementStorageId");
			}
		}


		public bool IsValidNextExecutionElementStorageId
		{
			get 
			{
				return m_IsValidNextExecutionElementStorageId;
			}
			set 
			{
				if (value != m_IsValidNextExecutionElementStorageId)
				{
					// Resets the value to 0, parsed from text, before applying the requested flag.
					NextExecutionElementStorageId =  Conversions.ui4FromString("0", WhitespaceRule.collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}

		[ElementInfoSeqClsOpt("Description", "", XmlElementType.ElementOnly, typeof(TranslatableStringType))]
		public  TranslatableStringType Description
		{
		
			get 
			{
				return m_Description;
			}
			set 
			{ 
				// Null removes the optional Description; a non-null object is renamed to
				// "Description" and stored as the same instance.
				if (value == null)
				{
					m_Description = null;
				}
				else
				{
                    SetElementName(value, "Description");
					m_Description = value;
				}
				NotifyPropertyChanged("Description");
			}
		}

		[ElementInfoSeqClsOpt("Response", "", XmlElementType.ElementOnly, typeof(ResponseGroupType))]
		public  ResponseGroupType Response
		{
		
			get 
			{
				return m_Response;
			}
			set 
			{ 
				// Null removes the optional Response; otherwise the object is renamed to
				// "Response" and stored itself.
				if (value == null)
				{
					m_Response = null;
				}
				else
				{
                    SetElementName(value, "Response");
					m_Response = value;
				}
				NotifyPropertyChanged("Response");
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
