/*
 * Models one item of a view, which is one of eight event kinds or a composite view item, together
 * with two optional boolean attributes, IncludeInView and PreselectInView, for the XML runtime.
 * The branch fields act as a choice: each setter calls ClearChoice, which nulls them all and
 * records the new property name, so at most one is filled when set through the properties. Each
 * attribute pairs a value with a validity flag; the getter throws while the flag is false, and
 * flipping the flag resets the value to its default. Clone copies both flags and values and
 * deep-copies the filled branch.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Xml;
using LiquidTechnologies.Runtime.Net40.Validation;
using Zalrevel.ScenarioFile;


namespace Zalrevel.ScenarioFileLib
{
	[LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Choice, XmlObjectBase.XmlElementType.Complex, "AnyViewItemType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false )]
	public class AnyViewItemType:XmlCommonBase
	{
		/// <summary>
		/// Each attribute has a value field and an IsValid flag saying whether the value counts as
		/// present.
		/// </summary>
		protected bool m_IsValidIncludeInView;
		protected bool m_IncludeInView;
		protected bool m_IsValidPreselectInView;
		protected bool m_PreselectInView;
		/// <summary>
		/// One field per alternative of the choice; only the setters and ClearChoice change them.
		/// </summary>
		protected IEventType m_Event;
		protected DrugEventType m_DrugEvent;
		protected BoolEventType m_BoolEvent;
		protected IntEventType m_IntEvent;
		protected DoubleEventType m_DoubleEvent;
		protected EnumEventType m_EnumEvent;
		protected StringEventType m_StringEvent;
		protected CompositeViewItemType m_CompositeViewItem;
		/// <summary>
		/// Property name of the selected branch, or the empty string when none is set.
		/// </summary>
		protected string _validElement;
		/// <summary>
		/// Uses the type name as the element name when no other name is given.
		/// </summary>
		public AnyViewItemType()
		{
		  _elementName="AnyViewItemType";
			Init();
		}
		/// <summary>
		/// Takes the element name from the caller; Clone uses this to keep the copy's name.
		/// </summary>
		public AnyViewItemType(string elementName)
		{
		  _elementName = elementName;
			Init();
		}
		/// <summary>
		/// Both attributes start valid with their defaults, so a fresh object reads IncludeInView
		/// as true and PreselectInView as false rather than throwing; no branch is selected.
		/// </summary>
		protected override void Init()
		{
		  Registration.iRegistrationIndicator=0;
			// The default is parsed from the same string the attribute info below declares,
			// through the runtime's boolean conversion with collapsed whitespace.
			m_IncludeInView = Conversions.booleanFromString( "true", WhitespaceUtils.WhitespaceRule.Collapse );
			m_IsValidIncludeInView = true;
			m_PreselectInView = Conversions.booleanFromString( "false", WhitespaceUtils.WhitespaceRule.Collapse );
			m_IsValidPreselectInView = true;
			m_Event = null;
			m_DrugEvent = null;
			m_BoolEvent = null;
			m_IntEvent = null;
			m_DoubleEvent = null;
			m_EnumEvent = null;
			m_StringEvent = null;
			m_CompositeViewItem = null;
			_validElement = "";
		}
		/// <summary>
		/// Nulls every branch and records the new selection; the two attributes are not part of the
		/// choice and keep their values and flags.
		/// </summary>
		protected void ClearChoice(string selectedElement)
		{
			m_Event = null;
			m_DrugEvent = null;
			m_BoolEvent = null;
			m_IntEvent = null;
			m_DoubleEvent = null;
			m_EnumEvent = null;
			m_StringEvent = null;
			m_CompositeViewItem = null;
			_validElement = selectedElement;
		}

		/// <summary>
		/// Copies the attribute values and flags as they are, including an invalid flag, then
		/// clones each non-null branch through its own Clone so the copy shares no child objects
		/// with the original.
		/// </summary>
		public override object Clone()
		{
		  AnyViewItemType cloneObject = new AnyViewItemType(_elementName);

			cloneObject.m_IncludeInView = this.m_IncludeInView;
			cloneObject.m_IsValidIncludeInView = this.m_IsValidIncludeInView;
			cloneObject.m_PreselectInView = this.m_PreselectInView;
			cloneObject.m_IsValidPreselectInView = this.m_IsValidPreselectInView;

			cloneObject.m_Event = null;
			if (m_Event != null)
			{
				cloneObject.m_Event = (IEventType)m_Event.Clone();
			}
			cloneObject.m_DrugEvent = null;
			if (m_DrugEvent != null)
			{
				cloneObject.m_DrugEvent = (DrugEventType)m_DrugEvent.Clone();
			}
			cloneObject.m_BoolEvent = null;
			if (m_BoolEvent != null)
			{
				cloneObject.m_BoolEvent = (BoolEventType)m_BoolEvent.Clone();
			}
			cloneObject.m_IntEvent = null;
			if (m_IntEvent != null)
			{
				cloneObject.m_IntEvent = (IntEventType)m_IntEvent.Clone();
			}
			cloneObject.m_DoubleEvent = null;
			if (m_DoubleEvent != null)
			{
				cloneObject.m_DoubleEvent = (DoubleEventType)m_DoubleEvent.Clone();
			}
			cloneObject.m_EnumEvent = null;
			if (m_EnumEvent != null)
			{
				cloneObject.m_EnumEvent = (EnumEventType)m_EnumEvent.Clone();
			}
			cloneObject.m_StringEvent = null;
			if (m_StringEvent != null)
			{
				cloneObject.m_StringEvent = (StringEventType)m_StringEvent.Clone();
			}
			cloneObject.m_CompositeViewItem = null;
			if (m_CompositeViewItem != null)
			{
				cloneObject.m_CompositeViewItem = (CompositeViewItemType)m_CompositeViewItem.Clone();
			}
			cloneObject._validElement = _validElement;
			return cloneObject;
		}
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		 

		[AttributeInfoPrimitiveAttribute("IncludeInView", "", "IsValidIncludeInView", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool IncludeInView
		{
			get
			{
				// Reading an attribute whose flag is false throws instead of returning the stored
				// value.
				if (!m_IsValidIncludeInView)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property IncludeInView is not valid. Set IncludeInViewValid = true");
				}
				return m_IncludeInView;
			}
			set
			{
				// The restriction check runs before any state changes, so if it throws, the old
				// value and flag are kept.
				CheckAttributeRestriction(0, value);
				m_IsValidIncludeInView = true;
				m_IncludeInView = value;
				// Raise the notification event for the property changing
				NotifyPropertyChanged("IncludeInView");
			}
		 }
		
		
		public bool IsValidIncludeInView
		{
			get
			{
				return m_IsValidIncludeInView;
			}
			set
			{
				// Only a change of flag does anything. The value is first reset to its default
				// through the IncludeInView setter, which also marks it valid and raises a
				// notification, and then the flag is overwritten. Example: setting false on a
				// valid attribute holding false leaves the value true and the flag false, so the
				// getter then throws.
				if (value != m_IsValidIncludeInView)
				{
					IncludeInView = Conversions.booleanFromString( "true", WhitespaceUtils.WhitespaceRule.Collapse );
					m_IsValidIncludeInView = value;
				}
			}
		}
		 

		[AttributeInfoPrimitiveAttribute("PreselectInView", "", "IsValidPreselectInView", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool PreselectInView
		{
			get
			{
				if (!m_IsValidPreselectInView)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property PreselectInView is not valid. Set PreselectInViewValid = true");
				}
				return m_PreselectInView;
			}
			set
			{
				// Same ordering as IncludeInView, with restriction index 1 instead of 0.
				CheckAttributeRestriction(1, value);
				m_IsValidPreselectInView = true;
				m_PreselectInView = value;
				// Raise the notification event for the property changing
				NotifyPropertyChanged("PreselectInView");
			}
		 }
		
		
		public bool IsValidPreselectInView
		{
			get
			{
				return m_IsValidPreselectInView;
			}
			set
			{
				if (value != m_IsValidPreselectInView)
				{
					// Resets to the default false before the flag is written, so turning the flag
					// back on yields false, not the earlier value.
					PreselectInView = Conversions.booleanFromString( "false", WhitespaceUtils.WhitespaceRule.Collapse );
					m_IsValidPreselectInView = value;
				}
			}
		}
		 

		/// <summary>
		/// The property type is an interface, so the attribute names a ClassFactory method rather
		/// than a concrete type to build the object.
		/// </summary>
		[ElementInfoChoiceAbsClsOptAttribute("Event", "", XmlObjectBase.XmlElementType.Complex, typeof(ClassFactory), "IEventTypeCreateObject")]
		public IEventType event_
		{
			get
			{
				return m_Event;
			}
			set
			{
				// The selection records the property name "event_" while the element is written as
				// "Event", so ChoiceSelectedElement reports "event_" for this branch.
				ClearChoice((value == null) ? "" : "event_");
				if (value == null)
				{
					m_Event = null;
				}
				else
				{
					m_Event = value;
					// The field is stored first and the element name is set on GetBase of the
					// value, since the value is held through an interface.
					SetElementName(value.GetBase(), "Event");
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("event_");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("DrugEvent", "", XmlObjectBase.XmlElementType.Complex, typeof(DrugEventType))]
		public DrugEventType DrugEvent
		{
			get
			{
				return m_DrugEvent;
			}
			set
			{
				ClearChoice((value == null) ? "" : "DrugEvent");
				if (value == null)
				{
					m_DrugEvent = null;
				}
				else
				{
					SetElementName(value, "DrugEvent");
					m_DrugEvent = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("DrugEvent");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("BoolEvent", "", XmlObjectBase.XmlElementType.Complex, typeof(BoolEventType))]
		public BoolEventType BoolEvent
		{
			get
			{
				return m_BoolEvent;
			}
			set
			{
				ClearChoice((value == null) ? "" : "BoolEvent");
				if (value == null)
				{
					m_BoolEvent = null;
				}
				else
				{
					SetElementName(value, "BoolEvent");
					m_BoolEvent = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("BoolEvent");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("IntEvent", "", XmlObjectBase.XmlElementType.Complex, typeof(IntEventType))]
		public IntEventType IntEvent
		{
			get
			{
				return m_IntEvent;
			}
			set
			{
				ClearChoice((value == null) ? "" : "IntEvent");
				if (value == null)
				{
					m_IntEvent = null;
				}
				else
				{
					SetElementName(value, "IntEvent");
					m_IntEvent = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("IntEvent");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("DoubleEvent", "", XmlObjectBase.XmlElementType.Complex, typeof(DoubleEventType))]
		public DoubleEventType DoubleEvent
		{
			get
			{
				return m_DoubleEvent;
			}
			set
			{
				ClearChoice((value == null) ? "" : "DoubleEvent");
				if (value == null)
				{
					m_DoubleEvent = null;
				}
				else
				{
					SetElementName(value, "DoubleEvent");
					m_DoubleEvent = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("DoubleEvent");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("EnumEvent", "", XmlObjectBase.XmlElementType.Complex, typeof(EnumEventType))]
		public EnumEventType EnumEvent
		{
			get
			{
				return m_EnumEvent;
			}
			set
			{
				ClearChoice((value == null) ? "" : "EnumEvent");
				if (value == null)
				{
					m_EnumEvent = null;
				}
				else
				{
					SetElementName(value, "EnumEvent");
					m_EnumEvent = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("EnumEvent");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("StringEvent", "", XmlObjectBase.XmlElementType.Complex, typeof(StringEventType))]
		public StringEventType StringEvent
		{
			get
			{
				return m_StringEvent;
			}
			set
			{
				ClearChoice((value == null) ? "" : "StringEvent");
				if (value == null)
				{
					m_StringEvent = null;
				}
				else
				{
					SetElementName(value, "StringEvent");
					m_StringEvent = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("StringEvent");
			}
		}
		

		[ElementInfoChoiceClsOptAttribute("CompositeViewItem", "", XmlObjectBase.XmlElementType.Complex, typeof(CompositeViewItemType))]
		public CompositeViewItemType CompositeViewItem
		{
			get
			{
				return m_CompositeViewItem;
			}
			set
			{
				ClearChoice((value == null) ? "" : "CompositeViewItem");
				if (value == null)
				{
					m_CompositeViewItem = null;
				}
				else
				{
					SetElementName(value, "CompositeViewItem");
					m_CompositeViewItem = value;
				}
				// Raise the notification event for the property changing
				NotifyPropertyChanged("CompositeViewItem");
			}
		}
		

		/// <summary>
		/// Returns the property name of the current branch, or the empty string when none is
		/// selected.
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
		/// Returns this object as its XML base, the same call the event_ setter makes on its value.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase) this;
		}
	}
}
