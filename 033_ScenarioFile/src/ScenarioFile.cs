/*
 * Holds scenario XML elements in memory: a list of event views, each with a colour, a display name
 * and optional child groups, and a list of execution elements with attributes, texts, responses,
 * conditions and a screen location. Each class derives from XmlCommonBase, and its metadata
 * attributes give the XML element or attribute, namespace, conversion type and validity property
 * that each member maps to. Both constructors set the element name and then call Init, which
 * resets every field. Clone builds a fresh instance the same way and then copies each child object
 * through that child's own Clone. Optional attributes pair a value with an IsValid flag: the
 * getter throws while the flag is false and any value set makes it true. Property setters other
 * than the IsValid ones end with NotifyPropertyChanged.
 */
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
using System.Windows;
namespace Zalrevel.ScenarioFileLib
{
	using Zalrevel.ScenarioFile;

	/// <summary>
	/// Root of the event view list: an optional WantedSkin attribute and a collection of EventView
	/// child elements. The collection object is created in Init and exposed only through a
	/// read-only property, so callers change its contents rather than replace it.
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EventViewsType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.NotSpecified, null, false)]
	public class EventViewsType : XmlCommonBase
	{

		public EventViewsType()
		{
			_elementName = "EventViewsType";

			Init();
		}

		public EventViewsType(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Called by both constructors. WantedSkin starts empty and invalid, so reading it on a
		/// fresh object throws until a value is set.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_WantedSkin = "";
			m_IsValidWantedSkin = false;
			m_EventViewCol = new XmlObjectCollection<EventViewType>("EventView", "", 1, -1, false);
		}

		/// <summary>
		/// The new instance's constructor has already built an empty collection, and each EventView
		/// is cloned and added in source order, so the copy shares no items with the original. The
		/// WantedSkin string is assigned by reference, and .NET strings are immutable.
		/// </summary>
		public override object Clone()
		{
			EventViewsType _Inst = new EventViewsType(_elementName);

			_Inst.m_WantedSkin = m_WantedSkin;
			_Inst.m_IsValidWantedSkin = m_IsValidWantedSkin;

			foreach ( EventViewType _Item in m_EventViewCol )
			{
				_Inst.m_EventViewCol.Add((EventViewType)_Item.Clone());
			}

			return _Inst;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The third argument names IsValidWantedSkin as this attribute's validity flag, and the
		/// Preserve whitespace rule matches the WhitespaceUtils.Preserve call in the setter.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("WantedSkin", "", "IsValidWantedSkin", Conversions.ConversionType.XmlString, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string WantedSkin
		{
			get
			{
				// A false flag means the attribute is absent, so reading it throws instead of
				// returning the stored empty string.
				if (m_IsValidWantedSkin == false)
				{
					throw new LtInvalidStateException("The Property WantedSkin is not valid. Set WantedSkinValid = true");
				}

				return m_WantedSkin;
			}
			set
			{
				// Restriction index 0 refers to this class's only attribute. The check runs before
				// anything is stored.
				CheckAttributeRestriction(0, value);

				value = WhitespaceUtils.Preserve(value);

				// Any assigned value, including the empty string, marks the attribute valid.
				m_IsValidWantedSkin = true;
				m_WantedSkin = value;

				NotifyPropertyChanged("WantedSkin");
			}
		}

		public bool IsValidWantedSkin
		{
			get
			{
				return m_IsValidWantedSkin;
			}
			set
			{
				// Changing the flag first writes "" through the WantedSkin setter, which sets the
				// flag true and raises a WantedSkin notification. The requested flag is stored
				// only after that, because the setter would otherwise overwrite it. For example, a
				// valid "blue" set to false becomes "" with a false flag, so the getter throws.
				// Assigning the flag its current value does nothing and keeps the value.
				if (value != m_IsValidWantedSkin)
				{
					WantedSkin = "";

					m_IsValidWantedSkin = value;
				}
			}
		}

		/// <summary>
		/// Read-only. Items are added to or removed from the collection that Init created.
		/// </summary>
		[ElementInfoSeqClsColAttribute("EventView", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<EventViewType> EventViewCol
		{
			get
			{
				return m_EventViewCol;
			}
		}

		/// <summary>
		/// The flag gates the getter for m_WantedSkin, and the property setters change the two
		/// fields together.
		/// </summary>
		protected bool m_IsValidWantedSkin;
		protected string m_WantedSkin;
		protected XmlObjectCollection<EventViewType> m_EventViewCol;

		/// <summary>
		/// Same namespace as TargetNamespace and the class metadata.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Returns this object as its own XmlObjectBase.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}

	/// <summary>
	/// One event view: an optional ColorIndex attribute, a mandatory DisplayName element, and
	/// optional Categories, Frames and Handlers elements, declared in that order within a sequence
	/// group.
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EventViewType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.NotSpecified, null, false)]
	public class EventViewType : XmlCommonBase
	{

		public EventViewType()
		{
			_elementName = "EventViewType";

			Init();
		}

		public EventViewType(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// DisplayName is mandatory, so Init creates it already named "DisplayName". The optional
		/// children start null, and ColorIndex starts at 0 but invalid.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_ColorIndex = 0;
			m_IsValidColorIndex = false;

			m_DisplayName = new TranslatableStringType("DisplayName");
			m_Categories = null;
			m_Frames = null;
			m_Handlers = null;
		}

		/// <summary>
		/// Each child is set to null and then cloned only if the source has one, so a missing child
		/// stays missing in the copy. Frames is cast back to IExecutionElementsType, so the copy
		/// holds whatever concrete type the source's Clone returns.
		/// </summary>
		public override object Clone()
		{
			EventViewType _Inst = new EventViewType(_elementName);

			_Inst.m_ColorIndex = m_ColorIndex;
			_Inst.m_IsValidColorIndex = m_IsValidColorIndex;

			_Inst.m_DisplayName = null;

			if (m_DisplayName != null)
			{
				_Inst.m_DisplayName = (TranslatableStringType)m_DisplayName.Clone();
			}

			_Inst.m_Categories = null;

			if (m_Categories != null)
			{
				_Inst.m_Categories = (CategoriesType)m_Categories.Clone();
			}

			_Inst.m_Frames = null;

			if (m_Frames != null)
			{
				_Inst.m_Frames = (IExecutionElementsType)m_Frames.Clone();
			}

			_Inst.m_Handlers = null;

			if (m_Handlers != null)
			{
				_Inst.m_Handlers = (HandlersType)m_Handlers.Clone();
			}

			return _Inst;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Unsigned 32-bit conversion with the Collapse whitespace rule. The setter needs no
		/// whitespace step because the value is already a uint.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.U4, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint ColorIndex
		{
			get
			{
				// Throws on a fresh object, because Init leaves the flag false.
				if (m_IsValidColorIndex == false)
				{
					throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
				}

				return m_ColorIndex;
			}
			set
			{
				// This is the class's only attribute, so the restriction index is 0.
				CheckAttributeRestriction(0, value);


				m_IsValidColorIndex = true;
				m_ColorIndex = value;

				NotifyPropertyChanged("ColorIndex");
			}
		}

		public bool IsValidColorIndex
		{
			get
			{
				return m_IsValidColorIndex;
			}
			set
			{
				// Same reset order as IsValidWantedSkin. For example, if the colour is 7 and the
				// flag is set false, the ColorIndex setter stores 0 and the flag true and raises a
				// ColorIndex notification, and then the flag becomes false. Setting the flag true
				// again yields 0, not 7.
				if (value != m_IsValidColorIndex)
				{
					ColorIndex = 0;

					m_IsValidColorIndex = value;
				}
			}
		}

		/// <summary>
		/// The Mnd metadata marks this as the mandatory child, unlike the Opt children below.
		/// </summary>
		[ElementInfoSeqClsMndAttribute("DisplayName", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType), false)]
		public TranslatableStringType DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				// The value goes to Throw_IfPropertyIsNull before anything is stored, whereas the
				// optional setters accept null to remove their element.
				Throw_IfPropertyIsNull(value, "DisplayName");

				if (value != null)
				{
					SetElementName(value, "DisplayName");
				}

				m_DisplayName = value;

				NotifyPropertyChanged("DisplayName");
			}
		}

		[ElementInfoSeqClsOptAttribute("Categories", "", XmlObjectBase.XmlElementType.Element, typeof(CategoriesType))]
		public CategoriesType Categories
		{
			get
			{
				return m_Categories;
			}
			set
			{
				// Null removes the optional element. A non-null value goes to SetElementName with
				// "Categories" before it is stored.
				if (value == null)
				{
					m_Categories = null;
				}
				else
				{
					SetElementName(value, "Categories");
					m_Categories = value;
				}

				NotifyPropertyChanged("Categories");
			}
		}

		/// <summary>
		/// An abstract optional element. The metadata names ClassFactory and its
		/// IExecutionElementsTypeCreateObject method as the factory for the concrete object.
		/// </summary>
		[ElementInfoSeqAbsClsOptAttribute("Frames", "", XmlObjectBase.XmlElementType.Element, typeof(ClassFactory), "IExecutionElementsTypeCreateObject")]
		public IExecutionElementsType Frames
		{
			get
			{
				return m_Frames;
			}
			set
			{
				if (value == null)
				{
					m_Frames = null;
				}
				else
				{
					// SetElementName takes the XmlObjectBase, so the interface value is reached
					// through GetBase. Here the field is assigned before the name is set, unlike
					// the other optional setters.
					m_Frames = value;
					SetElementName(value.GetBase(), "Frames");
				}

				NotifyPropertyChanged("Frames");
			}
		}

		[ElementInfoSeqClsOptAttribute("Handlers", "", XmlObjectBase.XmlElementType.Element, typeof(HandlersType))]
		public HandlersType Handlers
		{
			get
			{
				return m_Handlers;
			}
			set
			{
				// Same null-removes, otherwise-named-then-stored pattern as Categories.
				if (value == null)
				{
					m_Handlers = null;
				}
				else
				{
					SetElementName(value, "Handlers");
					m_Handlers = value;
				}

				NotifyPropertyChanged("Handlers");
			}
		}

		/// <summary>
		/// Each optional child field is null when its element is absent. m_DisplayName is filled in
		/// by Init.
		/// </summary>
		protected bool m_IsValidColorIndex;
		protected uint m_ColorIndex;
		protected TranslatableStringType m_DisplayName;
		protected CategoriesType m_Categories;
		protected IExecutionElementsType m_Frames;
		protected HandlersType m_Handlers;

		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Returns this object as its own XmlObjectBase.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}

	/// <summary>
	/// A collection of ExecutionElement children. This is the IExecutionElementsType implementation
	/// in this file, so an EventViewType's Frames can hold one.
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ExecutionElementsType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.NotSpecified, null, false)]
	public class ExecutionElementsType : XmlCommonBase, IExecutionElementsType
	{

		public ExecutionElementsType()
		{
			_elementName = "ExecutionElementsType";

			Init();
		}

		public ExecutionElementsType(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// The collection starts empty and is the only state this class keeps.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_ExecutionElementCol = new XmlObjectCollection<ExecutionElementType>("ExecutionElement", "", 1, -1, false);
		}

		/// <summary>
		/// Clones each execution element into the new instance's collection, keeping the source
		/// order.
		/// </summary>
		public override object Clone()
		{
			ExecutionElementsType _Inst = new ExecutionElementsType(_elementName);

			foreach ( ExecutionElementType _Item in m_ExecutionElementCol )
			{
				_Inst.m_ExecutionElementCol.Add((ExecutionElementType)_Item.Clone());
			}

			return _Inst;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Read-only. Callers edit the collection that Init created.
		/// </summary>
		[ElementInfoSeqClsColAttribute("ExecutionElement", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<ExecutionElementType> ExecutionElementCol
		{
			get
			{
				return m_ExecutionElementCol;
			}
		}

		protected XmlObjectCollection<ExecutionElementType> m_ExecutionElementCol;

		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Frames' setter uses this to reach the object behind the IExecutionElementsType
		/// interface.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}

	/// <summary>
	/// One execution element: a StorageId, four defaulted attributes, optional DisplayName,
	/// Description, EntryResponse, ExitResponse and Conditions elements, and a Location that has no
	/// metadata.
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ExecutionElementType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.NotSpecified, null, false)]
	public class ExecutionElementType : XmlCommonBase
	{

		public ExecutionElementType()
		{
			_elementName = "ExecutionElementType";

			Init();
		}

		public ExecutionElementType(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Unlike WantedSkin and ColorIndex, the four defaulted attributes start valid. They are
		/// parsed from the same "false" and "0" strings their metadata lists as defaults, so a
		/// fresh object reads false, false, 0 and 0 without throwing. StorageId starts at 0 and
		/// Location at the origin.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_StorageId = 0;
			m_VisibleInOnTheFly = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidVisibleInOnTheFly = true;
			m_RemovePendingDelays = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidRemovePendingDelays = true;
			m_DefaultNrShocksToEnterState = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDefaultNrShocksToEnterState = true;
			m_DefaultShockThreshold_Joule = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDefaultShockThreshold_Joule = true;

			m_DisplayName = null;
			m_Description = null;
			m_EntryResponse = null;
			m_ExitResponse = null;
			m_Conditions = null;
			m_Location = new Point(0, 0);
		}

		/// <summary>
		/// Value fields are copied directly, including Location, because Point is a struct. Each
		/// optional child is cloned only when the source has one.
		/// </summary>
		public override object Clone()
		{
			ExecutionElementType _Inst = new ExecutionElementType(_elementName);

			_Inst.m_StorageId = m_StorageId;

			_Inst.m_VisibleInOnTheFly = m_VisibleInOnTheFly;
			_Inst.m_IsValidVisibleInOnTheFly = m_IsValidVisibleInOnTheFly;

			_Inst.m_RemovePendingDelays = m_RemovePendingDelays;
			_Inst.m_IsValidRemovePendingDelays = m_IsValidRemovePendingDelays;

			_Inst.m_DefaultNrShocksToEnterState = m_DefaultNrShocksToEnterState;
			_Inst.m_IsValidDefaultNrShocksToEnterState = m_IsValidDefaultNrShocksToEnterState;

			_Inst.m_DefaultShockThreshold_Joule = m_DefaultShockThreshold_Joule;
			_Inst.m_IsValidDefaultShockThreshold_Joule = m_IsValidDefaultShockThreshold_Joule;

			_Inst.m_DisplayName = null;

			if (m_DisplayName != null)
			{
				_Inst.m_DisplayName = (TranslatableStringType)m_DisplayName.Clone();
			}

			_Inst.m_Description = null;

			if (m_Description != null)
			{
				_Inst.m_Description = (TranslatableStringType)m_Description.Clone();
			}

			_Inst.m_EntryResponse = null;

			if (m_EntryResponse != null)
			{
				_Inst.m_EntryResponse = (ResponseGroupType)m_EntryResponse.Clone();
			}

			_Inst.m_ExitResponse = null;

			if (m_ExitResponse != null)
			{
				_Inst.m_ExitResponse = (ResponseGroupType)m_ExitResponse.Clone();
			}

			_Inst.m_Conditions = null;

			if (m_Conditions != null)
			{
				_Inst.m_Conditions = (ConditionsType)m_Conditions.Clone();
			}

			_Inst.m_Location = m_Location;
			return _Inst;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// This metadata gives the scenario namespace for the attribute and names no validity
		/// property, so StorageId is always readable and has no IsValid companion.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("StorageId", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.U4, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint StorageId
		{
			get
			{
				return m_StorageId;
			}
			set
			{
				// In this class the restriction indices run from 0 to 4 in the order the attribute
				// properties are declared.
				CheckAttributeRestriction(0, value);


				m_StorageId = value;

				NotifyPropertyChanged("StorageId");
			}
		}

		/// <summary>
		/// The metadata default "false" is the value Init parses and the value
		/// IsValidVisibleInOnTheFly restores.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("VisibleInOnTheFly", "", "IsValidVisibleInOnTheFly", Conversions.ConversionType.XmlBoolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool VisibleInOnTheFly
		{
			get
			{
				if (m_IsValidVisibleInOnTheFly == false)
				{
					throw new LtInvalidStateException("The Property VisibleInOnTheFly is not valid. Set VisibleInOnTheFlyValid = true");
				}

				return m_VisibleInOnTheFly;
			}
			set
			{
				CheckAttributeRestriction(1, value);


				m_IsValidVisibleInOnTheFly = true;
				m_VisibleInOnTheFly = value;

				NotifyPropertyChanged("VisibleInOnTheFly");
			}
		}

		public bool IsValidVisibleInOnTheFly
		{
			get
			{
				return m_IsValidVisibleInOnTheFly;
			}
			set
			{
				// The value is reset to false through the property setter, which marks it valid,
				// and then the requested flag is stored. Turning the flag back on after clearing
				// it therefore yields false, not the earlier value.
				if (value != m_IsValidVisibleInOnTheFly)
				{
					VisibleInOnTheFly = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);

					m_IsValidVisibleInOnTheFly = value;
				}
			}
		}

		[AttributeInfoPrimitiveAttribute("RemovePendingDelays", "", "IsValidRemovePendingDelays", Conversions.ConversionType.XmlBoolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool RemovePendingDelays
		{
			get
			{
				if (m_IsValidRemovePendingDelays == false)
				{
					throw new LtInvalidStateException("The Property RemovePendingDelays is not valid. Set RemovePendingDelaysValid = true");
				}

				return m_RemovePendingDelays;
			}
			set
			{
				// Restriction index 2 is the third attribute declared in this class.
				CheckAttributeRestriction(2, value);


				m_IsValidRemovePendingDelays = true;
				m_RemovePendingDelays = value;

				NotifyPropertyChanged("RemovePendingDelays");
			}
		}

		public bool IsValidRemovePendingDelays
		{
			get
			{
				return m_IsValidRemovePendingDelays;
			}
			set
			{
				// Same reset order: the value returns to false, then the requested flag is stored.
				if (value != m_IsValidRemovePendingDelays)
				{
					RemovePendingDelays = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);

					m_IsValidRemovePendingDelays = value;
				}
			}
		}

		/// <summary>
		/// Signed 32-bit conversion with default "0".
		/// </summary>
		[AttributeInfoPrimitiveAttribute("DefaultNrShocksToEnterState", "", "IsValidDefaultNrShocksToEnterState", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int DefaultNrShocksToEnterState
		{
			get
			{
				if (m_IsValidDefaultNrShocksToEnterState == false)
				{
					throw new LtInvalidStateException("The Property DefaultNrShocksToEnterState is not valid. Set DefaultNrShocksToEnterStateValid = true");
				}

				return m_DefaultNrShocksToEnterState;
			}
			set
			{
				CheckAttributeRestriction(3, value);


				m_IsValidDefaultNrShocksToEnterState = true;
				m_DefaultNrShocksToEnterState = value;

				NotifyPropertyChanged("DefaultNrShocksToEnterState");
			}
		}

		public bool IsValidDefaultNrShocksToEnterState
		{
			get
			{
				return m_IsValidDefaultNrShocksToEnterState;
			}
			set
			{
				// For example, a count of 3 with the flag set false becomes 0 with a false flag.
				// Setting the flag true again gives a readable 0.
				if (value != m_IsValidDefaultNrShocksToEnterState)
				{
					DefaultNrShocksToEnterState = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);

					m_IsValidDefaultNrShocksToEnterState = value;
				}
			}
		}

		/// <summary>
		/// Signed 32-bit conversion with default "0", the same value Init parses.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("DefaultShockThreshold_Joule", "", "IsValidDefaultShockThreshold_Joule", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int DefaultShockThreshold_Joule
		{
			get
			{
				if (m_IsValidDefaultShockThreshold_Joule == false)
				{
					throw new LtInvalidStateException("The Property DefaultShockThreshold_Joule is not valid. Set DefaultShockThreshold_JouleValid = true");
				}

				return m_DefaultShockThreshold_Joule;
			}
			set
			{
				CheckAttributeRestriction(4, value);


				m_IsValidDefaultShockThreshold_Joule = true;
				m_DefaultShockThreshold_Joule = value;

				NotifyPropertyChanged("DefaultShockThreshold_Joule");
			}
		}

		public bool IsValidDefaultShockThreshold_Joule
		{
			get
			{
				return m_IsValidDefaultShockThreshold_Joule;
			}
			set
			{
				// Same reset order: the value returns to 0 through the setter, then the requested
				// flag is stored.
				if (value != m_IsValidDefaultShockThreshold_Joule)
				{
					DefaultShockThreshold_Joule = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);

					m_IsValidDefaultShockThreshold_Joule = value;
				}
			}
		}

		/// <summary>
		/// Optional here, whereas EventViewType's DisplayName is mandatory and created in Init.
		/// </summary>
		[ElementInfoSeqClsOptAttribute("DisplayName", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				// Null removes the optional element. A non-null value goes to SetElementName with
				// "DisplayName" and is then stored.
				if (value == null)
				{
					m_DisplayName = null;
				}
				else
				{
					SetElementName(value, "DisplayName");
					m_DisplayName = value;
				}

				NotifyPropertyChanged("DisplayName");
			}
		}

		[ElementInfoSeqClsOptAttribute("Description", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				// Same pattern, with the element name "Description".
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

		[ElementInfoSeqClsOptAttribute("EntryResponse", "", XmlObjectBase.XmlElementType.Element, typeof(ResponseGroupType))]
		public ResponseGroupType EntryResponse
		{
			get
			{
				return m_EntryResponse;
			}
			set
			{
				// Same pattern, with the element name "EntryResponse".
				if (value == null)
				{
					m_EntryResponse = null;
				}
				else
				{
					SetElementName(value, "EntryResponse");
					m_EntryResponse = value;
				}

				NotifyPropertyChanged("EntryResponse");
			}
		}

		[ElementInfoSeqClsOptAttribute("ExitResponse", "", XmlObjectBase.XmlElementType.Element, typeof(ResponseGroupType))]
		public ResponseGroupType ExitResponse
		{
			get
			{
				return m_ExitResponse;
			}
			set
			{
				// Same pattern, with the element name "ExitResponse".
				if (value == null)
				{
					m_ExitResponse = null;
				}
				else
				{
					SetElementName(value, "ExitResponse");
					m_ExitResponse = value;
				}

				NotifyPropertyChanged("ExitResponse");
			}
		}

		[ElementInfoSeqClsOptAttribute("Conditions", "", XmlObjectBase.XmlElementType.Element, typeof(ConditionsType))]
		public ConditionsType Conditions
		{
			get
			{
				return m_Conditions;
			}
			set
			{
				// Same pattern, with the element name "Conditions".
				if (value == null)
				{
					m_Conditions = null;
				}
				else
				{
					SetElementName(value, "Conditions");
					m_Conditions = value;
				}

				NotifyPropertyChanged("Conditions");
			}
		}

		/// <summary>
		/// Only StorageId lacks a paired validity flag. Each other attribute value is read only
		/// while its flag is true.
		/// </summary>
		protected uint m_StorageId;
		protected bool m_IsValidVisibleInOnTheFly;
		protected bool m_VisibleInOnTheFly;
		protected bool m_IsValidRemovePendingDelays;
		protected bool m_RemovePendingDelays;
		protected bool m_IsValidDefaultNrShocksToEnterState;
		protected int m_DefaultNrShocksToEnterState;
		protected bool m_IsValidDefaultShockThreshold_Joule;
		protected int m_DefaultShockThreshold_Joule;

		protected TranslatableStringType m_DisplayName;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_EntryResponse;
		protected ResponseGroupType m_ExitResponse;
		protected ConditionsType m_Conditions;
		/// <summary>
		/// Location carries no XML metadata, unlike the fields above.
		/// </summary>
		protected Point m_Location;

		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}


		/// <summary>
		/// Not gated by a validity flag and carries no attribute or element metadata. The setter
		/// stores any Point and raises a Location notification.
		/// </summary>
		public Point Location
		{
			get { return m_Location; }
			set 
			{ 
				m_Location = value;
				NotifyPropertyChanged("Location");
			}
		}

	}

}
