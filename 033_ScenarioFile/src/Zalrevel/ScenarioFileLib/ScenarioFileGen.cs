/*
 * Maps one XML element type of a scenario schema onto a .NET object, and provides the shared code
 * that turns XML into such objects. VocalSoundResponseType holds seven attributes, six of which
 * pair a value field with a validity flag: reading a property whose flag is false throws, and
 * flipping a flag resets the value to its schema default. ClassFactory keeps a static table from
 * namespace and type name to CLR type, picks the type from an element's declared type or its own
 * name, creates the object and has it load itself. Registration's static initializer configures
 * the default serialization context once, and Init on each VocalSoundResponseType touches it so
 * that this setup has run before the object is used. XmlObjectCollection adds change events to the
 * runtime collection, XmlCommonBase makes equality reference identity, and EnumHelper lists enum
 * values by reflection.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using LiquidTechnologies.Runtime.Net40;
		
namespace Zalrevel.ScenarioFileLib {
	#region VocalSoundResponseType Class
	/// <summary>
	/// The attribute gives the runtime this type's element name and namespace; the instance's
	/// actual element name comes from _elementName, which the constructors set.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None,XmlObjectBase.XmlElementType.Tag,"VocalSoundResponseType","http://www.zalrevel.com/Scenario",
		true,true,Conversions.ConversionType.None,null,false)]
	public class VocalSoundResponseType : Zalrevel.ScenarioFile.XmlCommonBase , IResponseType, XmlObjectInterface, ICloneable {
		/// <summary>
		/// Each m_IsValidX flag says whether its value field holds a usable value, and the matching
		/// getter throws LtInvalidStateException while it is false.
		/// </summary>
		protected bool m_IsValidDelay_Seconds;
		protected uint m_Delay_Seconds;
		/// <summary>
		/// FileName is the only attribute that starts out invalid: Init leaves it as an empty
		/// string with its flag false, so reading it before a set throws.
		/// </summary>
		protected bool m_IsValidFileName;
		protected string m_FileName;
		/// <summary>
		/// Repeat has no validity flag, so it can always be read and starts at 0.
		/// </summary>
		protected int m_Repeat;
		protected bool m_IsValidInterval_Seconds;
		protected uint m_Interval_Seconds;
		protected bool m_IsValidVolume_Percent;
		protected uint m_Volume_Percent;
		protected bool m_IsValidQueue;
		protected bool m_Queue;
		protected bool m_IsValidClearQueue;
		protected bool m_ClearQueue;


		/// <summary>
		/// The element name is stored before Init runs, so the default constructor and the named
		/// one differ only in that name.
		/// </summary>
		public VocalSoundResponseType() { _elementName = "VocalSoundResponseType"; Init(); }
		public VocalSoundResponseType(string elementName) { _elementName = elementName; Init(); }
		/// <summary>
		/// Sets every attribute to its schema default and marks it valid, except FileName; Clone
		/// relies on this running in the constructor before it copies fields.
		/// </summary>
		protected override void Init() 
			{
			// Assigning to a static field of Registration forces its static initializer, and so
			// RegisterLicense, to run first; the stored value is then overwritten with 0.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0; m_Delay_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Trim);
			m_IsValidDelay_Seconds = true;  m_FileName = ""; m_IsValidFileName = false;  m_Repeat = 0;  m_Interval_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Trim);
			// Volume_Percent defaults to 100, unlike the other unsigned attributes, which default
			// to 0.
			m_IsValidInterval_Seconds = true;  m_Volume_Percent = Conversions.ui4FromString("100",WhitespaceUtils.WhitespaceRule.Trim);  m_IsValidVolume_Percent = true;  m_Queue = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.Trim);
			m_IsValidQueue = true;  m_ClearQueue = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.Trim);  m_IsValidClearQueue = true; 
			}
		/// <summary>
		/// Builds a fresh object with the same element name, which first gets Init defaults; every
		/// value and flag shown here is then copied over, so the clone reads the same as the
		/// source.
		/// </summary>
		public override object Clone()
		{
			VocalSoundResponseType clonedObject =  new VocalSoundResponseType(_elementName);
			clonedObject.m_Delay_Seconds = m_Delay_Seconds; clonedObject.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;  clonedObject.m_FileName = m_FileName;  clonedObject.m_IsValidFileName = m_IsValidFileName;  clonedObject.m_Repeat = m_Repeat;  clonedObject.m_Interval_Seconds = m_Interval_Seconds; 
				clonedObject.m_IsValidInterval_Seconds = m_IsValidInterval_Seconds;  clonedObject.m_Volume_Percent = m_Volume_Percent;  clonedObject.m_IsValidVolume_Percent = m_IsValidVolume_Percent;  clonedObject.m_Queue = m_Queue;
				clonedObject.m_IsValidQueue = m_IsValidQueue;  clonedObject.m_ClearQueue = m_ClearQueue;  clonedObject.m_IsValidClearQueue = m_IsValidClearQueue; return clonedObject;
		}
		    /// <summary>
		    /// Returns the same namespace string as the Namespace property and as the key under
		    /// which ClassFactory registers this type.
		    /// </summary>
		    protected override string TargetNamespace { get { return @"http://www.zalrevel.com/Scenario"; }  }

		/// <summary>
		/// The third argument names the validity property the runtime pairs with this attribute,
		/// and "0" is its default text, trimmed before conversion.
		/// </summary>
		[AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions. ConversionType.Uint , null, WhitespaceUtils.WhitespaceRule.Trim, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Delay_Seconds
		{
			get
			 { 
				if (!m_IsValidDelay_Seconds) 
				{throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");}
				return m_Delay_Seconds; 
			}
			set 
			{ 
			 // The first argument of CheckAttributeRestriction counts the attributes in
			 // declaration order, from Delay_Seconds as 0 to ClearQueue as 6; it runs before any
			 // field changes, so a value it throws on leaves the old value and flag in place.
			 CheckAttributeRestriction(0, value);
			 // Setting a value marks it valid, and listeners are told only after both fields hold
			 // the new state.
			 m_IsValidDelay_Seconds = true;m_Delay_Seconds = value;  NotifyPropertyChanged("Delay_Seconds"); 
			}
		}
		/// <summary>
		/// Setting the flag goes through the value setter, so it fires a change notification for
		/// Delay_Seconds as well.
		/// </summary>
		public bool IsValidDelay_Seconds 
		{
			get
			 { 
				return m_IsValidDelay_Seconds; 
			}
			set
			 { 
				// Only a real change acts: the value is reset to 0 through its setter, which marks
				// it valid, and then the flag is set to the requested value. Setting false leaves
				// 0 stored but unreadable, and setting true again yields 0, not any earlier value.
				if (value != m_IsValidDelay_Seconds) 
				{Delay_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Trim);m_IsValidDelay_Seconds = value;}
			}
		}
		
		/// <summary>
		/// Whitespace is preserved rather than trimmed, and no default text is given, matching Init
		/// leaving this attribute invalid.
		/// </summary>
		[AttributeInfoPrimitive("FileName", "", "IsValidFileName", Conversions. ConversionType.XsString , null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string FileName
		{
			get
			 { 
				if (!m_IsValidFileName) 
				{throw new LtInvalidStateException("The Property FileName is not valid. Set FileNameValid = true");}
				return m_FileName; 
			}
			set 
			{ 
			 // The restriction check sees the raw value, and WhitespaceUtils.Preserve is applied
			 // only afterwards, before storing.
			 CheckAttributeRestriction(1, value);
			 value = WhitespaceUtils.Preserve(value);m_IsValidFileName = true;m_FileName = value;  NotifyPropertyChanged("FileName"); 
			}
		}
		public bool IsValidFileName 
		{
			get
			 { 
				return m_IsValidFileName; 
			}
			set
			 { 
				// Setting the flag to true makes FileName read as an empty string; setting it to
				// false stores "" and makes the getter throw.
				if (value != m_IsValidFileName) 
				{FileName = "";m_IsValidFileName = value;}
			}
		}
		
		/// <summary>
		/// No validity property is named here, unlike the other six attributes.
		/// </summary>
		[AttributeInfoPrimitive("Repeat", "", Conversions. ConversionType.Int , null, WhitespaceUtils.WhitespaceRule.Trim, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int Repeat
		{
			get
			 { 
				return m_Repeat; 
			}
			set 
			{ 
			 // Without a validity flag, the setter just checks and stores; there is no invalid
			 // state to clear.
			 CheckAttributeRestriction(2, value);
			 m_Repeat = value;  NotifyPropertyChanged("Repeat"); 
			}
		}
		
		/// <summary>
		/// Works like Delay_Seconds: an unsigned value, trimmed, with a default of 0.
		/// </summary>
		[AttributeInfoPrimitive("Interval_Seconds", "", "IsValidInterval_Seconds", Conversions. ConversionType.Uint , null, WhitespaceUtils.WhitespaceRule.Trim, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Interval_Seconds
		{
			get
			 { 
				if (!m_IsValidInterval_Seconds) 
				{throw new LtInvalidStateException("The Property Interval_Seconds is not valid. Set Interval_SecondsValid = true");}
				return m_Interval_Seconds; 
			}
			set 
			{ 
			 CheckAttributeRestriction(3, value);
			 m_IsValidInterval_Seconds = true;m_Interval_Seconds = value;  NotifyPropertyChanged("Interval_Seconds"); 
			}
		}
		public bool IsValidInterval_Seconds 
		{
			get
			 { 
				return m_IsValidInterval_Seconds; 
			}
			set
			 { 
				if (value != m_IsValidInterval_Seconds) 
				{Interval_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Trim);m_IsValidInterval_Seconds = value;}
			}
		}
		
		/// <summary>
		/// The default text "100" here matches both Init and the reset in IsValidVolume_Percent.
		/// </summary>
		[AttributeInfoPrimitive("Volume_Percent", "", "IsValidVolume_Percent", Conversions. ConversionType.Uint , null, WhitespaceUtils.WhitespaceRule.Trim, "100", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Volume_Percent
		{
			get
			 { 
				if (!m_IsValidVolume_Percent) 
				{throw new LtInvalidStateException("The Property Volume_Percent is not valid. Set Volume_PercentValid = true");}
				return m_Volume_Percent; 
			}
			set 
			{ 
			 CheckAttributeRestriction(4, value);
			 m_IsValidVolume_Percent = true;m_Volume_Percent = value;  NotifyPropertyChanged("Volume_Percent"); 
			}
		}
		public bool IsValidVolume_Percent 
		{
			get
			 { 
				return m_IsValidVolume_Percent; 
			}
			set
			 { 
				// Example: with Volume_Percent set to 40, setting the flag to false stores 100 and
				// hides it, and setting it back to true makes the property read 100.
				if (value != m_IsValidVolume_Percent) 
				{Volume_Percent = Conversions.ui4FromString("100",WhitespaceUtils.WhitespaceRule.Trim);m_IsValidVolume_Percent = value;}
			}
		}
		
		/// <summary>
		/// A boolean attribute whose default text "false" is trimmed and converted by
		/// Conversions.booleanFromString.
		/// </summary>
		[AttributeInfoPrimitive("Queue", "", "IsValidQueue", Conversions. ConversionType.Boolean , null, WhitespaceUtils.WhitespaceRule.Trim, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool Queue
		{
			get
			 { 
				if (!m_IsValidQueue) 
				{throw new LtInvalidStateException("The Property Queue is not valid. Set QueueValid = true");}
				return m_Queue; 
			}
			set 
			{ 
			 CheckAttributeRestriction(5, value);
			 m_IsValidQueue = true;m_Queue = value;  NotifyPropertyChanged("Queue"); 
			}
		}
		public bool IsValidQueue 
		{
			get
			 { 
				return m_IsValidQueue; 
			}
			set
			 { 
				// Toggling the flag either way resets Queue to false before storing the new flag.
				if (value != m_IsValidQueue) 
				{Queue = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.Trim);m_IsValidQueue = value;}
			}
		}
		
		/// <summary>
		/// Same pattern as Queue, with restriction index 6.
		/// </summary>
		[AttributeInfoPrimitive("ClearQueue", "", "IsValidClearQueue", Conversions. ConversionType.Boolean , null, WhitespaceUtils.WhitespaceRule.Trim, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool ClearQueue
		{
			get
			 { 
				if (!m_IsValidClearQueue) 
				{throw new LtInvalidStateException("The Property ClearQueue is not valid. Set ClearQueueValid = true");}
				return m_ClearQueue; 
			}
			set 
			{ 
			 CheckAttributeRestriction(6, value);
			 m_IsValidClearQueue = true;m_ClearQueue = value;  NotifyPropertyChanged("ClearQueue"); 
			}
		}
		public bool IsValidClearQueue 
		{
			get
			 { 
				return m_IsValidClearQueue; 
			}
			set
			 { 
				// Toggling the flag either way resets ClearQueue to false before storing the new
				// flag.
				if (value != m_IsValidClearQueue) 
				{ClearQueue = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.Trim);m_IsValidClearQueue = value;}
			}
		}

		public override string Namespace { get { return @"http://www.zalrevel.com/Scenario"; } }
		/// <summary>
		/// Returns this object itself as its base representation.
		/// </summary>
		public override XmlObjectBase GetBase() {return this;}
	} // VocalSoundResponseType
	#endregion // VocalSoundResponseType
} // namespace Zalrevel.ScenarioFileLib

namespace Zalrevel.ScenarioFile { //i.e. root Namespace
	#region XmlObjectCollection Class
	/// <summary>
	/// Wraps the runtime collection so that adds, inserts and removals raise CollectionChanged
	/// after the base collection has changed.
	/// </summary>
	public class XmlObjectCollection<T> : XmlCollection<T> where T : XmlObjectBase, new()
	{
		public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement)
			: base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement) {}

		/// <summary>
		/// Raised only by Add, Insert and RemoveAt as overridden here; handlers see the collection
		/// already updated.
		/// </summary>
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		private void NotifyCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			// The handler is copied to a local so that one unsubscribing between the null check
			// and the call cannot null it.
			NotifyCollectionChangedEventHandler handler = CollectionChanged;
			if (handler != null)
				handler(this, args);
		}

		public override void Add(T item)
		{
			// The event args are built before base.Add, so Count still gives the new item's index;
			// with 3 items the new one is reported at index 3.
			NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, Count);
			base.Add(item);
			NotifyCollectionChanged(args);
		}

		public override void Insert(int index, T item)
		{
			// The event reports the index the caller asked for, which is where base.Insert places
			// the item.
			NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index);
			base.Insert(index, item);
			NotifyCollectionChanged(args);
		}

		/// <summary>
		/// Looks the item up with IndexOf and removes it through RemoveAt, so a removal raises the
		/// event once; an item not found gives false and no event.
		/// </summary>
		public bool Remove(T item)
		{
			int index = IndexOf(item);
			if (index == -1)
				return false;
			RemoveAt(index);
			return true;
		}

		public override void RemoveAt(int index)
		{
			// An index of -1 stands for the last item: with 5 items it becomes 4.
			if (index == -1)
				index = Count - 1;
			// The item is read before removal so that the event can carry it along with its old
			// index.
			object removedItem = base[index];
			NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItem, index);
			base.RemoveAt(index);
			NotifyCollectionChanged(args);
		}
	}
	#endregion // XmlObjectCollection

	#region XmlCommonBase Class
	/// <summary>
	/// Common base of the schema classes in which Equals and GetHashCode are reference-based.
	/// </summary>
	public abstract class XmlCommonBase : XmlGeneratedClass{	protected XmlCommonBase() {}
	public override int GetHashCode() {return base.GetHashCode();}
	/// <summary>
	/// With both operands typed as object, == compares references, so two objects with equal
	/// content are still unequal unless they are the same instance.
	/// </summary>
	public override bool Equals(object other){return this == other; }
	}// end XmlCommonBase
	#endregion // XmlCommonBase

	#region Registration Class
	/// <summary>
	/// Its one static field runs RegisterLicense the first time the class is touched, which Init
	/// does for each VocalSoundResponseType.
	/// </summary>
	internal class Registration
	{
		/// <summary>
		/// Passes registration strings to XmlObjectBase.Register, sets the default context to XSD
		/// schemas, and adds namespace aliases; it returns 1 only so it can serve as a field
		/// initializer.
		/// </summary>
		private static int RegisterLicense()
		{
			XmlObjectBase.Register("Example Organisation (3 * Developer Edition Concurrent)", "DummyGenerateRoot.xsd", "LICENSE-KEY-PLACEHOLDER");
			XmlSerializationContext.Default.SchemaType = SchemaType.XSD;
			// The "xs" alias is added only if absent, so an alias set earlier under that name is
			// kept.
			if (!XmlSerializationContext.Default.NamespaceAliases.ContainsKey("xs"))
				XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
			// Registers "ScenarioFileLib" as the alias for this library's schema namespace in the
			// default context.
			XmlSerializationContext.Default.NamespaceAliases.Add("ScenarioFileLib", "http://www.zalrevel.com/Scenario");
			return 1;
		}

		/// <summary>
		/// Static field initializers run once per type, so this registration happens at most once
		/// per application domain.
		/// </summary>
		public static int iRegistrationIndicator = RegisterLicense();
	}
	#endregion // Registration

	#region ScenarioFileLib Generated Class Factory
	/// <summary>
	/// Resolves an XML element to the class that can hold it, then has that object read the
	/// element.
	/// </summary>
	public static class ClassFactory 
	{
		/// <summary>
		/// Outer key is a namespace URI and inner key an XML type name; the static constructor
		/// fills a single namespace.
		/// </summary>
		private static Dictionary<string, Dictionary<string, Type>> _nsMap;

		/// <summary>
		/// Keys are XML type names as they appear in the schema, so they are case-sensitive.
		/// </summary>
		static ClassFactory() 
		{
		_nsMap = new Dictionary<string, Dictionary<string, Type>>(); 
		Dictionary<string, Type> typeMap = null;
		
		typeMap = new Dictionary<string, Type>();
		typeMap.Add("AlarmLimitType", typeof(ScenarioFileLib.AlarmLimitType));
		typeMap.Add("AlarmType", typeof(ScenarioFileLib.AlarmType));
		typeMap.Add("AllowedValuesType", typeof(ScenarioFileLib.AllowedValuesType));
		typeMap.Add("AndConditionType", typeof(ScenarioFileLib.AndConditionType));
		typeMap.Add("AnyConditionType", typeof(ScenarioFileLib.AnyConditionType));
		typeMap.Add("AnyViewItemType", typeof(ScenarioFileLib.AnyViewItemType));
		typeMap.Add("BoolEventType", typeof(ScenarioFileLib.BoolEventType));
		typeMap.Add("ButtonsType", typeof(ScenarioFileLib.ButtonsType));
		typeMap.Add("CategoriesType", typeof(ScenarioFileLib.CategoriesType));
		typeMap.Add("CategoryType", typeof(ScenarioFileLib.CategoryType));
		typeMap.Add("CommentResponsesType", typeof(ScenarioFileLib.CommentResponsesType));
		typeMap.Add("CommentResponseType", typeof(ScenarioFileLib.CommentResponseType));
		typeMap.Add("CompositeEventConditionType", typeof(ScenarioFileLib.CompositeEventConditionType));
		typeMap.Add("CompositeSubEventsType", typeof(ScenarioFileLib.CompositeSubEventsType));
		typeMap.Add("CompositeViewItemType", typeof(ScenarioFileLib.CompositeViewItemType));
		typeMap.Add("ConditionsType", typeof(ScenarioFileLib.ConditionsType));
		typeMap.Add("ConditionType", typeof(ScenarioFileLib.ConditionType));
		typeMap.Add("CtgParam", typeof(ScenarioFileLib.CtgParam));
		typeMap.Add("CtgPatterns", typeof(ScenarioFileLib.CtgPatterns));
		typeMap.Add("CtgPatternType", typeof(ScenarioFileLib.CtgPatternType));
		typeMap.Add("CtgPhase", typeof(ScenarioFileLib.CtgPhase));
		typeMap.Add("DoubleEventType", typeof(ScenarioFileLib.DoubleEventType));
		typeMap.Add("DrugAdminType", typeof(ScenarioFileLib.DrugAdminType));
		typeMap.Add("DrugAmountConditionType", typeof(ScenarioFileLib.DrugAmountConditionType));
		typeMap.Add("DrugAmountType", typeof(ScenarioFileLib.DrugAmountType));
		typeMap.Add("DrugConcentrationType", typeof(ScenarioFileLib.DrugConcentrationType));
		typeMap.Add("DrugConditionType", typeof(ScenarioFileLib.DrugConditionType));
		typeMap.Add("DrugDoseOrRateType", typeof(ScenarioFileLib.DrugDoseOrRateType));
		typeMap.Add("DrugEventType", typeof(ScenarioFileLib.DrugEventType));
		typeMap.Add("DrugInfusionConditionType", typeof(ScenarioFileLib.DrugInfusionConditionType));
		typeMap.Add("ElementLayoutExtensionType", typeof(ScenarioFileLib.ElementLayoutExtensionType));
		typeMap.Add("ElementLayoutsType", typeof(ScenarioFileLib.ElementLayoutsType));
		typeMap.Add("ElementLayoutType", typeof(ScenarioFileLib.ElementLayoutType));
		typeMap.Add("EnumEventType", typeof(ScenarioFileLib.EnumEventType));
		typeMap.Add("EnumValueType", typeof(ScenarioFileLib.EnumValueType));
		typeMap.Add("EquipmentCheckListType", typeof(ScenarioFileLib.EquipmentCheckListType));
		typeMap.Add("EventAliasType", typeof(ScenarioFileLib.EventAliasType));
		typeMap.Add("EventCountConditionType", typeof(ScenarioFileLib.EventCountConditionType));
		typeMap.Add("EventLibraryStandard", typeof(ScenarioFileLib.EventLibraryStandard));
		typeMap.Add("EventResponsesType", typeof(ScenarioFileLib.EventResponsesType));
		typeMap.Add("EventResponseType", typeof(ScenarioFileLib.EventResponseType));
		typeMap.Add("EventType", typeof(ScenarioFileLib.EventType));
		typeMap.Add("EventViewsType", typeof(ScenarioFileLib.EventViewsType));
		typeMap.Add("EventViewType", typeof(ScenarioFileLib.EventViewType));
		typeMap.Add("ExecutionElementsType", typeof(ScenarioFileLib.ExecutionElementsType));
		typeMap.Add("ExecutionElementType", typeof(ScenarioFileLib.ExecutionElementType));
		typeMap.Add("ExpressionConditionType", typeof(ScenarioFileLib.ExpressionConditionType));
		typeMap.Add("HandlerExecutionElementsType", typeof(ScenarioFileLib.HandlerExecutionElementsType));
		typeMap.Add("HandlerResponseType", typeof(ScenarioFileLib.HandlerResponseType));
		typeMap.Add("HandlersType", typeof(ScenarioFileLib.HandlersType));
		typeMap.Add("HandlerType", typeof(ScenarioFileLib.HandlerType));
		typeMap.Add("InitialEventValuesType", typeof(ScenarioFileLib.InitialEventValuesType));
		typeMap.Add("InitialEventValueType", typeof(ScenarioFileLib.InitialEventValueType));
		typeMap.Add("InputDialogResponseType", typeof(ScenarioFileLib.InputDialogResponseType));
		typeMap.Add("InputDialogsType", typeof(ScenarioFileLib.InputDialogsType));
		typeMap.Add("InputDialogType", typeof(ScenarioFileLib.InputDialogType));
		typeMap.Add("InstantTrendType", typeof(ScenarioFileLib.InstantTrendType));
		typeMap.Add("InstructorFeedbackResponsesType", typeof(ScenarioFileLib.InstructorFeedbackResponsesType));
		typeMap.Add("InstructorFeedbackResponseType", typeof(ScenarioFileLib.InstructorFeedbackResponseType));
		typeMap.Add("InstructorPropertiesType", typeof(ScenarioFileLib.InstructorPropertiesType));
		typeMap.Add("IntEventType", typeof(ScenarioFileLib.IntEventType));
		typeMap.Add("KeywordsType", typeof(ScenarioFileLib.KeywordsType));
		typeMap.Add("ZalrevelEquipmentType", typeof(ScenarioFileLib.ZalrevelEquipmentType));
		typeMap.Add("LearningObjectivesType", typeof(ScenarioFileLib.LearningObjectivesType));
		typeMap.Add("MediaResponsesType", typeof(ScenarioFileLib.MediaResponsesType));
		typeMap.Add("MediaResponseType", typeof(ScenarioFileLib.MediaResponseType));
		typeMap.Add("MedicalEventLibrary", typeof(ScenarioFileLib.MedicalEventLibrary));
		typeMap.Add("MonitorParameters", typeof(ScenarioFileLib.MonitorParameters));
		typeMap.Add("MonitorParameterType", typeof(ScenarioFileLib.MonitorParameterType));
		typeMap.Add("NameListType", typeof(ScenarioFileLib.NameListType));
		typeMap.Add("OrConditionType", typeof(ScenarioFileLib.OrConditionType));
		typeMap.Add("PresetType", typeof(ScenarioFileLib.PresetType));
		typeMap.Add("ReporterRoleIdsType", typeof(ScenarioFileLib.ReporterRoleIdsType));
		typeMap.Add("ReporterRolesType", typeof(ScenarioFileLib.ReporterRolesType));
		typeMap.Add("ReporterRoleType", typeof(ScenarioFileLib.ReporterRoleType));
		typeMap.Add("ResponseGroupType", typeof(ScenarioFileLib.ResponseGroupType));
		typeMap.Add("ResponsesType", typeof(ScenarioFileLib.ResponsesType));
		typeMap.Add("ResponseType", typeof(ScenarioFileLib.ResponseType));
		typeMap.Add("RFIDMappings", typeof(ScenarioFileLib.RFIDMappings));
		typeMap.Add("RFIDMappingType", typeof(ScenarioFileLib.RFIDMappingType));
		typeMap.Add("RolesType", typeof(ScenarioFileLib.RolesType));
		typeMap.Add("ScenarioControlResponseType", typeof(ScenarioFileLib.ScenarioControlResponseType));
		typeMap.Add("ScenarioFile", typeof(ScenarioFileLib.ScenarioFile));
		typeMap.Add("ScenarioInfo", typeof(ScenarioFileLib.ScenarioInfo));
		typeMap.Add("ScenarioPatient", typeof(ScenarioFileLib.ScenarioPatient));
		typeMap.Add("SimpleConditionType", typeof(ScenarioFileLib.SimpleConditionType));
		typeMap.Add("SingleValueConditionType", typeof(ScenarioFileLib.SingleValueConditionType));
		typeMap.Add("SingleValueResponsesType", typeof(ScenarioFileLib.SingleValueResponsesType));
		typeMap.Add("SingleValueResponseType", typeof(ScenarioFileLib.SingleValueResponseType));
		typeMap.Add("SizeLocationType", typeof(ScenarioFileLib.SizeLocationType));
		// This key is lower-case "soundPresets" while the class is SoundPresets, so lookups by
		// element type must use the lower-case form.
		typeMap.Add("soundPresets", typeof(ScenarioFileLib.SoundPresets));
		typeMap.Add("StringEventType", typeof(ScenarioFileLib.StringEventType));
		typeMap.Add("TimeoutConditionType", typeof(ScenarioFileLib.TimeoutConditionType));
		typeMap.Add("TimerVariableResponsesType", typeof(ScenarioFileLib.TimerVariableResponsesType));
		typeMap.Add("TimerVariableResponseType", typeof(ScenarioFileLib.TimerVariableResponseType));
		typeMap.Add("TranslatableStringType", typeof(ScenarioFileLib.TranslatableStringType));
		typeMap.Add("TrendResponseType", typeof(ScenarioFileLib.TrendResponseType));
		typeMap.Add("TrendType", typeof(ScenarioFileLib.TrendType));
		typeMap.Add("UnsetEventType", typeof(ScenarioFileLib.UnsetEventType));
		typeMap.Add("ValidAntennasType", typeof(ScenarioFileLib.ValidAntennasType));
		typeMap.Add("ValueEventType", typeof(ScenarioFileLib.ValueEventType));
		typeMap.Add("ValueSetConditionType", typeof(ScenarioFileLib.ValueSetConditionType));
		typeMap.Add("VariableDefinitionsType", typeof(ScenarioFileLib.VariableDefinitionsType));
		typeMap.Add("VariableDefinitionType", typeof(ScenarioFileLib.VariableDefinitionType));
		typeMap.Add("ViewItemsType", typeof(ScenarioFileLib.ViewItemsType));
		typeMap.Add("ViewItemType", typeof(ScenarioFileLib.ViewItemType));
		typeMap.Add("VocalSoundResponsesType", typeof(ScenarioFileLib.VocalSoundResponsesType));
		typeMap.Add("VocalSoundResponseType", typeof(ScenarioFileLib.VocalSoundResponseType));
		// Only this one namespace is registered, so an element from any other namespace finds no
		// class.
		_nsMap.Add(@"http://www.zalrevel.com/Scenario", typeMap);
		}
		#region publics
		/// <summary>
		/// Each overload without a context uses XmlSerializationContext.Default and forwards to the
		/// overload that takes one.
		/// </summary>
		public static XmlObjectBase FromXml (string xmlIn) 
			{	return FromXml(xmlIn, XmlSerializationContext.Default);	}
			
		/// <summary>
		/// Parses the whole string into a document and builds an object from its root element.
		/// </summary>
		public static XmlObjectBase FromXml (string xmlIn, XmlSerializationContext context) 
			{	return FromXmlElement(XmlObjectBase.LoadXmlDocument(xmlIn, context).Root, context);}
			
		public static XmlObjectBase FromXmlStream (Stream stream)
			{	return FromXmlStream(stream, XmlSerializationContext.Default); }	
		
		/// <summary>
		/// Like the string overload, but the document is read from the stream.
		/// </summary>
		public static XmlObjectBase FromXmlStream (Stream stream, XmlSerializationContext context) 
			{	return FromXmlElement(XmlObjectBase.LoadXmlDocument(stream, context).Root, context); }

		public static XmlObjectBase FromXmlElement (XElement xmlParent) 
			{	return FromXmlElement(xmlParent, XmlSerializationContext.Default); }	
	   
		/// <summary>
		/// Builds the object for one element, and throws LtException when no registered class
		/// matches.
		/// </summary>
		public static XmlObjectBase FromXmlElement (XElement xmlParent, XmlSerializationContext context)
		{
		string desiredElementType, desiredNamespace;

		// An element with no declared type is looked up by its own local name and namespace; one
		// that declares a type is looked up by that type and the type's namespace.
		if(ClassFactoryHelper.GetElementType(xmlParent) == "")
			{
			desiredElementType = xmlParent.Name.LocalName;
			desiredNamespace = xmlParent.Name.NamespaceName;
			}
		else
			{
			desiredElementType = ClassFactoryHelper.GetElementType(xmlParent);
			desiredNamespace = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
			}

		// The map and the chosen name and namespace go to ClassFactoryHelper.CreateObject, which
		// returns null when it finds no class.
		XmlObjectBase newObject = ClassFactoryHelper.CreateObject(_nsMap, desiredElementType, desiredNamespace, context);

		// The message gives type name and namespace joined by a colon, as in
		// "VocalSoundResponseType:" followed by the namespace URI.
		if(newObject == null)
			throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", desiredElementType, desiredNamespace));

		// The new object fills itself from the same element and context that chose its type.
		newObject.FromXmlElement(xmlParent, context);

		return newObject;
		}
		#endregion
	}
	#endregion // ScenarioFileLib Generated Class Factory
	
	
	/// <summary>
	/// Holds only the nested EnumHelper.
	/// </summary>
	public class Enumerations 
	{
	#region EnumHelper Class 
	public static class EnumHelper {
		/// <summary>
		/// Throws ArgumentException for a type that is not an enum, and otherwise returns the
		/// enum's member values boxed as objects.
		/// </summary>
		public static object[] GetValues(Type enumType) {
			if (!enumType.IsEnum) {
				throw new System.ArgumentException("Type '" + enumType.Name + "' is not an enum.");
			}
			var values = new List<object>();
			// GetFields returns public fields, and only the enum members are literal constants, so
			// the instance field holding an enum value's storage is skipped.
			foreach (var field in enumType.GetFields()) {
				if (field.IsLiteral) {
					// For a constant field the object argument is ignored, so passing the Type
					// here just returns the member's value.
					object value = field.GetValue(enumType);
					values.Add(value);
				}
			}
			return values.ToArray();
		}
	}
	#endregion
	} // Enumerations
} // namespace Zalrevel.ScenarioFile
