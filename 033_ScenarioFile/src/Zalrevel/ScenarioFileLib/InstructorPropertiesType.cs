#pragma warning disable 1591

namespace Zalrevel.ScenarioFileLib
{
	using System;
	using System.Xml.Schema;
	using Zalrevel.ScenarioFile;
	using LiquidTechnologies.Runtime.Net40;
	using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
	
	/// <remarks/>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "InstructorPropertiesType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.None, null, false)]
	public class InstructorPropertiesType : XmlCommonBase   
	{		
 
		#region Class Local Variables
		protected bool              m_IsValidCritical;
		protected bool              m_Critical;
		protected bool              m_IsValidCount;
		protected UInt32            m_Count;
		protected bool              m_IsValidHighlight;
		protected bool              m_Highlight;
		protected bool              m_IsValidTrigger;
		protected bool              m_Trigger;
		protected bool              m_IsValidPartialTrigger;
		protected bool              m_PartialTrigger;
		protected bool              m_IsValidCanAutoTrigger;
		protected bool              m_CanAutoTrigger;
		protected bool              m_IsValidChecked;
		protected bool              m_Checked;
		protected bool              m_IsValidCheckable;
		protected bool              m_Checkable;
		protected bool              m_IsValidShowOnceInView;
		protected bool              m_ShowOnceInView;
		protected bool              m_IsValidHideWhenTimeInView_Seconds;
		protected UInt32            m_HideWhenTimeInView_Seconds;
		protected bool              m_IsValidEventInfo;
		protected string            m_EventInfo;
		protected bool              m_IsValidColorIndex;
		protected UInt32            m_ColorIndex;
		#endregion // Class Local Variables

		#region Constructors
        /// <summary>
		/// Initializes a new instance of the InstructorPropertiesType class.
		/// </summary>
		public InstructorPropertiesType()
        {
			_elementName = "InstructorPropertiesType";
			Init();
		}
        /// <summary>
        /// Initializes a new instance of the InstructorPropertiesType class with a supplied element name.
		/// A Root element is created using this element name
		/// </summary>
		/// <param name='elementName'>
		/// The name of the element that this data will be serialized with
		/// </param>
        public InstructorPropertiesType(string elementName)
        {
			_elementName = elementName;	 
			Init();
		}
		#endregion

        /// <summary>
        ///  This function is called when the object is created to initialize the fields and properties
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
			//initialise the scalar types if required
			m_Critical = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidCritical = false;
			m_Count = Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidCount = false;
			m_Highlight = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidHighlight = false;
			m_Trigger = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidTrigger = false;
			m_PartialTrigger = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidPartialTrigger = false;
			m_CanAutoTrigger = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidCanAutoTrigger = false;
			m_Checked = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidChecked = false;
			m_Checkable = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidCheckable = false;
			m_ShowOnceInView = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidShowOnceInView = false;
			m_HideWhenTimeInView_Seconds = Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidHideWhenTimeInView_Seconds = false;
			m_EventInfo = "";
			m_IsValidEventInfo = false;
			m_ColorIndex = 0;
			m_IsValidColorIndex = false;
		}

		/// <summary>
        /// Makes a deep copy of the current object 
		/// </summary>
        public override object Clone() 
        {
			return new InstructorPropertiesType(_elementName) { m_Critical = m_Critical, m_IsValidCritical = m_IsValidCritical, m_Count = m_Count, m_IsValidCount = m_IsValidCount, m_Highlight = m_Highlight, m_IsValidHighlight = m_IsValidHighlight, m_Trigger = m_Trigger, m_IsValidTrigger = m_IsValidTrigger, m_PartialTrigger = m_PartialTrigger, m_IsValidPartialTrigger = m_IsValidPartialTrigger, m_CanAutoTrigger = m_CanAutoTrigger, m_IsValidCanAutoTrigger = m_IsValidCanAutoTrigger, m_Checked = m_Checked, m_IsValidChecked = m_IsValidChecked, m_Checkable = m_Checkable, m_IsValidCheckable = m_IsValidCheckable, m_ShowOnceInView = m_ShowOnceInView, m_IsValidShowOnceInView = m_IsValidShowOnceInView, m_HideWhenTimeInView_Seconds = m_HideWhenTimeInView_Seconds, m_IsValidHideWhenTimeInView_Seconds = m_IsValidHideWhenTimeInView_Seconds, m_EventInfo = m_EventInfo, m_IsValidEventInfo = m_IsValidEventInfo, m_ColorIndex = m_ColorIndex, m_IsValidColorIndex = m_IsValidColorIndex	};
		}

        /// <summary>
        /// The namespace used when this type of object is serialized.
        /// </summary>
        protected override string TargetNamespace
        {
            get { return @"http://www.zalrevel.com/Scenario"; }
        }
			
		#region Public Properties
		#region Critical
		/// <remarks/>
		[ElementInfoSeqPrimOpt("Critical", "", "IsValidCritical", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool Critical
		{
			get { if (!m_IsValidCritical){throw new LtInvalidStateException("The Property Critical is not valid. Set CriticalValid = true");} return m_Critical;}
			set { CheckElementRestriction(0, value); m_IsValidCritical = true;   m_Critical = value;  NotifyPropertyChanged("Critical"); }
		}
        /// <summary>
        ///  This flag indicates if the Critical is valid
        ///  If it is set to true then Critical is set to it's default value
        /// </summary>
		public bool IsValidCritical
		{
			get {return m_IsValidCritical;}
            set { if (value != m_IsValidCritical) { Critical = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidCritical = value; }}
		}
		#endregion // End of Critical

		#region Count
		/// <remarks/>
		[ElementInfoSeqPrimOpt("Count", "", "IsValidCount", null, ConversionType.UnsignedInt32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 Count
		{
			get { if (!m_IsValidCount){throw new LtInvalidStateException("The Property Count is not valid. Set CountValid = true");} return m_Count;}
			set { CheckElementRestriction(1, value); m_IsValidCount = true;   m_Count = value;  NotifyPropertyChanged("Count"); }
		}
        /// <summary>
        ///  This flag indicates if the Count is valid
        ///  If it is set to true then Count is set to it's default value
        /// </summary>
		public bool IsValidCount
		{
			get {return m_IsValidCount;}
            set { if (value != m_IsValidCount) { Count = Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidCount = value; }}
		}
		#endregion // End of Count

		#region Highlight
		/// <remarks/>
		[ElementInfoSeqPrimOpt("Highlight", "", "IsValidHighlight", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool Highlight
		{
			get { if (!m_IsValidHighlight){throw new LtInvalidStateException("The Property Highlight is not valid. Set HighlightValid = true");} return m_Highlight;}
			set { CheckElementRestriction(2, value); m_IsValidHighlight = true;   m_Highlight = value;  NotifyPropertyChanged("Highlight"); }
		}
        /// <summary>
        ///  This flag indicates if the Highlight is valid
        ///  If it is set to true then Highlight is set to it's default value
        /// </summary>
		public bool IsValidHighlight
		{
			get {return m_IsValidHighlight;}
            set { if (value != m_IsValidHighlight) { Highlight = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidHighlight = value; }}
		}
		#endregion // End of Highlight

		#region Trigger
		/// <remarks/>
		[ElementInfoSeqPrimOpt("Trigger", "", "IsValidTrigger", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool Trigger
		{
			get { if (!m_IsValidTrigger){throw new LtInvalidStateException("The Property Trigger is not valid. Set TriggerValid = true");} return m_Trigger;}
			set { CheckElementRestriction(3, value); m_IsValidTrigger = true;   m_Trigger = value;  NotifyPropertyChanged("Trigger"); }
		}
        /// <summary>
        ///  This flag indicates if the Trigger is valid
        ///  If it is set to true then Trigger is set to it's default value
        /// </summary>
		public bool IsValidTrigger
		{
			get {return m_IsValidTrigger;}
            set { if (value != m_IsValidTrigger) { Trigger = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidTrigger = value; }}
		}
		#endregion // End of Trigger

		#region PartialTrigger
		/// <remarks/>
		[ElementInfoSeqPrimOpt("PartialTrigger", "", "IsValidPartialTrigger", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool PartialTrigger
		{
			get { if (!m_IsValidPartialTrigger){throw new LtInvalidStateException("The Property PartialTrigger is not valid. Set PartialTriggerValid = true");} return m_PartialTrigger;}
			set { CheckElementRestriction(4, value); m_IsValidPartialTrigger = true;   m_PartialTrigger = value;  NotifyPropertyChanged("PartialTrigger"); }
		}
        /// <summary>
        ///  This flag indicates if the PartialTrigger is valid
        ///  If it is set to true then PartialTrigger is set to it's default value
        /// </summary>
		public bool IsValidPartialTrigger
		{
			get {return m_IsValidPartialTrigger;}
            set { if (value != m_IsValidPartialTrigger) { PartialTrigger = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidPartialTrigger = value; }}
		}
		#endregion // End of PartialTrigger

		#region CanAutoTrigger
		/// <remarks/>
		[ElementInfoSeqPrimOpt("CanAutoTrigger", "", "IsValidCanAutoTrigger", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool CanAutoTrigger
		{
			get { if (!m_IsValidCanAutoTrigger){throw new LtInvalidStateException("The Property CanAutoTrigger is not valid. Set CanAutoTriggerValid = true");} return m_CanAutoTrigger;}
			set { CheckElementRestriction(5, value); m_IsValidCanAutoTrigger = true;   m_CanAutoTrigger = value;  NotifyPropertyChanged("CanAutoTrigger"); }
		}
        /// <summary>
        ///  This flag indicates if the CanAutoTrigger is valid
        ///  If it is set to true then CanAutoTrigger is set to it's default value
        /// </summary>
		public bool IsValidCanAutoTrigger
		{
			get {return m_IsValidCanAutoTrigger;}
            set { if (value != m_IsValidCanAutoTrigger) { CanAutoTrigger = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidCanAutoTrigger = value; }}
		}
		#endregion // End of CanAutoTrigger

		#region Checked
		/// <remarks/>
		[ElementInfoSeqPrimOpt("Checked", "", "IsValidChecked", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool checked_
		{
			get { if (!m_IsValidChecked){throw new LtInvalidStateException("The Property checked_ is not valid. Set checked_Valid = true");} return m_Checked;}
			set { CheckElementRestriction(6, value); m_IsValidChecked = true;   m_Checked = value;  NotifyPropertyChanged("checked_"); }
		}
        /// <summary>
        ///  This flag indicates if the Checked is valid
        ///  If it is set to true then Checked is set to it's default value
        /// </summary>
		public bool IsValidChecked
		{
			get {return m_IsValidChecked;}
            set { if (value != m_IsValidChecked) { checked_ = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidChecked = value; }}
		}
		#endregion // End of Checked

		#region Checkable
		/// <remarks/>
		[ElementInfoSeqPrimOpt("Checkable", "", "IsValidCheckable", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool Checkable
		{
			get { if (!m_IsValidCheckable){throw new LtInvalidStateException("The Property Checkable is not valid. Set CheckableValid = true");} return m_Checkable;}
			set { CheckElementRestriction(7, value); m_IsValidCheckable = true;   m_Checkable = value;  NotifyPropertyChanged("Checkable"); }
		}
        /// <summary>
        ///  This flag indicates if the Checkable is valid
        ///  If it is set to true then Checkable is set to it's default value
        /// </summary>
		public bool IsValidCheckable
		{
			get {return m_IsValidCheckable;}
            set { if (value != m_IsValidCheckable) { Checkable = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidCheckable = value; }}
		}
		#endregion // End of Checkable

		#region ShowOnceInView
		/// <remarks/>
		[ElementInfoSeqPrimOpt("ShowOnceInView", "", "IsValidShowOnceInView", null, ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowOnceInView
		{
			get { if (!m_IsValidShowOnceInView){throw new LtInvalidStateException("The Property ShowOnceInView is not valid. Set ShowOnceInViewValid = true");} return m_ShowOnceInView;}
			set { CheckElementRestriction(8, value); m_IsValidShowOnceInView = true;   m_ShowOnceInView = value;  NotifyPropertyChanged("ShowOnceInView"); }
		}
        /// <summary>
        ///  This flag indicates if the ShowOnceInView is valid
        ///  If it is set to true then ShowOnceInView is set to it's default value
        /// </summary>
		public bool IsValidShowOnceInView
		{
			get {return m_IsValidShowOnceInView;}
            set { if (value != m_IsValidShowOnceInView) { ShowOnceInView = Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidShowOnceInView = value; }}
		}
		#endregion // End of ShowOnceInView

		#region HideWhenTimeInView_Seconds
		/// <remarks/>
		[ElementInfoSeqPrimOpt("HideWhenTimeInView_Seconds", "", "IsValidHideWhenTimeInView_Seconds", null, ConversionType.UnsignedInt32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 HideWhenTimeInView_Seconds
		{
			get { if (!m_IsValidHideWhenTimeInView_Seconds){throw new LtInvalidStateException("The Property HideWhenTimeInView_Seconds is not valid. Set HideWhenTimeInView_SecondsValid = true");} return m_HideWhenTimeInView_Seconds;}
			set { CheckElementRestriction(9, value); m_IsValidHideWhenTimeInView_Seconds = true;   m_HideWhenTimeInView_Seconds = value;  NotifyPropertyChanged("HideWhenTimeInView_Seconds"); }
		}
        /// <summary>
        ///  This flag indicates if the HideWhenTimeInView_Seconds is valid
        ///  If it is set to true then HideWhenTimeInView_Seconds is set to it's default value
        /// </summary>
		public bool IsValidHideWhenTimeInView_Seconds
		{
			get {return m_IsValidHideWhenTimeInView_Seconds;}
            set { if (value != m_IsValidHideWhenTimeInView_Seconds) { HideWhenTimeInView_Seconds = Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace); m_IsValidHideWhenTimeInView_Seconds = value; }}
		}
		#endregion // End of HideWhenTimeInView_Seconds

		#region EventInfo
		/// <remarks/>
		[ElementInfoSeqPrimOpt("EventInfo", "", "IsValidEventInfo", null, ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PreserveWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string EventInfo
		{
			get { if (!m_IsValidEventInfo){throw new LtInvalidStateException("The Property EventInfo is not valid. Set EventInfoValid = true");} return m_EventInfo;}
			set { CheckElementRestriction(10, value); value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);  m_IsValidEventInfo = true;   m_EventInfo = value;  NotifyPropertyChanged("EventInfo"); }
		}
        /// <summary>
        ///  This flag indicates if the EventInfo is valid
        ///  If it is set to true then EventInfo is set to it's default value
        /// </summary>
		public bool IsValidEventInfo
		{
			get {return m_IsValidEventInfo;}
			set { if (value != m_IsValidEventInfo) { EventInfo = ""; m_IsValidEventInfo = value; }}
		}
		#endregion // End of EventInfo

		#region ColorIndex
		/// <remarks/>
		[ElementInfoSeqPrimOpt("ColorIndex", "", "IsValidColorIndex", null, ConversionType.UnsignedInt32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 ColorIndex
		{
			get { if (!m_IsValidColorIndex){throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");} return m_ColorIndex;}
			set { CheckElementRestriction(11, value); m_IsValidColorIndex = true;   m_ColorIndex = value;  NotifyPropertyChanged("ColorIndex"); }
		}
        /// <summary>
        ///  This flag indicates if the ColorIndex is valid
        ///  If it is set to true then ColorIndex is set to it's default value
        /// </summary>
		public bool IsValidColorIndex
		{
			get {return m_IsValidColorIndex;}
			set { if (value != m_IsValidColorIndex) { ColorIndex = 0; m_IsValidColorIndex = value; }}
		}
        #endregion // End of ColorIndex
		#endregion // End of Public Properties

        /// <summary>
        /// The Namespace String for this ObjectType.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Return the base class.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
	}
}

#pragma warning restore 1591
