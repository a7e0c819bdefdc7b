using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Zalrevel.ScenarioFileLib
{
	///Simple condition type
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class,
		"SimpleConditionType",
		"http://www.zalrevel.com/Scenario",
		true,  true)]
	public class SimpleConditionType : XmlCommonBase, ISimpleConditionType
	{
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		protected string m_IdToTest;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected uint m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		protected bool m_IsValidTimerId;
		protected string m_TimerId;

		///Constructor for class. Initializes the elementName to "SimpleConditionType"
		public SimpleConditionType() :
			base()
		{
			_elementName = "SimpleConditionType";
			Init();	// Initialize
		}

		///Constructor
		public SimpleConditionType(string elementName) :
			base()
		{
			_elementName = elementName;
			Init();
		}

		/// Initializes, or re-initializes the object's values
		protected override void Init()
		{

			Registration.iRegistrationIndicator = 0;
			m_Transition = Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true;
			m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNextExecutionElementStorageId = true;
			m_Description = null;	// As emtpy with minOccurs="0"
			m_Response = null;	// As emtpy with minOccurs="0"

			m_IdToTest = "";
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidMustBeTrueFor_Seconds = true;
			m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidTimeout_Seconds = true;
			m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			m_IsValidTypeOfTimeout = true;
			m_TimerId = "";
			m_IsValidTimerId = false;
		}

		/// Creates a Clone of this object and all its children
		/// The cloned object
		public override object Clone()
		{
			SimpleConditionType newC = new SimpleConditionType(_elementName);

			newC.m_Transition = this.m_Transition;
			newC.m_IsValidTransition = this.m_IsValidTransition;
			newC.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
			newC.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;

			newC.m_Description = null;
			if (m_Description != null)
				newC.m_Description = (TranslatableStringType) m_Description.Clone();

			newC.m_Response = null;
			if (m_Response != null)
				newC.m_Response = (ResponseGroupType) m_Response.Clone();
			newC.m_IdToTest = this.m_IdToTest;

			newC.m_TrueWhen = this.m_TrueWhen;
			newC.m_MustBeTrueFor_Seconds = this.m_MustBeTrueFor_Seconds;
			newC.m_IsValidMustBeTrueFor_Seconds = this.m_IsValidMustBeTrueFor_Seconds;
			newC.m_Timeout_Seconds = this.m_Timeout_Seconds;
			newC.m_IsValidTimeout_Seconds = this.m_IsValidTimeout_Seconds;
			newC.m_TypeOfTimeout = this.m_TypeOfTimeout;
			newC.m_IsValidTypeOfTimeout = this.m_IsValidTypeOfTimeout;
			newC.m_TimerId = this.m_TimerId;
			newC.m_IsValidTimerId = this.m_IsValidTimerId;

			return newC;
		}

		protected override string TargetNamespace 
		{
			get 
			{
				return "http://www.zalrevel.com/Scenario"; 
			}
		}
		/// Gets or sets the value of the attribute "Transition"
		/// property type: Enums.TransitionEnum, default Value: "NONE"
		[AttributeInfoEnum("Transition", "", "IsValidTransition",
			typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", 
			"NONE")]
		public Enumerations.TransitionEnum Transition
		{
			get
			{
				if (m_IsValidTransition == false) throw new LtInvalidStateException("The Property " + "Transition" + " is not valid. Set " + "TransitionValid" + " = true");
				return m_Transition;
			}
			set
			{
				m_Transition = value;
				m_IsValidTransition = true;
				NotifyPropertyChanged("Transition");
			}
		}

		/// Gets or sets whether the property Transition is valid
		/// Set this property to True before accessing the Transition property
		/// to confirm that it is valid and will not throw an exception.
		/// Changing Valid resets the property Transition to its default value.
		public bool IsValidTransition
		{
			get
			{
				return m_IsValidTransition;
			}
			set
			{
				if (value != m_IsValidTransition)
				{
                    this.Transition = Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		}

		/// Gets or sets the value of the attribute "NextExecutionElementStorageId"
		/// property type: unsignedInt, default Value: "0"
		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId",
			Conversions.ConversionType.UInt32, null,
			WhitespaceUtils.WhitespaceRule.Collapse, "0",
			"", "-1", "-1",
						"", "" ,
						"" ,
						"" ,
			"-1", "-1", "-1" )]
		public uint NextExecutionElementStorageId
		{
			get
			{
				if (m_IsValidNextExecutionElementStorageId == false) throw new LtInvalidStateException("The Property " + "NextExecutionElementStorageId" + " is not valid. Set " + "NextExecutionElementStorageIdValid" + " = true");
				return m_NextExecutionElementStorageId;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				m_IsValidNextExecutionElementStorageId = true;
				m_NextExecutionElementStorageId = value;
				NotifyPropertyChanged("NextExecutionElementStorageId");
			}
		}

		/// Gets or sets whether the property NextExecutionElementStorageId is valid
		/// Set this property to True before accessing the NextExecutionElementStorageId property
		/// to confirm that it is valid and will not throw an exception.
		/// Changing Valid resets the property NextExecutionElementStorageId to its default value.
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
                    this.NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}

		/// Gets or sets the value of the child element "Description"
		/// property type: TranslatableStringType
		[ElementInfoSeqClsOpt("Description", "",
			XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				if (value == null)
					m_Description = null;
				else
				{
					SetElementName(value, "Description");
					m_Description = value;
				}
				NotifyPropertyChanged("Description");
			}
		}

		/// Gets or sets the value of the child element "Response"
		/// property type: ResponseGroupType
		[ElementInfoSeqClsOpt("Response", "",
			XmlObjectBase.XmlElementType.Class, typeof(ResponseGroupType))]
		public ResponseGroupType Response
		{
			get
			{
				return m_Response;
			}
			set
			{
				if (value == null)
					m_Response = null;
				else
				{
					SetElementName(value, "Response");
					m_Response = value;
				}
				NotifyPropertyChanged("Response");
			}
		}

		/// Gets or sets the value of the attribute "IdToTest"
		/// property type: string, default Value: ""
		[AttributeInfoPrimitive("IdToTest", "",
			Conversions.ConversionType.String, null,
			WhitespaceUtils.WhitespaceRule.Preserve, null,
			"", "-1", "-1",
						"", "" ,
						"" ,
						"" ,
			"-1", "-1", "-1" )]
		public string IdToTest
		{
			get
			{
				return m_IdToTest;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
				m_IdToTest = value;
				NotifyPropertyChanged("IdToTest");
			}
		}

		/// Gets or sets the value of the attribute "TrueWhen"
		/// property type: Enums.TrueWhenEnum, default Value: "WHEN_TRUE"
		[AttributeInfoEnum("TrueWhen", "",
			typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", 
			null)]
		public Enumerations.TrueWhenEnum TrueWhen
		{
			get
			{
				return m_TrueWhen;
			}
			set
			{
				m_TrueWhen = value;
				NotifyPropertyChanged("TrueWhen");
			}
		}

		/// Gets or sets the value of the attribute "MustBeTrueFor_Seconds"
		/// property type: unsignedInt, default Value: "0"
		[AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds",
			Conversions.ConversionType.UInt32, null,
			WhitespaceUtils.WhitespaceRule.Collapse, "0",
			"", "-1", "-1",
						"", "" ,
						"" ,
						"" ,
			"-1", "-1", "-1" )]
		public uint MustBeTrueFor_Seconds
		{
			get
			{
				if (m_IsValidMustBeTrueFor_Seconds == false) throw new LtInvalidStateException("The Property " + "MustBeTrueFor_Seconds" + " is not valid. Set " + "MustBeTrueFor_SecondsValid" + " = true");
				return m_MustBeTrueFor_Seconds;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				m_IsValidMustBeTrueFor_Seconds = true;
				m_MustBeTrueFor_Seconds = value;
				NotifyPropertyChanged("MustBeTrueFor_Seconds");
			}
		}

		/// Gets or sets whether the property MustBeTrueFor_Seconds is valid
		/// Set this property to True before accessing the MustBeTrueFor_Seconds property
		/// to confirm that it is valid and will not throw an exception.
		/// Changing Valid resets the property MustBeTrueFor_Seconds to its default value.
		public bool IsValidMustBeTrueFor_Seconds
		{
			get
			{
				return m_IsValidMustBeTrueFor_Seconds;
			}
			set
			{
				if (value != m_IsValidMustBeTrueFor_Seconds)
				{
                    this.MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		}

		/// Gets or sets the value of the attribute "Timeout_Seconds"
		/// property type: unsignedInt, default Value: "0"
		[AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds",
			Conversions.ConversionType.UInt32, null,
			WhitespaceUtils.WhitespaceRule.Collapse, "0",
			"", "-1", "-1",
						"", "" ,
						"" ,
						"" ,
			"-1", "-1", "-1" )]
		public uint Timeout_Seconds
		{
			get
			{
				if (m_IsValidTimeout_Seconds == false) throw new LtInvalidStateException("The Property " + "Timeout_Seconds" + " is not valid. Set " + "Timeout_SecondsValid" + " = true");
				return m_Timeout_Seconds;
			}
			set
			{
				CheckAttributeRestriction(5, value);
				m_IsValidTimeout_Seconds = true;
				m_Timeout_Seconds = value;
				NotifyPropertyChanged("Timeout_Seconds");
			}
		}

		/// Gets or sets whether the property Timeout_Seconds is valid
		/// Set this property to True before accessing the Timeout_Seconds property
		/// to confirm that it is valid and will not throw an exception.
		/// Changing Valid resets the property Timeout_Seconds to its default value.
		public bool IsValidTimeout_Seconds
		{
			get
			{
				return m_IsValidTimeout_Seconds;
			}
			set
			{
				if (value != m_IsValidTimeout_Seconds)
				{
                    this.Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidTimeout_Seconds = value;
				}
			}
		}

		/// Gets or sets the value of the attribute "TypeOfTimeout"
		/// property type: Enums.TimeoutEnum, default Value: "NONE"
		[AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout",
			typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", 
			"NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout
		{
			get
			{
				if (m_IsValidTypeOfTimeout == false) throw new LtInvalidStateException("The Property " + "TypeOfTimeout" + " is not valid. Set " + "TypeOfTimeoutValid" + " = true");
				return m_TypeOfTimeout;
			}
			set
			{
				m_TypeOfTimeout = value;
				m_IsValidTypeOfTimeout = true;
				NotifyPropertyChanged("TypeOfTimeout");
			}
		}

		/// Gets or sets whether the property TypeOfTimeout is valid
		/// Set this property to True before accessing the TypeOfTimeout property
		/// to confirm that it is valid and will not throw an exception.
		/// Changing Valid resets the property TypeOfTimeout to its default value.
		public bool IsValidTypeOfTimeout
		{
			get
			{
				return m_IsValidTypeOfTimeout;
			}
			set
			{
				if (value != m_IsValidTypeOfTimeout)
				{
                    this.TypeOfTimeout = Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE;
					m_IsValidTypeOfTimeout = value;
				}
			}
		}

		/// Gets or sets the value of the attribute "TimerId"
		/// property type: string, default Value: ""
		[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId",
			Conversions.ConversionType.String, null,
			WhitespaceUtils.WhitespaceRule.Preserve, null,
			"", "-1", "-1",
						"", "" ,
						"" ,
						"" ,
			"-1", "-1", "-1" )]
		public string TimerId
		{
			get
			{
				if (m_IsValidTimerId == false) throw new LtInvalidStateException("The Property " + "TimerId" + " is not valid. Set " + "TimerIdValid" + " = true");
				return m_TimerId;
			}
			set
			{
				CheckAttributeRestriction(7, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidTimerId = true;
				m_TimerId = value;
				NotifyPropertyChanged("TimerId");
			}
		}

		/// Gets or sets whether the property TimerId is valid
		/// Set this property to True before accessing the TimerId property
		/// to confirm that it is valid and will not throw an exception.
		/// Changing Valid resets the property TimerId to its default value.
		public bool IsValidTimerId
		{
			get
			{
				return m_IsValidTimerId;
			}
			set
			{
				if (value != m_IsValidTimerId)
				{
					this.TimerId = "";
					m_IsValidTimerId = value;
				}
			}
		}

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        public override XmlObjectBase GetBase()
        {
            return (this as XmlObjectBase);
        }
    }
}
