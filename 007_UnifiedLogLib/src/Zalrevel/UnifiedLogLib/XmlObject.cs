/*
 * Defines XML-bound data classes for a unified log: a comment event carrying optional grades, a
 * reporter, a correctness type, a role and three optional child elements; a composite-event start
 * holding an event id; and five measurement elements that each carry a string value, a unit and
 * text content. Attributes from the LiquidTechnologies runtime map each property to an XML
 * attribute or child element. Both constructors of every class set the element name and then call
 * Init, so defaults always come from Init. Optional attributes pair a value field with a validity
 * flag: getters throw LtInvalidStateException while the flag is false, and setters raise it. Clone
 * builds a fresh instance with the same element name and copies every field into it.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.UnifiedLogLib 
{
	/// <summary>
	/// The comment event contains one or more comments entered into the debrief record or tool. 
	/// This event can be used to insert not only general comments about the overall scenario, 
	/// but also comments about specific Observation Markers further differentiated by target and phase. 
	/// This event can also be used to capture an audit comment dissenting to a grade or grading entry
	/// that was both submitted, and logged by the Grading element.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CommentType", "", true, true, default(Conversions.ConversionType), null, false)]
	public class CommentType : XmlCommonBase, IGradeableLogItemType, LiquidTechnologies.Runtime.Net40.XmlObjectInterface, System.ICloneable
	{
		/// <summary>
		/// Each m_IsValid flag gates the value field of the same name: the value is only readable
		/// through its property while the flag is true.
		/// </summary>
		protected bool m_IsValidNumericGrade;
		protected int m_NumericGrade;
		protected bool m_IsValidStringGrade;
		protected string m_StringGrade;
		protected string m_Reporter;
		/// <summary>
		/// Backing field for the CommentTypeA property, which maps to the XML attribute named
		/// CommentType.
		/// </summary>
		protected Enumerations.CorrectnessEnum m_CommentType;
		protected bool m_IsValidCommentType;
		protected bool m_IsValidRole;
		protected string m_Role;
		protected Zalrevel.UnifiedLogLib.TranslatableStringType m_Message;
		protected Zalrevel.UnifiedLogLib.NameValuesType m_Arguments;
		protected Zalrevel.UnifiedLogLib.TranslatableStringType m_GradeLogMessage;

		/// <summary>
		/// Uses the schema type name as the element name; the second constructor lets a parent or
		/// Clone supply a different one.
		/// </summary>
		public CommentType()
		{
			_elementName = "CommentType";
			Init();
		}

		/// <summary>
		/// Clone calls this constructor with the source's _elementName, so a copy serializes under
		/// the same element name as its original.
		/// </summary>
		public CommentType(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        /// <summary>
        /// Grades start invalid, so reading NumericGrade or StringGrade throws until a value is
        /// assigned; CommentTypeA and Role start valid with defaults, so they can be read at once.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_NumericGrade = 0;
			this.m_IsValidNumericGrade = false;
			this.m_StringGrade = "";
			this.m_IsValidStringGrade = false;
			this.m_Reporter = "";
			this.m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
			// Valid from the start, so a new instance reports NOT_APPLICABLE rather than throwing.
			this.m_IsValidCommentType = true;
			// The same "UNKNOWN" default appears in the Role attribute metadata and in the
			// IsValidRole reset.
			this.m_Role = Conversions.stringFromString("UNKNOWN", WhitespaceUtils.WhitespaceRule.Collapse);
			this.m_IsValidRole = true;
			this.m_Message = null;
			this.m_Arguments = null;
			this.m_GradeLogMessage = null;
        }

        /// <summary>
        /// The constructor runs Init first, and every default it sets is then overwritten from this
        /// instance. Strings and enums are copied by assignment; the three child elements are
        /// handled separately below.
        /// </summary>
        public override object Clone()
        {
			CommentType b = new  CommentType(this._elementName);
			b.m_NumericGrade = this.m_NumericGrade;
			b.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
			b.m_StringGrade = this.m_StringGrade;
			b.m_IsValidStringGrade = this.m_IsValidStringGrade;
			b.m_Reporter = this.m_Reporter;
			b.m_CommentType = this.m_CommentType;
			b.m_IsValidCommentType = this.m_IsValidCommentType;
			b.m_Role = this.m_Role;
			b.m_IsValidRole = this.m_IsValidRole;
			// A null child stays null in the copy; a present child is cloned through
			// XmlObjectBase, so the copy does not hold the original's child object.
			b.m_Message = null; if (this.m_Message != null) b.m_Message = (Zalrevel.UnifiedLogLib.TranslatableStringType)((LiquidTechnologies.Runtime.Net40.XmlObjectBase)this.m_Message).Clone();
			b.m_Arguments = null; if (this.m_Arguments != null) b.m_Arguments = (Zalrevel.UnifiedLogLib.NameValuesType)((LiquidTechnologies.Runtime.Net40.XmlObjectBase)this.m_Arguments).Clone();
			b.m_GradeLogMessage = null; if (this.m_GradeLogMessage != null) b.m_GradeLogMessage = (Zalrevel.UnifiedLogLib.TranslatableStringType)((LiquidTechnologies.Runtime.Net40.XmlObjectBase)this.m_GradeLogMessage).Clone();
			return b;
		}

		/// <summary>
		/// Empty namespace: this type's elements are not namespace-qualified.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		/// <summary>
		/// Maps to the XML attribute NumericGrade with Int conversion and Collapse whitespace, and
		/// names IsValidNumericGrade as its validity property.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("NumericGrade", "", "IsValidNumericGrade", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int NumericGrade
		{
			get
			{ 
			    // Reading an unset grade throws instead of returning the stored 0, so callers
			    // should test IsValidNumericGrade first.
			    if (!this.m_IsValidNumericGrade) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
				return this.m_NumericGrade;
			}
			set 
			{
				// The restriction check runs before the flag and value change, so if it throws,
				// the previous state is left as it was.
				base.CheckAttributeRestriction(0, value);

				this.m_IsValidNumericGrade = true;
				this.m_NumericGrade = value; 
			}
		}
        
        /// <summary>
        /// The setter does nothing when the flag already has the requested value.
        /// </summary>
        public bool IsValidNumericGrade
        {
			get
			{
				return this.m_IsValidNumericGrade;
			}
			set
			{
				if (value != this.m_IsValidNumericGrade)
				{
					this.NumericGrade = 0;
					this.m_IsValidNumericGrade = value;
				}
			}
		}
		
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("StringGrade", "", "IsValidStringGrade", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string StringGrade
		{
			get
			{ 
			    if (!this.m_IsValidStringGrade) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				return this.m_StringGrade;
			}
			set 
			{
				// The restriction check sees the raw value; whitespace handling is applied only
				// after the check passes.
				base.CheckAttributeRestriction(1, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				this.m_IsValidStringGrade = true;
				this.m_StringGrade = value; 
			}
		}
        
        public bool IsValidStringGrade
        {
			get
			{
				return this.m_IsValidStringGrade;
			}
			set
			{
				if (value != this.m_IsValidStringGrade)
				{
					// Same reset pattern as IsValidNumericGrade, with "" as the stored value in
					// both directions.
					this.StringGrade = "";
					this.m_IsValidStringGrade = value;
				}
			}
		}
		
		/// <summary>
		/// Reporter has no validity flag: its getter never throws and returns "" until it is set.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Reporter", "", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Reporter
		{
			get
			{ 
				return this.m_Reporter; 
			}
			set 
			{
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				// Unlike StringGrade, the value is passed through Preserve before the restriction
				// check, so the check sees the processed string.
				base.CheckAttributeRestriction(2, value);
				this.m_Reporter = value; 
			}
		}

		/// <summary>
		/// Converts to and from XML through Enumerations.CorrectnessEnumFromString and
		/// CorrectnessEnumToString, with NOT_APPLICABLE as the declared default.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("CommentType", "", "IsValidCommentType", typeof(Enumerations), "CorrectnessEnumFromString", "CorrectnessEnumToString", "NOT_APPLICABLE")]
		public Enumerations.CorrectnessEnum CommentTypeA
		{
			get
			{
			    if (!this.m_IsValidCommentType) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property CommentType is not valid. Set CommentTypeValid = true");
				return m_CommentType;
			}
			set
			{
				// No restriction check here: any CorrectnessEnum value is accepted and marks the
				// attribute valid.
				this.m_CommentType = value;
				this.m_IsValidCommentType = true;
			}
		}

        public bool IsValidCommentType
        {
			get
			{
				return this.m_IsValidCommentType;
			}
			set
			{
				if (value != this.m_IsValidCommentType)
				{
					// Resets to NOT_APPLICABLE through the public setter, which marks the
					// attribute valid, before the requested flag is stored on the next line.
					this.CommentTypeA = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
					this.m_IsValidCommentType = value;
				}
			}
		}
		
		/// <summary>
		/// The metadata default "UNKNOWN" matches what Init and IsValidRole store.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Role", "", "IsValidRole", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, "UNKNOWN", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Role
		{
			get
			{ 
			    if (!this.m_IsValidRole) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Role is not valid. Set RoleValid = true");
				return this.m_Role;
			}
			set 
			{
				// This setter passes restriction index 4, and Reporter passes 2; CommentTypeA,
				// which sits between them, runs no restriction check.
				base.CheckAttributeRestriction(4, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				this.m_IsValidRole = true;
				this.m_Role = value; 
			}
		}
        
        public bool IsValidRole
        {
			get
			{
				return this.m_IsValidRole;
			}
			set
			{
				if (value != this.m_IsValidRole)
				{
					// The reset value goes through the Role setter, so it also passes the index-4
					// restriction check and Preserve before the requested flag is stored.
					this.Role = LiquidTechnologies.Runtime.Net40.Conversions.stringFromString("UNKNOWN", WhitespaceUtils.WhitespaceRule.Collapse);
					this.m_IsValidRole = value;
				}
			}
		}
		/// <summary>
		/// Text of the comment message.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Message", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ComplexObject, typeof(Zalrevel.UnifiedLogLib.TranslatableStringType))]
		public Zalrevel.UnifiedLogLib.TranslatableStringType Message
		{
			get
			{
				return this.m_Message;
            }
			set
			{
			    // Assigning null removes the optional Message child, and SetElementName is
			    // skipped.
			    if (value == null) this.m_Message = null;
			    else 
				{
					// Before storing the child, it is passed to the base's SetElementName with
					// "Message", the element name declared in the attribute above, whatever name
					// the object held before.
					base.SetElementName(value, "Message");
					this.m_Message = value;
				}
            }
        }

		/// <summary>
		/// Calibrator specified arguments used for fill-in-the-blank situations.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Arguments", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ComplexObject, typeof(Zalrevel.UnifiedLogLib.NameValuesType))]
		public Zalrevel.UnifiedLogLib.NameValuesType Arguments
		{
			get
			{
				return this.m_Arguments;
            }
			set
			{
			    if (value == null) this.m_Arguments = null;
			    else 
				{
					// Passes the name "Arguments" to SetElementName, the same name the attribute
					// above declares for this child.
					base.SetElementName(value, "Arguments");
					this.m_Arguments = value;
				}
            }
        }
		
		/// <summary>
		/// A more structured version of the GradeLogMessagePath created to capture an audit comment dissenting
		/// to a grade or grading entry that was both submitted, and logged by the Grading element.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("GradeLogMessage", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ComplexObject, typeof(Zalrevel.UnifiedLogLib.TranslatableStringType))]
		public Zalrevel.UnifiedLogLib.TranslatableStringType GradeLogMessage
		{
			get
			{
				return this.m_GradeLogMessage;
            }
			set
			{
			    if (value == null) this.m_GradeLogMessage = null;
			    else 
				{
					// GradeLogMessage uses the same TranslatableStringType as Message and is told
					// its own element name, "GradeLogMessage".
					base.SetElementName(value, "GradeLogMessage");
					this.m_GradeLogMessage = value;
				}
            }
        }
		
		
		/// <summary>
		/// Empty namespace, matching TargetNamespace.
		/// </summary>
		public override string Namespace { get { return ""; } }

		/// <summary>
		/// Returns the instance itself as its XmlObjectBase.
		/// </summary>
		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}

	/// <summary>
	/// An optional value to signal the beginning of a composite event. All subsequent events (which occur
	/// before the matching CompositeEventEnd event with the same EventId) are considered by the tool as
	/// components of this composite event.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CompositeEventStartType", "", true, false, default(Conversions.ConversionType), null, false)]
	public class CompositeEventStartType : XmlCommonBase
	{
		/// <summary>
		/// Has no validity flag: EventId reads as "" until set and never throws.
		/// </summary>
		protected string m_EventId;

		public CompositeEventStartType()
		{
			_elementName = "CompositeEventStartType";
			Init();
		}

		public CompositeEventStartType(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        /// <summary>
        /// Only the event id needs a default; Clone relies on this before copying the id over it.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_EventId = "";
        }

        /// <summary>
        /// A single string copy is all the state this type holds.
        /// </summary>
        public override object Clone()
        {
			CompositeEventStartType b = new  CompositeEventStartType(this._elementName);
			b.m_EventId = this.m_EventId;
			return b;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		/// <summary>
		/// An optional string that represents a unique identifier to be associated with the composite event.
		/// Other composite events can use this event id to express a relationship to this event via the
		/// RelatedCompositeEvents attribute of the CompositeEventEnd element.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("EventId", "", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string EventId
		{
			get
			{ 
				return this.m_EventId; 
			}
			set 
			{
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				// Same order as Reporter: Preserve first, then restriction index 0 on the
				// processed value.
				base.CheckAttributeRestriction(0, value);
				this.m_EventId = value; 
			}
		}
		
		
		public override string Namespace { get { return ""; } }

		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}

	/// <summary>
	/// The acceptable release depth for CPR compression
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CompressionAcceptableReleaseDepth", "", true, false, Conversions.ConversionType.String, null, false)]
	public class CompressionAcceptableReleaseDepth : XmlCommonBase
	{
		/// <summary>
		/// Value and Unit map to XML attributes named "value" and "unit"; _primitiveValue holds the
		/// element's own text, as the String conversion type in the class attribute suggests.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;

		public CompressionAcceptableReleaseDepth()
		{
			_elementName = "CompressionAcceptableReleaseDepth";
			Init();
		}

		public CompressionAcceptableReleaseDepth(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        /// <summary>
        /// Value and Unit start invalid, so reading either throws until it is set. _primitiveValue
        /// starts as "" and is always readable.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_Value = "";
			this.m_IsValidValue = false;
			this.m_Unit = Enumerations.TYPEUnit.None;
			this.m_IsValidUnit = false;
			this._primitiveValue = "";
        }

        public override object Clone()
        {
			CompressionAcceptableReleaseDepth b = new  CompressionAcceptableReleaseDepth(this._elementName);
			b.m_Value = this.m_Value;
			b.m_IsValidValue = this.m_IsValidValue;
			b.m_Unit = this.m_Unit;
			b.m_IsValidUnit = this.m_IsValidUnit;
			// The text content is copied along with both attributes, so the clone keeps the same
			// measurement.
			b._primitiveValue = this._primitiveValue;
			return b;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		/// <summary>
		/// Value is kept as a string and is not parsed as a number here.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			get
			{ 
			    if (!this.m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return this.m_Value;
			}
			set 
			{
				// Check first, then Preserve, then the flag, as in CommentType.StringGrade.
				base.CheckAttributeRestriction(0, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				this.m_IsValidValue = true;
				this.m_Value = value; 
			}
		}
        
        public bool IsValidValue
        {
			get
			{
				return this.m_IsValidValue;
			}
			set
			{
				if (value != this.m_IsValidValue)
				{
					this.Value = "";
					this.m_IsValidValue = value;
				}
			}
		}

		/// <summary>
		/// Unlike CommentTypeA, no default string is given for the unit in the attribute metadata.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			    if (!this.m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set
			{
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}

        public bool IsValidUnit
        {
			get
			{
				return this.m_IsValidUnit;
			}
			set
			{
				if (value != this.m_IsValidUnit)
				{
					// Resets to TYPEUnit.None through the setter, which briefly marks the unit
					// valid before the requested flag replaces it.
					this.Unit = Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;
				}
			}
		}
		
		/// <summary>
		/// Backing field for the element text; no validity flag and no restriction check guard it.
		/// </summary>
		protected string _primitiveValue;

		/// <summary>
		/// The setter only applies Preserve; nothing here checks that the text matches Value.
		/// </summary>
		public string PrimitiveValue
		{
			get
			{
				return _primitiveValue;
			}
			set
			{
				// Whitespace rule determines what we preserve
				_primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			}
		}
		
		
		public override string Namespace { get { return ""; } }

		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}

	/// <summary>
	/// The acceptable release force (in kg or pounds) for CPR compression
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CompressionAcceptableReleaseForce", "", true, false, Conversions.ConversionType.String, null, false)]
	public class CompressionAcceptableReleaseForce : XmlCommonBase
	{
		/// <summary>
		/// Same layout as CompressionAcceptableReleaseDepth: string value and unit attributes, each
		/// with a flag, plus the element text.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;

		public CompressionAcceptableReleaseForce()
		{
			_elementName = "CompressionAcceptableReleaseForce";
			Init();
		}

		public CompressionAcceptableReleaseForce(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        /// <summary>
        /// Value and Unit start invalid with "" and None, so a fresh instance throws on either
        /// getter until each is assigned.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_Value = "";
			this.m_IsValidValue = false;
			this.m_Unit = Enumerations.TYPEUnit.None;
			this.m_IsValidUnit = false;
			this._primitiveValue = "";
        }

        public override object Clone()
        {
			CompressionAcceptableReleaseForce b = new  CompressionAcceptableReleaseForce(this._elementName);
			b.m_Value = this.m_Value;
			b.m_IsValidValue = this.m_IsValidValue;
			b.m_Unit = this.m_Unit;
			b.m_IsValidUnit = this.m_IsValidUnit;
			// The clone gets its own copy of the field state, including the text content in
			// _primitiveValue.
			b._primitiveValue = this._primitiveValue;
			return b;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			get
			{ 
			    if (!this.m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return this.m_Value;
			}
			set 
			{
				// The restriction check runs on the raw string before Preserve, and a failure
				// leaves m_Value and its flag unchanged.
				base.CheckAttributeRestriction(0, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				this.m_IsValidValue = true;
				this.m_Value = value; 
			}
		}
        
        public bool IsValidValue
        {
			get
			{
				return this.m_IsValidValue;
			}
			set
			{
				if (value != this.m_IsValidValue)
				{
					// Going through the setter stores "" and briefly sets the flag to true; the
					// next line then stores the flag the caller asked for.
					this.Value = "";
					this.m_IsValidValue = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			    if (!this.m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set
			{
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}

        public bool IsValidUnit
        {
			get
			{
				return this.m_IsValidUnit;
			}
			set
			{
				if (value != this.m_IsValidUnit)
				{
					// Disabling the unit leaves None stored, so re-enabling it reads None and not
					// the earlier unit.
					this.Unit = Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;
				}
			}
		}
		
		protected string _primitiveValue;

		/// <summary>
		/// Element text for the release force; set and read with no validity check.
		/// </summary>
		public string PrimitiveValue
		{
			get
			{
				return _primitiveValue;
			}
			set
			{
				// Whitespace rule determines what we preserve
				_primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			}
		}
		
		
		public override string Namespace { get { return ""; } }

		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}

	/// <summary>
	/// The CPR standard maximum compression depth during chest compressions
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CompressionDepthMax", "", true, false, Conversions.ConversionType.String, null, false)]
	public class CompressionDepthMax : XmlCommonBase
	{
		/// <summary>
		/// Same value, unit and text layout as the other measurement types.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;

		public CompressionDepthMax()
		{
			_elementName = "CompressionDepthMax";
			Init();
		}

		public CompressionDepthMax(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        /// <summary>
        /// Both attributes begin invalid; reading Value or Unit on a new instance throws
        /// LtInvalidStateException.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_Value = "";
			this.m_IsValidValue = false;
			this.m_Unit = Enumerations.TYPEUnit.None;
			this.m_IsValidUnit = false;
			this._primitiveValue = "";
        }

        public override object Clone()
        {
			CompressionDepthMax b = new  CompressionDepthMax(this._elementName);
			b.m_Value = this.m_Value;
			b.m_IsValidValue = this.m_IsValidValue;
			b.m_Unit = this.m_Unit;
			b.m_IsValidUnit = this.m_IsValidUnit;
			b._primitiveValue = this._primitiveValue;
			return b;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			get
			{ 
			    // Throws until Value is assigned or IsValidValue is set to true, after which it
			    // reads "".
			    if (!this.m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return this.m_Value;
			}
			set 
			{
				base.CheckAttributeRestriction(0, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				this.m_IsValidValue = true;
				this.m_Value = value; 
			}
		}
        
        public bool IsValidValue
        {
			get
			{
				return this.m_IsValidValue;
			}
			set
			{
				if (value != this.m_IsValidValue)
				{
					this.Value = "";
					this.m_IsValidValue = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			    if (!this.m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set
			{
				// Any TYPEUnit is accepted with no restriction check, and the unit is marked
				// valid.
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}

        public bool IsValidUnit
        {
			get
			{
				return this.m_IsValidUnit;
			}
			set
			{
				if (value != this.m_IsValidUnit)
				{
					this.Unit = Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;
				}
			}
		}
		
		protected string _primitiveValue;

		/// <summary>
		/// Text content of the maximum-depth element, passed through Preserve on assignment.
		/// </summary>
		public string PrimitiveValue
		{
			get
			{
				return _primitiveValue;
			}
			set
			{
				// Whitespace rule determines what we preserve
				_primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			}
		}
		
		
		public override string Namespace { get { return ""; } }

		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}

	/// <summary>
	/// The CPR standard minimum compression depth during chest compressions
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CompressionDepthMin", "", true, false, Conversions.ConversionType.String, null, false)]
	public class CompressionDepthMin : XmlCommonBase
	{
		/// <summary>
		/// Same three pieces of state as CompressionDepthMax: value, unit and element text.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;

		public CompressionDepthMin()
		{
			_elementName = "CompressionDepthMin";
			Init();
		}

		public CompressionDepthMin(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_Value = "";
			this.m_IsValidValue = false;
			this.m_Unit = Enumerations.TYPEUnit.None;
			this.m_IsValidUnit = false;
			this._primitiveValue = "";
        }

        /// <summary>
        /// Built through the element-name constructor, so Init runs before the copied fields
        /// replace its defaults.
        /// </summary>
        public override object Clone()
        {
			CompressionDepthMin b = new  CompressionDepthMin(this._elementName);
			b.m_Value = this.m_Value;
			b.m_IsValidValue = this.m_IsValidValue;
			b.m_Unit = this.m_Unit;
			b.m_IsValidUnit = this.m_IsValidUnit;
			b._primitiveValue = this._primitiveValue;
			return b;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			get
			{ 
			    if (!this.m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return this.m_Value;
			}
			set 
			{
				base.CheckAttributeRestriction(0, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				// The flag is raised only after the restriction check and Preserve both finish.
				this.m_IsValidValue = true;
				this.m_Value = value; 
			}
		}
        
        public bool IsValidValue
        {
			get
			{
				return this.m_IsValidValue;
			}
			set
			{
				if (value != this.m_IsValidValue)
				{
					this.Value = "";
					this.m_IsValidValue = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			    if (!this.m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set
			{
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}

        public bool IsValidUnit
        {
			get
			{
				return this.m_IsValidUnit;
			}
			set
			{
				if (value != this.m_IsValidUnit)
				{
					// Resets to None through the setter, which raises the flag before the
					// requested value is stored.
					this.Unit = Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;
				}
			}
		}
		
		protected string _primitiveValue;

		/// <summary>
		/// Unlike Value, the text is readable at any time and starts as "".
		/// </summary>
		public string PrimitiveValue
		{
			get
			{
				return _primitiveValue;
			}
			set
			{
				// Whitespace rule determines what we preserve
				_primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			}
		}
		
		
		public override string Namespace { get { return ""; } }

		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}

	/// <summary>
	/// The minimum compression depth during chest compressions which is detectable by a compression detect device
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.LgSequence, XmlObjectBase.XmlElementType.ComplexObject, "CompressionDetectDepth", "", true, false, Conversions.ConversionType.String, null, false)]
	public class CompressionDetectDepth : XmlCommonBase
	{
		/// <summary>
		/// Same layout as the other compression measurements: value and unit attributes, each with
		/// a flag, plus element text.
		/// </summary>
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;

		public CompressionDetectDepth()
		{
			_elementName = "CompressionDetectDepth";
			Init();
		}

		public CompressionDetectDepth(string elementName)
		{
			_elementName = elementName;
			Init();
		}



        /// <summary>
        /// Defaults match the other measurement types: "" and None, both invalid, and empty text.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			this.m_Value = "";
			this.m_IsValidValue = false;
			this.m_Unit = Enumerations.TYPEUnit.None;
			this.m_IsValidUnit = false;
			this._primitiveValue = "";
        }

        public override object Clone()
        {
			CompressionDetectDepth b = new  CompressionDetectDepth(this._elementName);
			b.m_Value = this.m_Value;
			b.m_IsValidValue = this.m_IsValidValue;
			b.m_Unit = this.m_Unit;
			b.m_IsValidUnit = this.m_IsValidUnit;
			// Copying _primitiveValue keeps the element text in the clone together with its
			// attributes.
			b._primitiveValue = this._primitiveValue;
			return b;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
            }
		}

		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			get
			{ 
			    if (!this.m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return this.m_Value;
			}
			set 
			{
				// Restriction index 0 is the only attribute check in this type; Unit runs none.
				base.CheckAttributeRestriction(0, value);
				
				// Whitespace rule determines what we preserve
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				this.m_IsValidValue = true;
				this.m_Value = value; 
			}
		}
        
        public bool IsValidValue
        {
			get
			{
				return this.m_IsValidValue;
			}
			set
			{
				if (value != this.m_IsValidValue)
				{
					this.Value = "";
					this.m_IsValidValue = value;
				}
			}
		}

		/// <summary>
		/// Converted through Enumerations.TYPEUnitFromString and TYPEUnitToString, as in the other
		/// measurement types.
		/// </summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit
		{
			get
			{
			    if (!this.m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set
			{
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}

        public bool IsValidUnit
        {
			get
			{
				return this.m_IsValidUnit;
			}
			set
			{
				if (value != this.m_IsValidUnit)
				{
					// Both directions of the toggle leave None stored; only the flag differs
					// afterward.
					this.Unit = Enumerations.TYPEUnit.None;
					this.m_IsValidUnit = value;
				}
			}
		}
		
		protected string _primitiveValue;

		/// <summary>
		/// Element text for the detectable depth, with Preserve whitespace handling on set.
		/// </summary>
		public string PrimitiveValue
		{
			get
			{
				return _primitiveValue;
			}
			set
			{
				// Whitespace rule determines what we preserve
				_primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			}
		}
		
		
		public override string Namespace { get { return ""; } }

		/// <summary>
		/// Returns this instance as the XmlObjectBase, as every class here does.
		/// </summary>
		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}

	}
}
