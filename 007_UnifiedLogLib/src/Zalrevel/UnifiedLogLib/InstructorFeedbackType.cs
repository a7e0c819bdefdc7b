/*
 * Represents an instructor feedback entry: a Reporter attribute that is always present, optional
 * Tag and ReferencedFile attributes guarded by validity flags, a mandatory Feedback child element
 * and an optional Arguments child. Init, run by both constructors, clears the strings and flags,
 * creates an empty Feedback named "Feedback" and leaves Arguments null. Child objects get their
 * element name set whenever they are assigned. Clone copies them through their own Clone, so the
 * copy does not share them with the source.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Helpers = LiquidTechnologies.Runtime.Net40.Helpers;
using StrCollRes = LiquidTechnologies.Runtime.Net40.StrCollRes;

namespace Zalrevel.UnifiedLogLib
{
	#region InstructorFeedbackType
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Class,"InstructorFeedbackType","",true,false,Conversions.ConversionType.Utf8,null,false)]
	public class InstructorFeedbackType : XmlCommonBase 
	{
	
	
		// local variable declarations 
		protected string m_Reporter;
		protected bool m_IsValidTag;
		protected string m_Tag;
		protected bool m_IsValidReferencedFile;
		protected string m_ReferencedFile;

		// element local variable declarations

		protected TranslatableStringType m_Feedback;
		protected NameValuesType m_Arguments;

		public InstructorFeedbackType() 
		{ 
			_elementName = "InstructorFeedbackType";
			Init();
		}
	
		public InstructorFeedbackType(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Reporter="";
			m_Tag="";
			m_IsValidTag=false;
			m_ReferencedFile="";
			m_IsValidReferencedFile=false;

			// Feedback is mandatory, so a fresh instance already holds one; Arguments is optional
			// and starts absent.
			m_Feedback=new TranslatableStringType("Feedback");
			m_Arguments=null;
		}


		public override object Clone()
		{
			InstructorFeedbackType other = new InstructorFeedbackType(_elementName);

			other.m_Reporter = m_Reporter;
			other.m_Tag = m_Tag;
			other.m_IsValidTag = m_IsValidTag;
			other.m_ReferencedFile = m_ReferencedFile;
			other.m_IsValidReferencedFile = m_IsValidReferencedFile;

			// Each child is cloned only when present; a null child stays null in the copy.
			other.m_Feedback = null;
			if (m_Feedback != null)
				other.m_Feedback = (TranslatableStringType)m_Feedback.Clone();
			other.m_Arguments = null;
			if (m_Arguments != null)
				other.m_Arguments = (NameValuesType)m_Arguments.Clone();

			return other;
		}
	
		protected override string TargetNamespace { get { return "";} }

		#region Attribute Reporter

		[AttributeInfoPrimitive("Reporter","",Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,null,"","-1","-1","","","","","-1","-1","-1")]
		public string Reporter
		{
			// Reporter has no validity flag, so reading it never throws; before any assignment it
			// returns the "" set by Init.
			get { return m_Reporter; }
			set
			{
				// Here whitespace handling runs before the restriction check, so the check sees
				// the processed value.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0,value);
				m_Reporter = value;

			}
		}
		#endregion  // end of Reporter attribute

		#region Attribute Tag

		[AttributeInfoPrimitive("Tag","","IsValidTag",Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,null,"","-1","-1","","","","","-1","-1","-1")]
		public string  Tag 
		{						
			get 
			{ 
                    if (m_IsValidTag == false)
                        throw new LtInvalidStateException("The Property Tag is not valid. Set TagValid = true");
                    else
					    return m_Tag; 
			}	
			set 
			{ 
				// Restriction index 1 identifies this attribute; Reporter uses 0 and
				// ReferencedFile 2.
				CheckAttributeRestriction(1,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidTag=true;
				m_Tag = value;
			}	
		}

		public bool IsValidTag
		{
			get { return m_IsValidTag; }
			set
			{
				// A change of flag first stores "" through Tag, which marks it valid, and then
				// sets the requested flag; clearing it therefore also empties the stored text.
				if (value != m_IsValidTag)
				{
					Tag = "";
					m_IsValidTag = value;
				}
			}
		}
		#endregion  // end of Tag attribute

		#region Attribute ReferencedFile

		[AttributeInfoPrimitive("ReferencedFile","","IsValidReferencedFile",Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,null,"","-1","-1","","","","","-1","-1","-1")]
		public string  ReferencedFile 
		{						
			get 
			{ 
                    if (m_IsValidReferencedFile == false)
                        throw new LtInvalidStateException("The Property ReferencedFile is not valid. Set ReferencedFileValid = true");
                    else
					    return m_ReferencedFile; 
			}	
			set 
			{ 
				CheckAttributeRestriction(2,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidReferencedFile=true;
				m_ReferencedFile = value;
			}	
		}

		public bool IsValidReferencedFile
		{
			get { return m_IsValidReferencedFile; }
			set
			{
				if (value != m_IsValidReferencedFile)
				{
					// Same toggle as IsValidTag: clearing the flag also resets the stored value to
					// "".
					ReferencedFile = "";
					m_IsValidReferencedFile = value;
				}
			}
		}
		#endregion  // end of ReferencedFile attribute




		#region Property Feedback
		
		[ElementInfoSeqClsMnd("Feedback","",XmlObjectBase.XmlElementType.Class,typeof(TranslatableStringType),false)]
		public TranslatableStringType Feedback
		{
			get
			{
				return m_Feedback;
			}
			set
			{
				// The value is passed to Throw_IfPropertyIsNull under the name "Feedback" before
				// being renamed to match this element.
				Throw_IfPropertyIsNull(value, "Feedback");
				if (value != null) SetElementName(value, "Feedback");
				m_Feedback = value;
			}
		}

		#endregion  // end of Feedback element

		#region Property Arguments
		
		[ElementInfoSeqClsOpt("Arguments","",XmlObjectBase.XmlElementType.Class,typeof(NameValuesType))]
		public NameValuesType Arguments
		{
			get
			{
				return m_Arguments;
			}
			set
			{
				// Null removes the optional Arguments child; any other value is renamed to
				// "Arguments" and stored by reference, not cloned.
				if (value == null)
				{
					m_Arguments = null;
				}
				else
				{
					SetElementName(value, "Arguments");
					m_Arguments = value;
				}
			}
		}

		#endregion  // end of Arguments element


		#region Namespace

		public override string Namespace { get { return "";}}

		#endregion  // end of namespace

		public override XmlObjectBase GetBase()
		{
			return this;
		}		
	}
	#endregion

}
