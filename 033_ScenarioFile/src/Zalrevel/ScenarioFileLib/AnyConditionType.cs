/*
 * Models one scenario condition that can be exactly one of thirteen condition kinds, such as
 * timeouts, and/or groups, event, value, drug and expression conditions, for reading and writing
 * with the XML runtime. Each kind has its own field, and every setter clears all the others first
 * through ClearChoice, so at most one branch is filled when state is set through the properties.
 * The name of the filled branch is kept in _validElement and exposed by ChoiceSelectedElement.
 * Clone deep-copies whichever branch is set. A Location point is stored beside the choice and
 * survives any change of branch.
 */
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Xml;
using LiquidTechnologies.Runtime.Net40.Validation;
using Zalrevel.ScenarioFile;


namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// The attribute declares this type to the XML runtime as a choice group of complex content,
	/// which is why the condition fields below act as alternatives rather than siblings.
	/// </summary>
	[LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Choice, XmlObjectBase.XmlElementType.Complex, "AnyConditionType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false )]
	public class AnyConditionType:XmlCommonBase
	{
		/// <summary>
		/// One field per alternative of the choice; the setters keep at most one of them non-null
		/// at a time.
		/// </summary>
		protected TimeoutConditionType m_TimeoutCondition;
		protected AndConditionType m_AndCondition;
		protected OrConditionType m_OrCondition;
		/// <summary>
		/// Held through an interface rather than a class, so its setter reaches the underlying XML
		/// object through GetBase.
		/// </summary>
		protected ISimpleConditionType m_EventCondition;
		protected EventCountConditionType m_EventCountCondition;
		/// <summary>
		/// EventValue, ParamValue and UserDefinedValue share SingleValueConditionType, so the type
		/// of a value does not show which kind it is; only the field holding it, or
		/// ChoiceSelectedElement, tells them apart.
		/// </summary>
		protected SingleValueConditionType m_EventValueCondition;
		protected ValueSetConditionType m_EventValueSetCondition;
		protected SingleValueConditionType m_ParamValueCondition;
		protected SingleValueConditionType m_UserDefinedValueCondition;
		protected CompositeEventConditionType m_CompositeEventCondition;
		protected DrugAmountConditionType m_DrugAmountCondition;
		protected DrugInfusionConditionType m_DrugInfusionCondition;
		protected ExpressionConditionType m_ExpressionCondition;
		/// <summary>
		/// Name of the selected alternative, or the empty string when no branch is selected;
		/// ClearChoice is its only writer after Init.
		/// </summary>
		protected string _validElement;
		/// <summary>
		/// Position kept alongside the condition; ClearChoice does not touch it, so switching
		/// branches keeps the location.
		/// </summary>
		protected System.Windows.Point m_Location;
		/// <summary>
		/// Uses the type name as the element name when no other name is given.
		/// </summary>
		public AnyConditionType()
		{
		  _elementName="AnyConditionType";
			Init();
		}
		/// <summary>
		/// Takes the element name from the caller; Clone uses this so the copy keeps the original's
		/// element name.
		/// </summary>
		public AnyConditionType(string elementName)
		{
		  _elementName = elementName;
			Init();
		}
		/// <summary>
		/// Resets to an empty choice: every branch null, no selected name and the location at the
		/// origin. Both constructors set the element name first and then call this.
		/// </summary>
		protected override void Init()
		{
		  Registration.iRegistrationIndicator=0;
			m_TimeoutCondition = null;
			m_AndCondition = null;
			m_OrCondition = null;
			m_EventCondition = null;
			m_EventCountCondition = null;
			m_EventValueCondition = null;
			m_EventValueSetCondition = null;
			m_ParamValueCondition = null;
			m_UserDefinedValueCondition = null;
			m_CompositeEventCondition = null;
			m_DrugAmountCondition = null;
			m_DrugInfusionCondition = null;
			m_ExpressionCondition = null;
			_validElement = "";
          m_Location = new System.Windows.Point(0, 0);
		}
		/// <summary>
		/// Nulls every branch and records selectedElement as the new selection. Each setter calls
		/// it first, so assigning one branch drops whatever was set before: with AndCondition set,
		/// assigning OrCondition leaves AndCondition null and ChoiceSelectedElement equal to
		/// "OrCondition".
		/// </summary>
		protected void ClearChoice(string selectedElement)
		{
			m_TimeoutCondition = null;
			m_AndCondition = null;
			m_OrCondition = null;
			m_EventCondition = null;
			m_EventCountCondition = null;
			m_EventValueCondition = null;
			m_EventValueSetCondition = null;
			m_ParamValueCondition = null;
			m_UserDefinedValueCondition = null;
			m_CompositeEventCondition = null;
			m_DrugAmountCondition = null;
			m_DrugInfusionCondition = null;
			m_ExpressionCondition = null;
			_validElement = selectedElement;
		}

		/// <summary>
		/// Builds a copy under the same element name and clones each non-null branch through its
		/// own Clone, so later edits to the copy's children do not reach the original; the selected
		/// name and the location are copied as values.
		/// </summary>
		public override object Clone()
		{
		  AnyConditionType cloneObject = new AnyConditionType(_elementName);


			cloneObject.m_TimeoutCondition = null;
			if (m_TimeoutCondition != null)
			{
				// Clone returns object, so each branch copy is cast back to its field type.
				cloneObject.m_TimeoutCondition = (TimeoutConditionType)m_TimeoutCondition.Clone();
			}
			cloneObject.m_AndCondition = null;
			if (m_AndCondition != null)
			{
				cloneObject.m_AndCondition = (AndConditionType)m_AndCondition.Clone();
			}
			cloneObject.m_OrCondition = null;
			if (m_OrCondition != null)
			{
				cloneObject.m_OrCondition = (OrConditionType)m_OrCondition.Clone();
			}
			cloneObject.m_EventCondition = null;
			if (m_EventCondition != null)
			{
				cloneObject.m_EventCondition = (ISimpleConditionType)m_EventCondition.Clone();
			}
			cloneObject.m_EventCountCondition = null;
			if (m_EventCountCondition != null)
			{
				cloneObject.m_EventCountCondition = (EventCountConditionType)m_EventCountCondition.Clone();
			}
			cloneObject.m_EventValueCondition = null;
			if (m_EventValueCondition != null)
			{
				cloneObject.m_EventValueCondition = (SingleValueConditionType)m_EventValueCondition.Clone();
			}
			cloneObject.m_EventValueSetCondition = null;
			if (m_EventValueSetCondition != null)
			{
				cloneObject.m_EventValueSetCondition = (ValueSetConditionType)m_EventValueSetCondition.Clone();
			}
			cloneObject.m_ParamValueCondition = null;
			if (m_ParamValueCondition != null)
			{
				cloneObject.m_ParamValueCondition = (SingleValueConditionType)m_ParamValueCondition.Clone();
			}
			cloneObject.m_UserDefinedValueCondition = null;
			if (m_UserDefinedValueCondition != null)
			{
				cloneObject.m_UserDefinedValueCondition = (SingleValueConditionType)m_UserDefinedValueCondition.Clone();
			}
			cloneObject.m_CompositeEventCondition = null;
			if (m_CompositeEventCondition != null)
			{
				cloneObject.m_CompositeEventCondition = (CompositeEventConditionType)m_CompositeEventCondition.Clone();
			}
			cloneObject.m_DrugAmountCondition = null;
			if (m_DrugAmountCondition != null)
			{
				cloneObject.m_DrugAmountCondition = (DrugAmountConditionType)m_DrugAmountCondition.Clone();
			}
			cloneObject.m_DrugInfusionCondition = null;
			if (m_DrugInfusionCondition != null)
			{
				cloneObject.m_DrugInfusionCondition = (DrugInfusionConditionType)m_DrugInfusionCondition.Clone();
			}
			cloneObject.m_ExpressionCondition = null;
			if (m_ExpressionCondition != null)
			{
				cloneObject.m_ExpressionCondition = (ExpressionConditionType)m_ExpressionCondition.Clone();
			}
			cloneObject._validElement = _validElement;
          // Point is a struct, so this assignment copies the value and the two objects do not
          // share a location.
          cloneObject.m_Location = this.m_Location;
			return cloneObject;
		}
		/// <summary>
		/// Namespace the type belongs to when written to XML; it matches the one in the class
		/// attribute and in Namespace.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		 

		/// <summary>
		/// Every choice setter follows the same order: clear all branches, record the name (empty
		/// for null), rename the value's element to this property's name, store it, then notify.
		/// Assigning null therefore clears the whole choice and not just this branch.
		/// </summary>
		[ElementInfoChoiceClsOptAttribute("TimeoutCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(TimeoutConditionType))]
		public TimeoutConditionType TimeoutCondition
		{
			get
			{
				return m_TimeoutCondition;
			}
			set
			{
				// A null value leaves no branch selected; otherwise the selection becomes this
				// property's name.
				ClearChoice((value == null) ? "" : "TimeoutCondition");
				if (value == null)
				{
					m_TimeoutCondition = null;
				}
				else
				{
					// The value's element name is set before it is stored, so it is written under
					// this tag whatever name it was created with.
					SetElementName(value, "TimeoutCondition");
					m_TimeoutCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("TimeoutCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("AndCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(AndConditionType))]
		public AndConditionType AndCondition
		{
			get
			{
				return m_AndCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "AndCondition");
				if (value == null)
				{
					m_AndCondition = null;
				}
				else
				{
					SetElementName(value, "AndCondition");
					m_AndCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("AndCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("OrCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(OrConditionType))]
		public OrConditionType OrCondition
		{
			get
			{
				return m_OrCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "OrCondition");
				if (value == null)
				{
					m_OrCondition = null;
				}
				else
				{
					SetElementName(value, "OrCondition");
					m_OrCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("OrCondition");
			}
		}
		

		/// <summary>
		/// Because the property type is an interface, the attribute names a ClassFactory method
		/// instead of a concrete type to build the object.
		/// </summary>
		[ElementInfoChoiceAbsClsOptAttribute("EventCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(ClassFactory), "ISimpleConditionTypeCreateObject")]
		public ISimpleConditionType EventCondition
		{
			get
			{
				return m_EventCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "EventCondition");
				if (value == null)
				{
					m_EventCondition = null;
				}
				else
				{
					// Here the field is stored first and the element name is set on GetBase of the
					// value, since the interface itself is what SetElementName is not given.
					m_EventCondition = value;
					SetElementName(value.GetBase(), "EventCondition");
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("EventCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("EventCountCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(EventCountConditionType))]
		public EventCountConditionType EventCountCondition
		{
			get
			{
				return m_EventCountCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "EventCountCondition");
				if (value == null)
				{
					m_EventCountCondition = null;
				}
				else
				{
					SetElementName(value, "EventCountCondition");
					m_EventCountCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("EventCountCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("EventValueCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(SingleValueConditionType))]
		public SingleValueConditionType EventValueCondition
		{
			get
			{
				return m_EventValueCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "EventValueCondition");
				if (value == null)
				{
					m_EventValueCondition = null;
				}
				else
				{
					SetElementName(value, "EventValueCondition");
					m_EventValueCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("EventValueCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("EventValueSetCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(ValueSetConditionType))]
		public ValueSetConditionType EventValueSetCondition
		{
			get
			{
				return m_EventValueSetCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "EventValueSetCondition");
				if (value == null)
				{
					m_EventValueSetCondition = null;
				}
				else
				{
					SetElementName(value, "EventValueSetCondition");
					m_EventValueSetCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("EventValueSetCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("ParamValueCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(SingleValueConditionType))]
		public SingleValueConditionType ParamValueCondition
		{
			get
			{
				return m_ParamValueCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "ParamValueCondition");
				if (value == null)
				{
					m_ParamValueCondition = null;
				}
				else
				{
					SetElementName(value, "ParamValueCondition");
					m_ParamValueCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("ParamValueCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("UserDefinedValueCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(SingleValueConditionType))]
		public SingleValueConditionType UserDefinedValueCondition
		{
			get
			{
				return m_UserDefinedValueCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "UserDefinedValueCondition");
				if (value == null)
				{
					m_UserDefinedValueCondition = null;
				}
				else
				{
					SetElementName(value, "UserDefinedValueCondition");
					m_UserDefinedValueCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("UserDefinedValueCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("CompositeEventCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(CompositeEventConditionType))]
		public CompositeEventConditionType CompositeEventCondition
		{
			get
			{
				return m_CompositeEventCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "CompositeEventCondition");
				if (value == null)
				{
					m_CompositeEventCondition = null;
				}
				else
				{
					SetElementName(value, "CompositeEventCondition");
					m_CompositeEventCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("CompositeEventCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("DrugAmountCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(DrugAmountConditionType))]
		public DrugAmountConditionType DrugAmountCondition
		{
			get
			{
				return m_DrugAmountCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "DrugAmountCondition");
				if (value == null)
				{
					m_DrugAmountCondition = null;
				}
				else
				{
					SetElementName(value, "DrugAmountCondition");
					m_DrugAmountCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("DrugAmountCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("DrugInfusionCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(DrugInfusionConditionType))]
		public DrugInfusionConditionType DrugInfusionCondition
		{
			get
			{
				return m_DrugInfusionCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "DrugInfusionCondition");
				if (value == null)
				{
					m_DrugInfusionCondition = null;
				}
				else
				{
					SetElementName(value, "DrugInfusionCondition");
					m_DrugInfusionCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("DrugInfusionCondition");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("ExpressionCondition", "", XmlObjectBase.XmlElementType.Complex, typeof(ExpressionConditionType))]
		public ExpressionConditionType ExpressionCondition
		{
			get
			{
				return m_ExpressionCondition;
			}
			set
			{
				ClearChoice((value == null) ? "" : "ExpressionCondition");
				if (value == null)
				{
					m_ExpressionCondition = null;
				}
				else
				{
					SetElementName(value, "ExpressionCondition");
					m_ExpressionCondition = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("ExpressionCondition");
			}
		}
		

		/// <summary>
		/// Returns the property name of the current branch, for example "DrugAmountCondition", or
		/// the empty string when nothing is selected; it has no setter, so only the branch setters
		/// change it.
		/// </summary>
		public string ChoiceSelectedElement
		{
			get
			{
			  return _validElement;
			}
		}
		 
		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		 

		 
		/// <summary>
		/// Returns this object as its XML base, the same call the EventCondition setter makes on
		/// its interface-typed value.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase) this;
		}


        /// <summary>
        /// Setting it raises a change notification but leaves the choice and its selected name as
        /// they are.
        /// </summary>
        public System.Windows.Point Location
        {
          get
          {
             return m_Location;
          }
          set
          {
             m_Location = value;
            // Raise the notification event for the property changing
            NotifyPropertyChanged("Location");
          }
        }
	}
}
