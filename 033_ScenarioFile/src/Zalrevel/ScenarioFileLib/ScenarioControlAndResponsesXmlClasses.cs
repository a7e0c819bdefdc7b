/*
 * Maps scenario XML for reporter roles and event responses onto objects built on XmlCommonBase and
 * the LiquidTechnologies runtime, using five classes: role id lists, role lists, single roles,
 * response groups and the set of responses a group can hold. Each constructor stores the element
 * name the object is written under and then calls Init, which resets the shared static
 * Registration.iRegistrationIndicator to 0 and gives every field its starting value. Child objects
 * are attached through property setters that rename the child with SetElementName and raise
 * NotifyPropertyChanged. Clone builds a fresh instance with the same element name and deep-copies
 * children by calling their own Clone. Optional attributes are held as a value plus an IsValid
 * flag: reading the value while the flag is false throws LtInvalidStateException, and writing any
 * value sets the flag back to true.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WS_Rules = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using XmlElementGroupType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType;
using XmlElementType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType;


namespace Zalrevel.ScenarioFileLib 
{
    #region ReporterRoleIdsTypeClass
	// Element- ReporterRoleIdsType
	//
	// This 'complexType' is used to reference zero or more individual reporter roles.
	[XmlObjectInfoAttribute(XmlElementGroupType.ELEMENT_SEQUENCE, XmlElementType.XET_COMPLEX_TYPE,
		  "ReporterRoleIdsType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.CT_NO_COV, null, false)]
	public class ReporterRoleIdsType 	: Zalrevel.ScenarioFile.XmlCommonBase
	{
	   // Private Data 
		protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<uint> m_ReporterRoleIdCol;


		/// <summary>
		/// Both constructors set the element name first and then call Init, which creates the empty
		/// id collection; without Init, m_ReporterRoleIdCol would stay null and both Clone and
		/// ReporterRoleIdCol would hand out or iterate a null reference.
		/// </summary>
		public ReporterRoleIdsType()
		{
			_elementName = "ReporterRoleIdsType";
			Init();
		}
		/// <summary>
		/// Clone uses this overload so that a copy keeps the element name of its source rather than
		/// falling back to the type name.
		/// </summary>
		public ReporterRoleIdsType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		override protected void Init()
		{
			// The indicator is a static shared by every class in this file, so constructing any
			// instance of any of them sets it back to 0.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// Each item is written as a "ReporterRoleId" element and converted as an unsigned
			// 32-bit value after whitespace is collapsed, so an input such as " 7 " reads as 7.
			m_ReporterRoleIdCol =new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<uint>(
						"ReporterRoleId"
						,""
					, ConversionType.CT_U4 
					,1
					,-1
					, null
					,WS_Rules.WS_COLLAPSE
					, new PrimitiveRestrictions("","-1", "-1", "", "", "", "", "-1", "-1", "-1"));

		}

		
		/////////////////////////////////////////////////////////////////
		override public object Clone()
		{
			
			// Target element type
			ReporterRoleIdsType y = new ReporterRoleIdsType(_elementName);
			// Copy each attribute in turn.  Each data member will
			// either have a public clone method or it will
			// support ICloneable (which will either be a primitive type
			// or a ML class.

			
			// Create local objects and clone according to cardinality
			
				// Process cardinality as "unbounded"
				foreach(uint oEl in m_ReporterRoleIdCol)
				{
					// Because uint is a value type, Add stores a copy of each number, so changing
					// the clone's list never touches the source; an empty source yields an empty
					// clone.
					y.m_ReporterRoleIdCol.Add(oEl);
				}

	        return y;
		}
		///////////////////////////////////////////////////////////////////

		override protected string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		
		/// <summary>
		/// There is no setter, so the collection instance made in Init is the only one this object
		/// ever holds; callers add and remove ids on it in place.
		/// </summary>
		[ElementInfoSeqPrimColAttribute("ReporterRoleId","")]
		public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<uint> ReporterRoleIdCol
		{
			get { return m_ReporterRoleIdCol;}
		} 
		


		/// <summary>
		/// Returns the same namespace string as TargetNamespace; if one is changed, the other must
		/// be changed to match.
		/// </summary>
		public override String Namespace
		{
			get {return  "http://www.zalrevel.com/Scenario" ;}
		}

		/// <summary>
		/// The object itself is the XmlObjectBase the runtime works with, so no wrapper is
		/// returned.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	} // End of ReporterRoleIdsType
	#endregion
	#region ReporterRolesTypeClass
	// Element- ReporterRolesType
	//
	// This 'complexType' is used to declare the pre-defined reporter roles in a scenario.
	[XmlObjectInfoAttribute(XmlElementGroupType.ELEMENT_SEQUENCE, XmlElementType.XET_COMPLEX_TYPE,
		  "ReporterRolesType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.CT_NO_COV, null, false)]
	public class ReporterRolesType 	: Zalrevel.ScenarioFile.XmlCommonBase
	{
	   // Private Data 
		protected Zalrevel.ScenarioFile.XmlObjectCollection<ReporterRoleType>     m_ReporterRoleCol;


		/// <summary>
		/// As in the id list, the element name is set before Init, and Init alone creates the role
		/// collection that Clone and ReporterRoleCol depend on.
		/// </summary>
		public ReporterRolesType()
		{
			_elementName = "ReporterRolesType";
			Init();
		}
		public ReporterRolesType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		override protected void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// Starts empty; each item is written as a "ReporterRole" element holding a full
			// ReporterRoleType.
			m_ReporterRoleCol = new Zalrevel.ScenarioFile.XmlObjectCollection<ReporterRoleType>("ReporterRole","",1, -1, false);

		}

		
		/////////////////////////////////////////////////////////////////
		override public object Clone()
		{
			
			// Target element type
			ReporterRolesType y = new ReporterRolesType(_elementName);
			// Copy each attribute in turn.  Each data member will
			// either have a public clone method or it will
			// support ICloneable (which will either be a primitive type
			// or a ML class.

			
			// Create local objects and clone according to cardinality
			
				// Process cardinality as "unbounded"
				foreach(ReporterRoleType oEl in m_ReporterRoleCol)
				{
					// Each role is deep-copied through its own Clone, so editing a role in the
					// copy leaves the matching role in the source unchanged.
					y.m_ReporterRoleCol.Add((ReporterRoleType)oEl.Clone());
				}

	        return y;
		}
		///////////////////////////////////////////////////////////////////

		override protected string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		
		/// <summary>
		/// Marks the collection as a sequence of complex-type elements, unlike the id list, whose
		/// items are primitive values.
		/// </summary>
		[ElementInfoSeqClsColAttribute("ReporterRole","", XmlElementType.XET_COMPLEX_TYPE)]	
		public Zalrevel.ScenarioFile.XmlObjectCollection<ReporterRoleType> ReporterRoleCol
		{
			get { return m_ReporterRoleCol;}
		} 
		


		public override String Namespace
		{
			get {return  "http://www.zalrevel.com/Scenario" ;}
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	} // End of ReporterRolesType
	#endregion
	#region ReporterRoleTypeClass
	// Element- ReporterRoleType
	//
	// This 'complexType' is used to declare a single reporter role.
	[XmlObjectInfoAttribute(XmlElementGroupType.ELEMENT_SEQUENCE, XmlElementType.XET_COMPLEX_TYPE,
		  "ReporterRoleType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.CT_NO_COV, null, false)]
	public class ReporterRoleType 	: Zalrevel.ScenarioFile.XmlCommonBase
	{
	   // Private Data 

        protected uint						m_Id;
        protected bool						m_IsValidDefaultColorIndex;
        protected int						m_DefaultColorIndex;
        protected bool						m_IsInstructorRole;
		protected TranslatableStringType    m_Name;
		protected TranslatableStringType    m_Description;


		/// <summary>
		/// A new role starts with Id 0, DefaultColorIndex -1 marked valid, IsInstructorRole false,
		/// an empty Name and no Description.
		/// </summary>
		public ReporterRoleType()
		{
			_elementName = "ReporterRoleType";
			Init();
		}
		public ReporterRoleType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		override protected void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_Id = 0;
			// Together with the valid flag set on the next line, this means reading
			// DefaultColorIndex on a fresh role returns -1 and does not throw.
			m_DefaultColorIndex = -1;
			m_IsValidDefaultColorIndex = true;
			m_IsInstructorRole = false;
			// Name is the mandatory element, so it is created up front, already named "Name",
			// while the optional Description starts null.
			m_Name = new TranslatableStringType("Name");
			m_Description = null;
		}

		
		/////////////////////////////////////////////////////////////////
		override public object Clone()
		{
			
			// Target element type
			ReporterRoleType y = new ReporterRoleType(_elementName);
			// Copy each attribute in turn.  Each data member will
			// either have a public clone method or it will
			// support ICloneable (which will either be a primitive type
			// or a ML class.
			y.m_Id = m_Id;
			// Scalar fields are copied straight into the fields, bypassing the setters, so cloning
			// runs no CheckAttributeRestriction and raises no change notifications.
			y.m_DefaultColorIndex = m_DefaultColorIndex;
			y.m_IsValidDefaultColorIndex = m_IsValidDefaultColorIndex;
			y.m_IsInstructorRole = m_IsInstructorRole;

			
			// Create local objects and clone according to cardinality
			
				// Process cardinality as "required"
				y.m_Name=null;
				// Name is deep-copied so the two roles never share one TranslatableStringType; a
				// null Name in the source stays null in the copy.
				if (m_Name != null)
				{
                   y.m_Name = (TranslatableStringType)m_Name.Clone();
				}
				// Process cardinality as "optional"
				y.m_Description=null;
				if (m_Description != null)
				{
                   // Description is optional, so a null source value leaves the copy without one.
                   y.m_Description = (TranslatableStringType)m_Description.Clone();
				}

	        return y;
		}
		///////////////////////////////////////////////////////////////////

		override protected string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		
		/// <summary>
		/// Id is an unsigned 32-bit attribute with collapsed whitespace and no default value in its
		/// metadata.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Id", "" ,ConversionType.CT_U4,null, WS_Rules.WS_COLLAPSE,null
			,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Id
		{
			get { return m_Id;} 
			set 
			{
				// The indexes 0, 1 and 2 used by the three attribute setters follow the order in
				// which the attributes are declared in this class; if the check throws, the field
				// and notifications are left untouched.
				CheckAttributeRestriction(0,value);
				m_Id = value;
				// The notification is raised only after the new value is stored, so listeners
				// reading Id see the updated number.
				NotifyPropertyChanged("Id");
			} 
		}
		/// <summary>
		/// If <see cref="IsValidDefaultColorIndex">IsValidDefaultColorIndex</see> is false then you will not be able to read this property, and will receive an LtInvalidStateException.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("DefaultColorIndex", "" , "IsValidDefaultColorIndex", ConversionType.CT_I4,null, WS_Rules.WS_COLLAPSE,"-1"
			,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int DefaultColorIndex
		{
			// Reading the value while the flag is false throws instead of returning the stored
			// number.
			get 
			{ 
				if (!this.m_IsValidDefaultColorIndex)
				{
					throw new LtInvalidStateException("The Property DefaultColorIndex is not valid. Set DefaultColorIndexValid = true");
				}
				return m_DefaultColorIndex;
			} 
			set 
			{
				CheckAttributeRestriction(1,value);
				// Assigning any value, including -1, marks the attribute valid again, so a set
				// always makes it readable.
				m_IsValidDefaultColorIndex = true;
				m_DefaultColorIndex =value;
				NotifyPropertyChanged("DefaultColorIndex");
			} 
		}
        /// <summary>
        /// Get or set whether Property DefaultColorIndex is valid.
        /// </summary>
		public bool IsValidDefaultColorIndex
		{
			// Setting the flag to its current value does nothing, so the stored DefaultColorIndex
			// is kept.
			get
			{
				return m_IsValidDefaultColorIndex;
			}
			set
			{
				// Example: going from true to false, the DefaultColorIndex setter stores -1, sets
				// the flag true and raises a notification, then the next assignment sets the flag
				// false, leaving -1 stored but unreadable; going from false to true stores -1 and
				// leaves it readable.
				if( value != m_IsValidDefaultColorIndex)
				{
                    // Validity is changing - so reset the value to its default
                    this.DefaultColorIndex = Conversions.i4FromString("-1",WS_Rules.WS_COLLAPSE);
					// This assignment must come after the setter call, because that setter always
					// forces the flag to true and would otherwise overwrite the requested false.
					m_IsValidDefaultColorIndex = value;
				}
			}
		}
		/// <summary>
		/// Written as a boolean attribute; it has no valid flag, so it can always be read and
		/// starts false.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("IsInstructorRole", "" ,ConversionType.CT_BOOL,null, WS_Rules.WS_COLLAPSE,null
			,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool IsInstructorRole
		{
			get { return m_IsInstructorRole;} 
			set 
			{
				// Index 2 refers to the third attribute declared here; the value is stored only
				// after this check.
				CheckAttributeRestriction(2,value);
				m_IsInstructorRole = value;
				NotifyPropertyChanged("IsInstructorRole");
			} 
		}
		/// <summary>
		/// Declared mandatory, which is why Init builds a Name and why the setter checks the
		/// incoming value before storing it.
		/// </summary>
		[ElementInfoSeqClsMndAttribute("Name", "", XmlElementType.XET_COMPLEX_TYPE, typeof(TranslatableStringType), false)]	
		public TranslatableStringType Name
		{
			get { return m_Name;}
				set 
			{
				// The value is passed to Throw_IfPropertyIsNull before anything is stored or
				// renamed.
				Throw_IfPropertyIsNull(value, "Name");
				// SetElementName renames the passed object to "Name" whatever element name it was
				// built with, so one instance should not be given to two properties; the second
				// setter would rename it.
				if (value != null) SetElementName(value,"Name");
				m_Name = value; 
				NotifyPropertyChanged("Name");
			} 
		}
		[ElementInfoSeqClsOptAttribute("Description", "", XmlElementType.XET_COMPLEX_TYPE, typeof(TranslatableStringType))]	
		public TranslatableStringType Description
		{
			
			get
			{ 
				return m_Description;
			}
			set 
			{
				// Assigning null removes the optional Description; a non-null value is renamed to
				// "Description" before being stored.
				if (value == null)
				{
				  m_Description = null;
				}
				else
				{
				   SetElementName(value,"Description");
				   m_Description = value;
				}
				NotifyPropertyChanged("Description");
			} 
		}
		


		/// <summary>
		/// Must match TargetNamespace above.
		/// </summary>
		public override String Namespace
		{
			get {return  "http://www.zalrevel.com/Scenario" ;}
		}

		/// <summary>
		/// Returns this role itself as the runtime base object.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	} // End of ReporterRoleType
	#endregion
	#region ResponseGroupTypeClass
	// Element- ResponseGroupType
	//
	// This 'complexType' is used to declare a trend object response that is governed by one or more EventConditions
	[XmlObjectInfoAttribute(XmlElementGroupType.ELEMENT_SEQUENCE, XmlElementType.XET_COMPLEX_TYPE,
		  "ResponseGroupType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.CT_NO_COV, null, false)]
	public class ResponseGroupType 	: Zalrevel.ScenarioFile.XmlCommonBase
	{
	   // Private Data 
		protected InstantTrendType    m_Trend;
		protected ResponsesType    m_Responses;


		/// <summary>
		/// A new group has neither a Trend nor Responses; both are filled only through their
		/// setters or by cloning.
		/// </summary>
		public ResponseGroupType()
		{
			_elementName = "ResponseGroupType";
			Init();
		}
		public ResponseGroupType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		override protected void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_Trend = null;
			m_Responses = null;
		}

		
		/////////////////////////////////////////////////////////////////
		override public object Clone()
		{
			
			// Target element type
			ResponseGroupType y = new ResponseGroupType(_elementName);
			// Copy each attribute in turn.  Each data member will
			// either have a public clone method or it will
			// support ICloneable (which will either be a primitive type
			// or a ML class.

			
			// Create local objects and clone according to cardinality
			
				// Process cardinality as "optional"
				y.m_Trend=null;
				if (m_Trend != null)
				{
                   // The trend is deep-copied through its own Clone and then cast back, so the
                   // copy owns a separate instance.
                   y.m_Trend = (InstantTrendType)m_Trend.Clone();
				}
				// Process cardinality as "optional"
				y.m_Responses=null;
				if (m_Responses != null)
				{
                   // Responses is deep-copied too, which in turn clones whichever response kinds
                   // it holds.
                   y.m_Responses = (ResponsesType)m_Responses.Clone();
				}

	        return y;
		}
		///////////////////////////////////////////////////////////////////

		override protected string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		
		/// <summary>
		/// Optional child; null means the element is left out.
		/// </summary>
		[ElementInfoSeqClsOptAttribute("Trend", "", XmlElementType.XET_COMPLEX_TYPE, typeof(InstantTrendType))]	
		public InstantTrendType Trend
		{
			
			get
			{ 
				return m_Trend;
			}
			set 
			{
				if (value == null)
				{
				  m_Trend = null;
				}
				else
				{
				   // The trend object is renamed to "Trend" before it is stored, so it is written
				   // under this element name.
				   SetElementName(value,"Trend");
				   m_Trend = value;
				}
				NotifyPropertyChanged("Trend");
			} 
		}
		/// <summary>
		/// Optional child holding the set of responses for this group.
		/// </summary>
		[ElementInfoSeqClsOptAttribute("Responses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(ResponsesType))]	
		public ResponsesType Responses
		{
			
			get
			{ 
				return m_Responses;
			}
			set 
			{
				if (value == null)
				{
				  m_Responses = null;
				}
				else
				{
				   // Renamed to "Responses" before storing, for the same reason as Trend.
				   SetElementName(value,"Responses");
				   m_Responses = value;
				}
				NotifyPropertyChanged("Responses");
			} 
		}
		


		public override String Namespace
		{
			get {return  "http://www.zalrevel.com/Scenario" ;}
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	} // End of ResponseGroupType
	#endregion
	#region ResponsesTypeClass
	// Element- ResponsesType
	//
	// This 'complexType' is used to define the <see cref="EventConditionResponse">EventConditionResponses</see>that should be triggered by a specific Event.
	[XmlObjectInfoAttribute(XmlElementGroupType.ELEMENT_SEQUENCE, XmlElementType.XET_COMPLEX_TYPE,
		  "ResponsesType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.CT_NO_COV, null, false)]
	public class ResponsesType 	: Zalrevel.ScenarioFile.XmlCommonBase
	{
	   // Private Data 

        protected bool								m_IsValidSetAllOtherParamsToDefault;
        protected bool								m_SetAllOtherParamsToDefault;
		protected SingleValueResponsesType    m_SingleValueResponses;
		protected HandlerResponseType    m_HandlerResponse;
		protected CommentResponsesType    m_CommentResponses;
		protected InstructorFeedbackResponsesType    m_InstructorFeedbackResponses;
		protected MediaResponsesType    m_MediaResponses;
		protected TrendResponseType    m_TrendResponse;
		protected VocalSoundResponsesType    m_VocalSoundResponses;
		protected SingleValueResponsesType    m_UserDefinedVariableResponses;
		protected TimerVariableResponsesType    m_TimerVariableResponses;
		protected ScenarioControlResponseType    m_ScenarioControlResponse;
		protected InputDialogResponseType    m_InputDialogResponse;
		protected EventResponsesType    m_EventResponses;


		/// <summary>
		/// A new response set has SetAllOtherParamsToDefault false and valid, and none of its
		/// twelve optional response kinds.
		/// </summary>
		public ResponsesType()
		{
			_elementName = "ResponsesType";
			Init();
		}
		public ResponsesType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		override protected void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // False matches the "false" default given in this attribute's metadata, and the valid
            // flag on the next line makes it readable at once.
            m_SetAllOtherParamsToDefault = false;
            m_IsValidSetAllOtherParamsToDefault = true;
            // All twelve child slots start null; each is filled only through its setter or by
            // Clone.
            m_SingleValueResponses = null;
			m_HandlerResponse = null;
			m_CommentResponses = null;
			m_InstructorFeedbackResponses = null;
			m_MediaResponses = null;
			m_TrendResponse = null;
			m_VocalSoundResponses = null;
			m_UserDefinedVariableResponses = null;
			m_TimerVariableResponses = null;
			m_ScenarioControlResponse = null;
			m_InputDialogResponse = null;
			m_EventResponses = null;
		}

		
		/////////////////////////////////////////////////////////////////
		override public object Clone()
		{
			
			// Target element type
			ResponsesType y = new ResponsesType(_elementName);
			// Copy each attribute in turn.  Each data member will
			// either have a public clone method or it will
			// support ICloneable (which will either be a primitive type
			// or a ML class.
			y.m_SetAllOtherParamsToDefault = m_SetAllOtherParamsToDefault;
			// The flag and its value are copied directly, bypassing the setters, so cloning raises
			// no notifications and runs no restriction check.
			y.m_IsValidSetAllOtherParamsToDefault = m_IsValidSetAllOtherParamsToDefault;

			
			// Create local objects and clone according to cardinality
			
				// Process cardinality as "optional"
				y.m_SingleValueResponses=null;
				if (m_SingleValueResponses != null)
				{
                   // Each optional child is deep-copied through its own Clone when present; an
                   // absent child stays null in the copy.
                   y.m_SingleValueResponses = (SingleValueResponsesType)m_SingleValueResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_HandlerResponse=null;
				if (m_HandlerResponse != null)
				{
                   y.m_HandlerResponse = (HandlerResponseType)m_HandlerResponse.Clone();
				}
				// Process cardinality as "optional"
				y.m_CommentResponses=null;
				if (m_CommentResponses != null)
				{
                   y.m_CommentResponses = (CommentResponsesType)m_CommentResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_InstructorFeedbackResponses=null;
				if (m_InstructorFeedbackResponses != null)
				{
                   y.m_InstructorFeedbackResponses = (InstructorFeedbackResponsesType)m_InstructorFeedbackResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_MediaResponses=null;
				if (m_MediaResponses != null)
				{
                   y.m_MediaResponses = (MediaResponsesType)m_MediaResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_TrendResponse=null;
				if (m_TrendResponse != null)
				{
                   y.m_TrendResponse = (TrendResponseType)m_TrendResponse.Clone();
				}
				// Process cardinality as "optional"
				y.m_VocalSoundResponses=null;
				if (m_VocalSoundResponses != null)
				{
                   y.m_VocalSoundResponses = (VocalSoundResponsesType)m_VocalSoundResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_UserDefinedVariableResponses=null;
				if (m_UserDefinedVariableResponses != null)
				{
                   // This slot reuses SingleValueResponsesType, the same type as
                   // SingleValueResponses; the two are told apart only by the element name set on
                   // them.
                   y.m_UserDefinedVariableResponses = (SingleValueResponsesType)m_UserDefinedVariableResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_TimerVariableResponses=null;
				if (m_TimerVariableResponses != null)
				{
                   y.m_TimerVariableResponses = (TimerVariableResponsesType)m_TimerVariableResponses.Clone();
				}
				// Process cardinality as "optional"
				y.m_ScenarioControlResponse=null;
				if (m_ScenarioControlResponse != null)
				{
                   y.m_ScenarioControlResponse = (ScenarioControlResponseType)m_ScenarioControlResponse.Clone();
				}
				// Process cardinality as "optional"
				y.m_InputDialogResponse=null;
				if (m_InputDialogResponse != null)
				{
                   y.m_InputDialogResponse = (InputDialogResponseType)m_InputDialogResponse.Clone();
				}
				// Process cardinality as "optional"
				y.m_EventResponses=null;
				if (m_EventResponses != null)
				{
                   y.m_EventResponses = (EventResponsesType)m_EventResponses.Clone();
				}

	        // The returned copy shares no child objects with the source.
	        return y;
		}
		///////////////////////////////////////////////////////////////////

		override protected string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		
		/// <summary>
		/// Boolean attribute with a default of "false" and a validity flag named in its metadata.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("SetAllOtherParamsToDefault", "" , "IsValidSetAllOtherParamsToDefault", ConversionType.CT_BOOL,null, WS_Rules.WS_COLLAPSE,"false"
			,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool SetAllOtherParamsToDefault
		{
			get 
			{ 
				// Reading while the flag is false throws, even though a value is still stored.
				if (!this.m_IsValidSetAllOtherParamsToDefault)
				{
					throw new LtInvalidStateException("The Property SetAllOtherParamsToDefault is not valid. Set SetAllOtherParamsToDefaultValid = true");
				}
				return m_SetAllOtherParamsToDefault;
			} 
			set 
			{
				CheckAttributeRestriction(0,value);
				// Any assignment, true or false, makes the attribute valid again.
				m_IsValidSetAllOtherParamsToDefault = true;
				m_SetAllOtherParamsToDefault =value;
				NotifyPropertyChanged("SetAllOtherParamsToDefault");
			} 
		}
        /// <summary>
        /// Get or set whether Property SetAllOtherParamsToDefault is valid.
        /// </summary>
		public bool IsValidSetAllOtherParamsToDefault
		{
			// Tells callers whether SetAllOtherParamsToDefault can be read without throwing.
			get
			{
				return m_IsValidSetAllOtherParamsToDefault;
			}
			set
			{
				// Example: going from true to false, the setter stores false, sets the flag true
				// and notifies, then the next line sets the flag false; going from false to true
				// stores false and leaves it readable.
				if( value != m_IsValidSetAllOtherParamsToDefault)
				{
                    // Validity is changing - so reset the value to its default
                    this.SetAllOtherParamsToDefault = Conversions.booleanFromString("false",WS_Rules.WS_COLLAPSE);
					// Must follow the setter call, since that setter forces the flag to true.
					m_IsValidSetAllOtherParamsToDefault = value;
				}
			}
		}
		[ElementInfoSeqClsOptAttribute("SingleValueResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(SingleValueResponsesType))]	
		public SingleValueResponsesType SingleValueResponses
		{
			
			get
			{ 
				return m_SingleValueResponses;
			}
			set 
			{
				// Assigning null removes this optional element; the same pattern holds for every
				// child property below.
				if (value == null)
				{
				  m_SingleValueResponses = null;
				}
				else
				{
				   // Renamed to "SingleValueResponses" before storing; because the object itself
				   // is renamed, an instance shared with UserDefinedVariableResponses would carry
				   // whichever name was set last.
				   SetElementName(value,"SingleValueResponses");
				   m_SingleValueResponses = value;
				}
				NotifyPropertyChanged("SingleValueResponses");
			} 
		}
		[ElementInfoSeqClsOptAttribute("HandlerResponse", "", XmlElementType.XET_COMPLEX_TYPE, typeof(HandlerResponseType))]	
		public HandlerResponseType HandlerResponse
		{
			
			get
			{ 
				return m_HandlerResponse;
			}
			set 
			{
				if (value == null)
				{
				  m_HandlerResponse = null;
				}
				else
				{
				   // Renamed to "HandlerResponse" so the child is written under this element.
				   SetElementName(value,"HandlerResponse");
				   m_HandlerResponse = value;
				}
				NotifyPropertyChanged("HandlerResponse");
			} 
		}
		[ElementInfoSeqClsOptAttribute("CommentResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(CommentResponsesType))]	
		public CommentResponsesType CommentResponses
		{
			
			get
			{ 
				return m_CommentResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_CommentResponses = null;
				}
				else
				{
				   // Renamed to "CommentResponses" before it is stored.
				   SetElementName(value,"CommentResponses");
				   m_CommentResponses = value;
				}
				NotifyPropertyChanged("CommentResponses");
			} 
		}
		[ElementInfoSeqClsOptAttribute("InstructorFeedbackResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(InstructorFeedbackResponsesType))]	
		public InstructorFeedbackResponsesType InstructorFeedbackResponses
		{
			
			get
			{ 
				return m_InstructorFeedbackResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_InstructorFeedbackResponses = null;
				}
				else
				{
				   // Renamed to "InstructorFeedbackResponses" before it is stored.
				   SetElementName(value,"InstructorFeedbackResponses");
				   m_InstructorFeedbackResponses = value;
				}
				NotifyPropertyChanged("InstructorFeedbackResponses");
			} 
		}
		[ElementInfoSeqClsOptAttribute("MediaResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(MediaResponsesType))]	
		public MediaResponsesType MediaResponses
		{
			
			get
			{ 
				return m_MediaResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_MediaResponses = null;
				}
				else
				{
				   // Renamed to "MediaResponses" before it is stored.
				   SetElementName(value,"MediaResponses");
				   m_MediaResponses = value;
				}
				NotifyPropertyChanged("MediaResponses");
			} 
		}
		[ElementInfoSeqClsOptAttribute("TrendResponse", "", XmlElementType.XET_COMPLEX_TYPE, typeof(TrendResponseType))]	
		public TrendResponseType TrendResponse
		{
			
			get
			{ 
				return m_TrendResponse;
			}
			set 
			{
				if (value == null)
				{
				  m_TrendResponse = null;
				}
				else
				{
				   // Renamed to "TrendResponse" before it is stored.
				   SetElementName(value,"TrendResponse");
				   m_TrendResponse = value;
				}
				NotifyPropertyChanged("TrendResponse");
			} 
		}
		[ElementInfoSeqClsOptAttribute("VocalSoundResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(VocalSoundResponsesType))]	
		public VocalSoundResponsesType VocalSoundResponses
		{
			
			get
			{ 
				return m_VocalSoundResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_VocalSoundResponses = null;
				}
				else
				{
				   // Renamed to "VocalSoundResponses" before it is stored.
				   SetElementName(value,"VocalSoundResponses");
				   m_VocalSoundResponses = value;
				}
				NotifyPropertyChanged("VocalSoundResponses");
			} 
		}
		/// <summary>
		/// Uses SingleValueResponsesType, as SingleValueResponses does; only the element name given
		/// here separates the two when written.
		/// </summary>
		[ElementInfoSeqClsOptAttribute("UserDefinedVariableResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(SingleValueResponsesType))]	
		public SingleValueResponsesType UserDefinedVariableResponses
		{
			
			get
			{ 
				return m_UserDefinedVariableResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_UserDefinedVariableResponses = null;
				}
				else
				{
				   // This renaming is what makes the object write as
				   // "UserDefinedVariableResponses"; pass a clone rather than the same instance
				   // used for SingleValueResponses.
				   SetElementName(value,"UserDefinedVariableResponses");
				   m_UserDefinedVariableResponses = value;
				}
				NotifyPropertyChanged("UserDefinedVariableResponses");
			} 
		}
		[ElementInfoSeqClsOptAttribute("TimerVariableResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(TimerVariableResponsesType))]	
		public TimerVariableResponsesType TimerVariableResponses
		{
			
			get
			{ 
				return m_TimerVariableResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_TimerVariableResponses = null;
				}
				else
				{
				   // Renamed to "TimerVariableResponses" before it is stored.
				   SetElementName(value,"TimerVariableResponses");
				   m_TimerVariableResponses = value;
				}
				NotifyPropertyChanged("TimerVariableResponses");
			} 
		}
		[ElementInfoSeqClsOptAttribute("ScenarioControlResponse", "", XmlElementType.XET_COMPLEX_TYPE, typeof(ScenarioControlResponseType))]	
		public ScenarioControlResponseType ScenarioControlResponse
		{
			
			get
			{ 
				return m_ScenarioControlResponse;
			}
			set 
			{
				if (value == null)
				{
				  m_ScenarioControlResponse = null;
				}
				else
				{
				   // Renamed to "ScenarioControlResponse" before it is stored.
				   SetElementName(value,"ScenarioControlResponse");
				   m_ScenarioControlResponse = value;
				}
				NotifyPropertyChanged("ScenarioControlResponse");
			} 
		}
		[ElementInfoSeqClsOptAttribute("InputDialogResponse", "", XmlElementType.XET_COMPLEX_TYPE, typeof(InputDialogResponseType))]	
		public InputDialogResponseType InputDialogResponse
		{
			
			get
			{ 
				return m_InputDialogResponse;
			}
			set 
			{
				if (value == null)
				{
				  m_InputDialogResponse = null;
				}
				else
				{
				   // Renamed to "InputDialogResponse" before it is stored.
				   SetElementName(value,"InputDialogResponse");
				   m_InputDialogResponse = value;
				}
				NotifyPropertyChanged("InputDialogResponse");
			} 
		}
		[ElementInfoSeqClsOptAttribute("EventResponses", "", XmlElementType.XET_COMPLEX_TYPE, typeof(EventResponsesType))]	
		public EventResponsesType EventResponses
		{
			
			get
			{ 
				return m_EventResponses;
			}
			set 
			{
				if (value == null)
				{
				  m_EventResponses = null;
				}
				else
				{
				   // Renamed to "EventResponses" before it is stored.
				   SetElementName(value,"EventResponses");
				   m_EventResponses = value;
				}
				NotifyPropertyChanged("EventResponses");
			} 
		}


		/// <summary>
		/// Must match TargetNamespace above, as in the other classes here.
		/// </summary>
		public override String Namespace
		{
			get {return "http://www.zalrevel.com/Scenario" ;}
		}

		/// <summary>
		/// Returns this response set itself as the runtime base object.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	} // End of ResponsesType
	#endregion
	
} // End of root namespace
