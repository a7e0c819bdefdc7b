/*
 * Represents one log entry that is an XML choice among twelve child elements of several types:
 * parameter and user-defined variable sets, comment, instructor feedback, event and fast-forward
 * markers. Each setter calls ClearChoice before storing, so assigning one child drops whichever
 * was held before. ChoiceSelectedElement reports the name recorded by the last setter, or "" when
 * nothing is held. Clone makes a deep copy by cloning the held child.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	// Main Type: AnyLogItemType
	[XmlObjectInfo(XmlElementGroupType.Choice, XmlElementType.Element, "AnyLogItemType", "", true, false, Conversions.ConversionType.type_none, null, false)]
	public class AnyLogItemType : XmlCommonBase
	{
		/// <summary>
		/// All twelve choice fields start null and no element is selected. The Registration write
		/// triggers the static registration, as in the other generated types.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_InitialParameterValues = null;
			m_FinalParameterValues = null;
			m_InitialUdvValues = null;
			m_FinalUdvValues = null;
			m_ParameterValues = null;
			m_Comment = null;
			m_InstructorFeedback = null;
			m_CompositeEventStart = null;
			m_Event = null;
			m_DrugEvent = null;
			m_FastForwardStart = null;
			m_FastForwardStop = null;
			this._validElement = "";
		}

		public AnyLogItemType()
		{
			_elementName = "AnyLogItemType";
			this.Init();
		}

		public AnyLogItemType(string elementName)
		{
			_elementName = elementName;
			this.Init();
		}
		/// <summary>
		/// Nulls every choice field, not just the current one, then records selectedElement.
		/// Setters must call this before storing their own field, or it would null the new value as
		/// well. Callers pass "" when clearing.
		/// </summary>
		protected void ClearChoice(string selectedElement)
		{
			m_InitialParameterValues = null;
			m_FinalParameterValues = null;
			m_InitialUdvValues = null;
			m_FinalUdvValues = null;
			m_ParameterValues = null;
			m_Comment = null;
			m_InstructorFeedback = null;
			m_CompositeEventStart = null;
			m_Event = null;
			m_DrugEvent = null;
			m_FastForwardStart = null;
			m_FastForwardStop = null;
			this._validElement = selectedElement;
		}

		/// <summary>
		/// This is a deep copy. Each non-null child is duplicated through its own Clone and cast
		/// back, so the copy and the original share no child objects. Under the choice rule only
		/// one of the checks below finds a child.
		/// </summary>
		public override object Clone()
		{
			AnyLogItemType tempObj = new AnyLogItemType(_elementName);
			tempObj.m_InitialParameterValues = null;
			if (this.m_InitialParameterValues != null)
			{
				tempObj.m_InitialParameterValues = (ParameterValuesType)this.m_InitialParameterValues.Clone();
			}
			tempObj.m_FinalParameterValues = null;
			if (this.m_FinalParameterValues != null)
			{
				tempObj.m_FinalParameterValues = (ParameterValuesType)this.m_FinalParameterValues.Clone();
			}
			tempObj.m_InitialUdvValues = null;
			if (this.m_InitialUdvValues != null)
			{
				tempObj.m_InitialUdvValues = (UserDefinedVariablesType)this.m_InitialUdvValues.Clone();
			}
			tempObj.m_FinalUdvValues = null;
			if (this.m_FinalUdvValues != null)
			{
				tempObj.m_FinalUdvValues = (UserDefinedVariablesType)this.m_FinalUdvValues.Clone();
			}
			tempObj.m_ParameterValues = null;
			if (this.m_ParameterValues != null)
			{
				tempObj.m_ParameterValues = (ParameterValuesType)this.m_ParameterValues.Clone();
			}
			tempObj.m_Comment = null;
			if (this.m_Comment != null)
			{
				tempObj.m_Comment = (CommentType)this.m_Comment.Clone();
			}
			tempObj.m_InstructorFeedback = null;
			if (this.m_InstructorFeedback != null)
			{
				tempObj.m_InstructorFeedback = (InstructorFeedbackType)this.m_InstructorFeedback.Clone();
			}
			tempObj.m_CompositeEventStart = null;
			if (this.m_CompositeEventStart != null)
			{
				tempObj.m_CompositeEventStart = (CompositeEventStartType)this.m_CompositeEventStart.Clone();
			}
			tempObj.m_Event = null;
			if (this.m_Event != null)
			{
				tempObj.m_Event = (EventType)this.m_Event.Clone();
			}
			tempObj.m_DrugEvent = null;
			if (this.m_DrugEvent != null)
			{
				tempObj.m_DrugEvent = (DrugEventType)this.m_DrugEvent.Clone();
			}
			tempObj.m_FastForwardStart = null;
			if (this.m_FastForwardStart != null)
			{
				tempObj.m_FastForwardStart = (FastForwardStartType)this.m_FastForwardStart.Clone();
			}
			tempObj.m_FastForwardStop = null;
			if (this.m_FastForwardStop != null)
			{
				tempObj.m_FastForwardStop = (FastForwardStopType)this.m_FastForwardStop.Clone();
			}
			// The selected name is copied unchanged, so the copy reports the same
			// ChoiceSelectedElement.
			tempObj._validElement = _validElement;
			return tempObj;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Holds the child while InitialParameterValues is the chosen element, and null otherwise.
		/// </summary>
		protected ParameterValuesType m_InitialParameterValues;
		//////////////////////////////////////////////////////////////////
		// Property: InitialParameterValues
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("InitialParameterValues", "", XmlElementType.Element, typeof(ParameterValuesType))]
		////////////////////////////////////////////////////////////////
		public ParameterValuesType InitialParameterValues
		{
			get
			{
				return m_InitialParameterValues;
			}
			// Clearing comes first. A null value empties the whole choice and records "". Example:
			// with Comment held, assigning InitialParameterValues = null also drops Comment, and
			// ChoiceSelectedElement becomes "".
			set
			{
				ClearChoice((value == null)? "":"InitialParameterValues");
				if (value == null)
				{
					m_InitialParameterValues = null;
					return;
				}
				
				// SetElementName gives the child the tag it is written under. A
				// ParameterValuesType object therefore serializes as InitialParameterValues here,
				// whatever name it was built with.
				SetElementName(value, "InitialParameterValues");
				m_InitialParameterValues = value;
			}
		}
		
		
		protected ParameterValuesType m_FinalParameterValues;
		//////////////////////////////////////////////////////////////////
		// Property: FinalParameterValues
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("FinalParameterValues", "", XmlElementType.Element, typeof(ParameterValuesType))]
		////////////////////////////////////////////////////////////////
		public ParameterValuesType FinalParameterValues
		{
			get
			{
				return m_FinalParameterValues;
			}
			set
			{
				ClearChoice((value == null)? "":"FinalParameterValues");
				if (value == null)
				{
					m_FinalParameterValues = null;
					return;
				}
				
				// Final values use the same ParameterValuesType as the initial ones; only the
				// element name set here tells them apart in the XML.
				SetElementName(value, "FinalParameterValues");
				m_FinalParameterValues = value;
			}
		}
		
		
		protected UserDefinedVariablesType m_InitialUdvValues;
		//////////////////////////////////////////////////////////////////
		// Property: InitialUdvValues
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("InitialUdvValues", "", XmlElementType.Element, typeof(UserDefinedVariablesType))]
		////////////////////////////////////////////////////////////////
		public UserDefinedVariablesType InitialUdvValues
		{
			get
			{
				return m_InitialUdvValues;
			}
			set
			{
				ClearChoice((value == null)? "":"InitialUdvValues");
				if (value == null)
				{
					m_InitialUdvValues = null;
					return;
				}
				
				// InitialUdvValues and FinalUdvValues share UserDefinedVariablesType, so the
				// element name assigned here is what distinguishes them.
				SetElementName(value, "InitialUdvValues");
				m_InitialUdvValues = value;
			}
		}
		
		
		protected UserDefinedVariablesType m_FinalUdvValues;
		//////////////////////////////////////////////////////////////////
		// Property: FinalUdvValues
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("FinalUdvValues", "", XmlElementType.Element, typeof(UserDefinedVariablesType))]
		////////////////////////////////////////////////////////////////
		public UserDefinedVariablesType FinalUdvValues
		{
			get
			{
				return m_FinalUdvValues;
			}
			set
			{
				ClearChoice((value == null)? "":"FinalUdvValues");
				if (value == null)
				{
					m_FinalUdvValues = null;
					return;
				}
				
				SetElementName(value, "FinalUdvValues");
				m_FinalUdvValues = value;
			}
		}
		
		
		protected ParameterValuesType m_ParameterValues;
		//////////////////////////////////////////////////////////////////
		// Property: ParameterValues
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("ParameterValues", "", XmlElementType.Element, typeof(ParameterValuesType))]
		////////////////////////////////////////////////////////////////
		public ParameterValuesType ParameterValues
		{
			get
			{
				return m_ParameterValues;
			}
			set
			{
				ClearChoice((value == null)? "":"ParameterValues");
				if (value == null)
				{
					m_ParameterValues = null;
					return;
				}
				
				// This is the third choice backed by ParameterValuesType. Assigning it discards
				// either initial or final parameter values already held.
				SetElementName(value, "ParameterValues");
				m_ParameterValues = value;
			}
		}
		
		
		protected CommentType m_Comment;
		//////////////////////////////////////////////////////////////////
		// Property: Comment
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("Comment", "", XmlElementType.Element, typeof(CommentType))]
		////////////////////////////////////////////////////////////////
		public CommentType Comment
		{
			get
			{
				return m_Comment;
			}
			set
			{
				ClearChoice((value == null)? "":"Comment");
				if (value == null)
				{
					m_Comment = null;
					return;
				}
				
				// The comment child is renamed to Comment, so a CommentType built under another
				// name still appears under this tag.
				SetElementName(value, "Comment");
				m_Comment = value;
			}
		}
		
		
		protected InstructorFeedbackType m_InstructorFeedback;
		//////////////////////////////////////////////////////////////////
		// Property: InstructorFeedback
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("InstructorFeedback", "", XmlElementType.Element, typeof(InstructorFeedbackType))]
		////////////////////////////////////////////////////////////////
		public InstructorFeedbackType InstructorFeedback
		{
			get
			{
				return m_InstructorFeedback;
			}
			set
			{
				ClearChoice((value == null)? "":"InstructorFeedback");
				if (value == null)
				{
					m_InstructorFeedback = null;
					return;
				}
				
				SetElementName(value, "InstructorFeedback");
				m_InstructorFeedback = value;
			}
		}
		
		
		protected CompositeEventStartType m_CompositeEventStart;
		//////////////////////////////////////////////////////////////////
		// Property: CompositeEventStart
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("CompositeEventStart", "", XmlElementType.Element, typeof(CompositeEventStartType))]
		////////////////////////////////////////////////////////////////
		public CompositeEventStartType CompositeEventStart
		{
			get
			{
				return m_CompositeEventStart;
			}
			set
			{
				ClearChoice((value == null)? "":"CompositeEventStart");
				if (value == null)
				{
					m_CompositeEventStart = null;
					return;
				}
				
				SetElementName(value, "CompositeEventStart");
				m_CompositeEventStart = value;
			}
		}
		
		
		protected EventType m_Event;
		//////////////////////////////////////////////////////////////////
		// Property: event_
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("Event", "", XmlElementType.Element, typeof(EventType))]
		////////////////////////////////////////////////////////////////
		public EventType event_
		{
			get
			{
				return m_Event;
			}
			set
			{
				// The selected element is recorded as "event_", the property name, while the child
				// is renamed to "Event" below. ChoiceSelectedElement therefore reads "event_" for
				// this choice.
				ClearChoice((value == null)? "":"event_");
				if (value == null)
				{
					m_Event = null;
					return;
				}
				
				SetElementName(value, "Event");
				m_Event = value;
			}
		}
		
		
		protected DrugEventType m_DrugEvent;
		//////////////////////////////////////////////////////////////////
		// Property: DrugEvent
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("DrugEvent", "", XmlElementType.Element, typeof(DrugEventType))]
		////////////////////////////////////////////////////////////////
		public DrugEventType DrugEvent
		{
			get
			{
				return m_DrugEvent;
			}
			set
			{
				ClearChoice((value == null)? "":"DrugEvent");
				if (value == null)
				{
					m_DrugEvent = null;
					return;
				}
				
				// Assigning a drug event replaces any plain event held in m_Event, because both
				// are choices of the same group.
				SetElementName(value, "DrugEvent");
				m_DrugEvent = value;
			}
		}
		
		
		protected FastForwardStartType m_FastForwardStart;
		//////////////////////////////////////////////////////////////////
		// Property: FastForwardStart
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("FastForwardStart", "", XmlElementType.Element, typeof(FastForwardStartType))]
		////////////////////////////////////////////////////////////////
		public FastForwardStartType FastForwardStart
		{
			get
			{
				return m_FastForwardStart;
			}
			set
			{
				// Setting FastForwardStart replaces a held FastForwardStop, and the reverse, since
				// both are choices of the one group.
				ClearChoice((value == null)? "":"FastForwardStart");
				if (value == null)
				{
					m_FastForwardStart = null;
					return;
				}
				
				SetElementName(value, "FastForwardStart");
				m_FastForwardStart = value;
			}
		}
		
		
		protected FastForwardStopType m_FastForwardStop;
		//////////////////////////////////////////////////////////////////
		// Property: FastForwardStop
		//////////////////////////////////////////////////////////////////
		[ElementInfoChoiceClsOpt("FastForwardStop", "", XmlElementType.Element, typeof(FastForwardStopType))]
		////////////////////////////////////////////////////////////////
		public FastForwardStopType FastForwardStop
		{
			get
			{
				return m_FastForwardStop;
			}
			set
			{
				ClearChoice((value == null)? "":"FastForwardStop");
				if (value == null)
				{
					m_FastForwardStop = null;
					return;
				}
				
				SetElementName(value, "FastForwardStop");
				m_FastForwardStop = value;
			}
		}
		
		
		/// <summary>
		/// In this class it is written only by Init, ClearChoice and Clone, and callers see it
		/// read-only through ChoiceSelectedElement.
		/// </summary>
		protected string _validElement;
		public string ChoiceSelectedElement
		{
			get
			{
				return _validElement;
			}
		}
		
		/// <summary>
		/// The element has an empty namespace, matching TargetNamespace.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}

	}
}
