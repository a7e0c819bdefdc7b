/*
 * Defines the object model for several elements of the scenario XML namespace: a handler, a list
 * of initial event values, a single initial event value, an input dialog response and a list of
 * input dialogs. Each class sets its element name in the constructor and then calls Init to reset
 * every field to its schema default. Clone builds a fresh instance through the same constructor
 * and then copies fields, cloning child objects one by one. Attribute setters run
 * CheckAttributeRestriction before storing the value and then raise NotifyPropertyChanged; list
 * children are exposed as collections created once in Init.
 */
using System;
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Element with only attributes: a delay in seconds, a name and an on/off target state; it also
	/// serves as an IResponseType.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "HandlerType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.type_none, null, false)]
	public class HandlerType : XmlCommonBase, IResponseType, XmlObjectInterface, System.ICloneable
	{
		#region Constructors

		/// <summary>
		/// Uses the type name as the element name; _elementName is set before Init so it is in
		/// place when the defaults are built.
		/// </summary>
		public HandlerType()
		{
			this._elementName = "HandlerType";
			Init();
		}

		/// <summary>
		/// Lets the same class be read or written under a different element tag.
		/// </summary>
		public HandlerType(string elementName)
		{
			this._elementName = elementName;
			Init();
		}
		#endregion

		#region Init

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// Parses "0" with the Collapse rule to get 0, the same value as the "0" default in the
			// attribute metadata, and marks it valid so the getter can be read straight away.
			this.m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			this.m_IsValidDelay_Seconds = true;
			// Name starts as an empty string rather than null.
			this.m_Name = "";
			this.m_NewState = Enumerations.OnOffEnum.ON;
		}
		#endregion

		#region Clone

		public override object Clone()
		{
			// Copies fields directly instead of using the setters, so no restriction check or
			// change notification runs on the copy; the name string reference is shared.
			return new HandlerType(this._elementName)
			{
				m_Delay_Seconds = this.m_Delay_Seconds, 
				m_IsValidDelay_Seconds = this.m_IsValidDelay_Seconds, 
				m_Name = this.m_Name, 
				m_NewState = this.m_NewState
			};
		}
		#endregion

		#region Properties - Public

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		/// <summary>
		/// The metadata links this attribute to the IsValidDelay_Seconds flag and gives "0" as its
		/// default.
		/// </summary>
		[AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.type_unsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Delay_Seconds
		{
			get
			{
				// Reading the delay after the flag has been cleared throws instead of returning
				// the stale value.
				if (!this.m_IsValidDelay_Seconds)
				{
					throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
				}

				return this.m_Delay_Seconds;
			}

			set
			{
				// Index 0 selects this attribute's restriction, and the check runs before any
				// field changes.
				CheckAttributeRestriction(0, value);
				// Assigning any value makes the delay valid again.
				this.m_IsValidDelay_Seconds = true;
				this.m_Delay_Seconds = value;
				NotifyPropertyChanged("Delay_Seconds");
			}
		}

		public bool IsValidDelay_Seconds
		{
			get
			{
				return this.m_IsValidDelay_Seconds;
			}

			set
			{
				// Acts only on a real change: it goes through the Delay_Seconds setter with 0,
				// which sets the flag to true and notifies, and then overwrites the flag with the
				// requested value. For example, with a delay of 30 and the flag set to false, the
				// delay becomes 0 and the getter throws; setting the flag back to true leaves the
				// delay at 0.
				if (value != this.m_IsValidDelay_Seconds)
				{
					Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					this.m_IsValidDelay_Seconds = value;
				}
			}
		}

		[AttributeInfoPrimitive("Name", "", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Name
		{
			get
			{
				return this.m_Name;
			}

			set
			{
				// Applies the Preserve rule before restriction index 1, the second attribute, is
				// checked.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1, value);
				this.m_Name = value;
				NotifyPropertyChanged("Name");
			}
		}

		[AttributeInfoEnum("NewState", "", typeof(Zalrevel.ScenarioFileLib.Enumerations), "OnOffEnumFromString", "OnOffEnumToString", null)]
		public Enumerations.OnOffEnum NewState
		{
			get
			{
				return this.m_NewState;
			}

			// No restriction check; a change notification is raised even when the value is
			// unchanged.
			set
			{
				// The enum is turned to and from text by the OnOffEnumFromString and
				// OnOffEnumToString methods named in the attribute.
				this.m_NewState = value;
				NotifyPropertyChanged("NewState");
			}
		}
		#endregion

		#region Members - Private

		protected bool m_IsValidDelay_Seconds;
		protected uint m_Delay_Seconds;
		protected string m_Name;
		protected Enumerations.OnOffEnum m_NewState;
		#endregion

		#region XmlObjectInterface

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
		#endregion
	}

	/// <summary>
	/// Container holding InitialEventValue children.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "InitialEventValuesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
	public class InitialEventValuesType : XmlCommonBase
	{
		#region Constructors

		public InitialEventValuesType()
		{
			this._elementName = "InitialEventValuesType";
			Init();
		}

		public InitialEventValuesType(string elementName)
		{
			this._elementName = elementName;
			Init();
		}
		#endregion

		#region Init

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The collection is created with a minimum count of 0, so an empty list is allowed,
			// unlike the input dialogs list.
			this.m_InitialEventValueCol = new XmlObjectCollection<InitialEventValueType>("InitialEventValue", "", 0, -1, false);
		}
		#endregion

		#region Clone

		public override object Clone()
		{
			InitialEventValuesType retval = new InitialEventValuesType(this._elementName);
			// Clones each child, so editing the copy leaves the source's children unchanged.
			foreach (InitialEventValueType listElement in (XmlTemplatedCollectionBase<InitialEventValueType>)this.m_InitialEventValueCol)
			{
				retval.m_InitialEventValueCol.Add((InitialEventValueType)listElement.Clone());
			}

			return retval;
		}
		#endregion

		#region Properties - Public

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Read-only: callers add or remove items on this instance, which is the one created in
		/// Init.
		/// </summary>
		[ElementInfoSeqClsCol("InitialEventValue", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<InitialEventValueType> InitialEventValueCol
		{
			get
			{
				return this.m_InitialEventValueCol;
			}
		}
		#endregion

		#region Members - Private

		protected XmlObjectCollection<InitialEventValueType> m_InitialEventValueCol;
		#endregion

		#region XmlObjectInterface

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
		#endregion
	}

	/// <summary>
	/// Element with an Id attribute and a sequence of InitialValue strings.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "InitialEventValueType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
	public class InitialEventValueType : XmlCommonBase
	{
		#region Constructors

		public InitialEventValueType()
		{
			this._elementName = "InitialEventValueType";
			Init();
		}

		public InitialEventValueType(string elementName)
		{
			this._elementName = elementName;
			Init();
		}
		#endregion

		#region Init

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			this.m_Id = "";
			// String list with a minimum count of 1, the Preserve whitespace rule and restrictions
			// that are empty or -1.
			this.m_InitialValueCol = new XmlSimpleTypeCollection<string>("InitialValue", "", Conversions.ConversionType.type_string, 1, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
		}
		#endregion

		#region Clone

		public override object Clone()
		{
			InitialEventValueType retval = new InitialEventValueType(this._elementName);
			retval.m_Id = this.m_Id;
			// Strings are added as they are, so the list is new but its elements are shared.
			foreach (string listElement in (XmlTemplatedCollectionBase<string>)this.m_InitialValueCol)
			{
				retval.m_InitialValueCol.Add(listElement);
			}

			return retval;
		}
		#endregion

		#region Properties - Public

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Unlike the Name attribute, Id is declared in the scenario namespace rather than with an
		/// empty one.
		/// </summary>
		[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Id
		{
			get
			{
				return this.m_Id;
			}

			set
			{
				value = WhitespaceUtils.Preserve(value);
				// Id is this class's only attribute, so its restriction index is 0.
				CheckAttributeRestriction(0, value);
				this.m_Id = value;
				NotifyPropertyChanged("Id");
			}
		}

		[ElementInfoSeqPrimCol("InitialValue", "")]
		public XmlSimpleTypeCollection<string> InitialValueCol
		{
			get
			{
				return this.m_InitialValueCol;
			}
		}
		#endregion

		#region Members - Private

		protected string m_Id;
		protected XmlSimpleTypeCollection<string> m_InitialValueCol;
		#endregion

		#region XmlObjectInterface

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
		#endregion
	}

	/// <summary>
	/// Response with the same validity-flag delay as HandlerType plus an Id attribute.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "InputDialogResponseType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.type_none, null, false)]
	public class InputDialogResponseType : XmlCommonBase, IResponseType, XmlObjectInterface, System.ICloneable
	{
		#region Constructors

		public InputDialogResponseType()
		{
			this._elementName = "InputDialogResponseType";
			Init();
		}

		public InputDialogResponseType(string elementName)
		{
			this._elementName = elementName;
			Init();
		}
		#endregion

		#region Init

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The delay defaults to 0 and is marked valid, as in HandlerType.
			this.m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			this.m_IsValidDelay_Seconds = true;
			this.m_Id = "";
		}
		#endregion

		#region Clone

		public override object Clone()
		{
			// Field-for-field copy; no setter logic runs.
			return new InputDialogResponseType(this._elementName)
			{
				m_Delay_Seconds = this.m_Delay_Seconds, 
				m_IsValidDelay_Seconds = this.m_IsValidDelay_Seconds, 
				m_Id = this.m_Id
			};
		}
		#endregion

		#region Properties - Public

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		[AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.type_unsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Delay_Seconds
		{
			get
			{
				// Throws once IsValidDelay_Seconds has been cleared.
				if (!this.m_IsValidDelay_Seconds)
				{
					throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
				}

				return this.m_Delay_Seconds;
			}

			set
			{
				// Delay_Seconds is attribute 0 here, and Id is attribute 1.
				CheckAttributeRestriction(0, value);
				this.m_IsValidDelay_Seconds = true;
				this.m_Delay_Seconds = value;
				NotifyPropertyChanged("Delay_Seconds");
			}
		}

		public bool IsValidDelay_Seconds
		{
			get
			{
				return this.m_IsValidDelay_Seconds;
			}

			set
			{
				// Same sequence as in HandlerType: the delay is reset to 0 through the setter,
				// then the flag takes the requested value.
				if (value != this.m_IsValidDelay_Seconds)
				{
					Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					this.m_IsValidDelay_Seconds = value;
				}
			}
		}

		[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Id
		{
			get
			{
				return this.m_Id;
			}

			set
			{
				value = WhitespaceUtils.Preserve(value);
				// Index 1 points to the Id restriction because Delay_Seconds comes first.
				CheckAttributeRestriction(1, value);
				this.m_Id = value;
				NotifyPropertyChanged("Id");
			}
		}
		#endregion

		#region Members - Private

		protected bool m_IsValidDelay_Seconds;
		protected uint m_Delay_Seconds;
		protected string m_Id;
		#endregion

		#region XmlObjectInterface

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
		#endregion
	}

	/// <summary>
	/// Container for InputDialog children.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "InputDialogsType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
	public class InputDialogsType : XmlCommonBase
	{
		#region Constructors

		public InputDialogsType()
		{
			this._elementName = "InputDialogsType";
			Init();
		}

		public InputDialogsType(string elementName)
		{
			this._elementName = elementName;
			Init();
		}
		#endregion

		#region Init

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// Minimum count of 1: the schema expects at least one InputDialog.
			this.m_InputDialogCol = new XmlObjectCollection<InputDialogType>("InputDialog", "", 1, -1, false);
		}
		#endregion

		#region Clone

		public override object Clone()
		{
			InputDialogsType retval = new InputDialogsType(this._elementName);
			// Deep copy: each InputDialogType is cloned through its own Clone.
			foreach (InputDialogType listElement in (XmlTemplatedCollectionBase<InputDialogType>)this.m_InputDialogCol)
			{
				retval.m_InputDialogCol.Add((InputDialogType)listElement.Clone());
			}

			return retval;
		}
		#endregion

		#region Properties - Public

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// No setter, so the collection instance created in Init stays for the object's lifetime.
		/// </summary>
		[ElementInfoSeqClsCol("InputDialog", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<InputDialogType> InputDialogCol
		{
			get
			{
				return this.m_InputDialogCol;
			}
		}
		#endregion

		#region Members - Private

		protected XmlObjectCollection<InputDialogType> m_InputDialogCol;
		#endregion

		#region XmlObjectInterface

		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Returns the object itself as its own XmlObjectBase.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	}
}
