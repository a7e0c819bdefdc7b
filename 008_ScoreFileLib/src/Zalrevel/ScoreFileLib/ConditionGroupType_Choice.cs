using System.Xml.Schema;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib {
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Choice, XmlObjectBase.XmlElementType.PseudoElement, "ConditionGroupType_Choice", "", false, false, Conversions.ConversionType.type_none, null, false)]
	public class ConditionGroupType_Choice  : XmlCommonBase {
		/// <summary>
		/// Class constructor for ConditionGroupType_Choice
		///</summary>
		public ConditionGroupType_Choice() {
			_elementName = "ConditionGroupType_Choice";
			this.Init();
		} // ConditionGroupType_Choice



		/// <summary>
		/// Class constructor for   ConditionGroupType_Choice using an alternative element name
		///</summary>
		/// <param name="elementName">Element name to use for serialization other than the default = "ConditionGroupType_Choice"</param>
		public ConditionGroupType_Choice(string elementName) {
			_elementName = elementName;
			this.Init();
		} // ConditionGroupType_Choice


		/// <summary>
		/// This function is called by initialise any members to their default values. It is called in any constructor
		/// </summary>
		protected override void Init() {

			Registration.iRegistrationIndicator = 0;

			m_EventCondition = null;

			m_EventCountCondition = null;

			m_EventValueCondition = null;

			m_EventValueSetCondition = null;

			m_ParamValueCondition = null;

			m_DrugAmountCondition = null;

			m_DrugInfusionCondition = null;

			m_AndCondition = null;

			m_OrCondition = null;

			_validElement = ""; // Init default value for _validElement
		} // Init


		/// <summary>
		/// This function is called when a choice is assigned for a classe that has a choice. It is used
		/// to clear all choices except for the one that has just been set
		/// </summary>
		protected void ClearChoice(string selectedElement) {

			m_EventCondition = null;

			m_EventCountCondition = null;

			m_EventValueCondition = null;

			m_EventValueSetCondition = null;

			m_ParamValueCondition = null;

			m_DrugAmountCondition = null;

			m_DrugInfusionCondition = null;

			m_AndCondition = null;

			m_OrCondition = null;
			_validElement = selectedElement;
		} // ClearChoice


		/// <summary>
		/// Make a complete copy of this object graph
		/// </summary>
		/// <returns>An identical and completely seperate copy of this object graph</returns>
		public override object Clone() {

			ConditionGroupType_Choice _outObj = new ConditionGroupType_Choice(this._elementName);

			_outObj.m_EventCondition = null;
			if(m_EventCondition != null) {
				_outObj.m_EventCondition = (ILogItemConditionType)this.m_EventCondition.Clone();
			}

			_outObj.m_EventCountCondition = null;
			if(m_EventCountCondition != null) {
				_outObj.m_EventCountCondition = (EventCountConditionType)this.m_EventCountCondition.Clone();
			}

			_outObj.m_EventValueCondition = null;
			if(m_EventValueCondition != null) {
				_outObj.m_EventValueCondition = (IValueConditionType)this.m_EventValueCondition.Clone();
			}

			_outObj.m_EventValueSetCondition = null;
			if(m_EventValueSetCondition != null) {
				_outObj.m_EventValueSetCondition = (ValueSetConditionType)this.m_EventValueSetCondition.Clone();
			}

			_outObj.m_ParamValueCondition = null;
			if(m_ParamValueCondition != null) {
				_outObj.m_ParamValueCondition = (ParamValueConditionType)this.m_ParamValueCondition.Clone();
			}

			_outObj.m_DrugAmountCondition = null;
			if(m_DrugAmountCondition != null) {
				_outObj.m_DrugAmountCondition = (DrugAmountConditionType)this.m_DrugAmountCondition.Clone();
			}

			_outObj.m_DrugInfusionCondition = null;
			if(m_DrugInfusionCondition != null) {
				_outObj.m_DrugInfusionCondition = (DrugInfusionConditionType)this.m_DrugInfusionCondition.Clone();
			}

			_outObj.m_AndCondition = null;
			if(m_AndCondition != null) {
				_outObj.m_AndCondition = (ConditionGroupType)this.m_AndCondition.Clone();
			}

			_outObj.m_OrCondition = null;
			if(m_OrCondition != null) {
				_outObj.m_OrCondition = (ConditionGroupType)this.m_OrCondition.Clone();
			}
			_outObj._validElement = this._validElement;
			return _outObj;
		} // Clone


		/// <summary>
		/// INTERNAL ONLY 
		/// Gets the target namespaces for the property children of this element.
		/// </summary>
		protected override string TargetNamespace
		{
		    get { return ""; }
		} // TargetNamespace

		#region Public Cls Choice Properties
		[ElementInfoChoiceAbsClsOpt("EventCondition", "", XmlObjectBase.XmlElementType.Element, typeof(ClassFactory), "ILogItemConditionTypeCreateObject" )]
		public ILogItemConditionType EventCondition {
			get { return m_EventCondition; }
			set {
				ClearChoice(value == null ? "":"EventCondition");
				if (value == null) {
				  m_EventCondition = null;
				  return;
				}
				m_EventCondition = value;
				SetElementName(value.GetBase(), "EventCondition");
			} // set
		} // EventCondition

		#region EventCountCondition

		/// <summary>
		/// When the event matching the cEvent condition occurs this number is decremented
		///</summary>
		[ElementInfoChoiceClsOpt("EventCountCondition", "", XmlObjectBase.XmlElementType.Element, typeof(EventCountConditionType) )]
		public EventCountConditionType EventCountCondition {
			get	{ return m_EventCountCondition; }
			set {
				ClearChoice(value == null ? "":"EventCountCondition");
				if(value == null) {
					m_EventCountCondition = null;
					return;
				}
				SetElementName(value, "EventCountCondition");
				m_EventCountCondition = value;
			} // set
		} // EventCountCondition
		#endregion // EventCountCondition
		[ElementInfoChoiceAbsClsOpt("EventValueCondition", "", XmlObjectBase.XmlElementType.Element, typeof(ClassFactory), "IValueConditionTypeCreateObject" )]
		public IValueConditionType EventValueCondition {
			get { return m_EventValueCondition; }
			set {
				ClearChoice(value == null ? "":"EventValueCondition");
				if (value == null) {
				  m_EventValueCondition = null;
				  return;
				}
				m_EventValueCondition = value;
				SetElementName(value.GetBase(), "EventValueCondition");
			} // set
		} // EventValueCondition

		#region EventValueSetCondition

		/// <summary>
		/// Checks that a specific value or set of values has been recorded
		///</summary>
		[ElementInfoChoiceClsOpt("EventValueSetCondition", "", XmlObjectBase.XmlElementType.Element, typeof(ValueSetConditionType) )]
		public ValueSetConditionType EventValueSetCondition {
			get	{ return m_EventValueSetCondition; }
			set {
				ClearChoice(value == null ? "":"EventValueSetCondition");
				if(value == null) {
					m_EventValueSetCondition = null;
					return;
				}
				SetElementName(value, "EventValueSetCondition");
				m_EventValueSetCondition = value;
			} // set
		} // EventValueSetCondition
		#endregion // EventValueSetCondition

		#region ParamValueCondition

		/// <summary>
		/// This condition checks that the parameter of a certain type is above/below or equal to a certain value
		/// You can check many different conditions such as HR &lt;= 60 during a certain period of time of the scenario
		///</summary>
		[ElementInfoChoiceClsOpt("ParamValueCondition", "", XmlObjectBase.XmlElementType.Element, typeof(ParamValueConditionType) )]
		public ParamValueConditionType ParamValueCondition {
			get	{ return m_ParamValueCondition; }
			set {
				ClearChoice(value == null ? "":"ParamValueCondition");
				if(value == null) {
					m_ParamValueCondition = null;
					return;
				}
				SetElementName(value, "ParamValueCondition");
				m_ParamValueCondition = value;
			} // set
		} // ParamValueCondition
		#endregion // ParamValueCondition

		#region DrugAmountCondition

		/// <summary>
		/// This condition is used to check that a certain drug has been administered a certain number of times
		///</summary>
		[ElementInfoChoiceClsOpt("DrugAmountCondition", "", XmlObjectBase.XmlElementType.Element, typeof(DrugAmountConditionType) )]
		public DrugAmountConditionType DrugAmountCondition {
			get	{ return m_DrugAmountCondition; }
			set {
				ClearChoice(value == null ? "":"DrugAmountCondition");
				if(value == null) {
					m_DrugAmountCondition = null;
					return;
				}
				SetElementName(value, "DrugAmountCondition");
				m_DrugAmountCondition = value;
			} // set
		} // DrugAmountCondition
		#endregion // DrugAmountCondition

		#region DrugInfusionCondition
		/// <summary>
		/// Checks the infusion time of a specific drug event
		///</summary>
		[ElementInfoChoiceClsOpt("DrugInfusionCondition", "", XmlObjectBase.XmlElementType.Element, typeof(DrugInfusionConditionType) )]
		public DrugInfusionConditionType DrugInfusionCondition {
			get	{ return m_DrugInfusionCondition; }
			set {
				ClearChoice(value == null ? "":"DrugInfusionCondition");
				if(value == null) {
					m_DrugInfusionCondition = null;
					return;
				}
				SetElementName(value, "DrugInfusionCondition");
				m_DrugInfusionCondition = value;
			} // set
		} // DrugInfusionCondition
		#endregion // DrugInfusionCondition

		#region AndCondition

		/// <summary>
		/// The AndCondition will be met only if all child conditions have been satisfied.
		///</summary>
		[ElementInfoChoiceClsOpt("AndCondition", "", XmlObjectBase.XmlElementType.Element, typeof(ConditionGroupType) )]
		public ConditionGroupType AndCondition {
			get	{ return m_AndCondition; }
			set {
				ClearChoice(value == null ? "":"AndCondition");
				if(value == null) {
					m_AndCondition = null;
					return;
				}
				SetElementName(value, "AndCondition");
				m_AndCondition = value;
			} // set
		} // AndCondition
		#endregion // AndCondition

		#region OrCondition

		/// <summary>
		/// The OrCondition is true if one or more child conditions are true.
		///</summary>
		[ElementInfoChoiceClsOpt("OrCondition", "", XmlObjectBase.XmlElementType.Element, typeof(ConditionGroupType) )]
		public ConditionGroupType OrCondition {
			get	{ return m_OrCondition; }
			set {
				ClearChoice(value == null ? "":"OrCondition");
				if(value == null) {
					m_OrCondition = null;
					return;
				}
				SetElementName(value, "OrCondition");
				m_OrCondition = value;
			} // set
		} // OrCondition

		// The name of the element in the choice that was set
		public string ChoiceSelectedElement
		{
			get { return _validElement; }
		} // ChoiceSelectedElement
		#endregion // OrCondition
		#endregion // Public Cls Choice Properties
		#region Public Properties
		/// <summary>
		/// Gets the target namespace for the primary element of this element.
		/// </summary>
		public override string Namespace {
			get { return ""; }
		} // Namespace

		/// <summary>
		/// Gets the base object of this element.
		/// </summary>
		public override XmlObjectBase GetBase() {
			return this;
		} // GetBase
		#endregion // Public Properties
		#region Data

		// Choice Class 
		protected string _validElement;
		protected ILogItemConditionType m_EventCondition;
		protected EventCountConditionType m_EventCountCondition;
		protected IValueConditionType m_EventValueCondition;
		protected ValueSetConditionType m_EventValueSetCondition;
		protected ParamValueConditionType m_ParamValueCondition;
		protected DrugAmountConditionType m_DrugAmountCondition;
		protected DrugInfusionConditionType m_DrugInfusionCondition;
		protected ConditionGroupType m_AndCondition;
		protected ConditionGroupType m_OrCondition;
		#endregion // Data
	} // ConditionGroupType_Choice
} // Zalrevel.ScoreFileLib
