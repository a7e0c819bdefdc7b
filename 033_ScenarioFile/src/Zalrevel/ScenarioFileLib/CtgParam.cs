/*
 * Represents a CtgParam element whose text content is a string, along with one Id attribute. The
 * text sits in _primitiveValue and is exposed as PrimitiveValue. Both values start empty and are
 * copied as they are by Clone.
 */
#pragma warning disable 108
using System.Windows; 
using System.Windows.Controls; 
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40; 
using static LiquidTechnologies.Runtime.Net40.Conversions;
using LiquidTechnologies.Runtime.Net40.ValidationRules;
using static LiquidTechnologies.Runtime.Net40.WhitespaceUtils; 


namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// The StringValue conversion in the class metadata marks the element as carrying text content,
	/// which is held in PrimitiveValue.
	/// </summary>
	[XmlObjectInfoAttribute(XmlElementGroupType.None, XmlElementType.ElementOnly, "CtgParam", "http://www.zalrevel.com/Scenario", true,false, ConversionType.StringValue, null, false)]
	public  class CtgParam: XmlCommonBase 
	{
		/// <summary>
		/// Id has no validity flag, so it is always readable and defaults to an empty string.
		/// </summary>
		protected  string 	m_Id;
		protected  string 	_primitiveValue;

 

		public CtgParam()
		{
			_elementName = "CtgParam"; 
			Init();
		}

		public CtgParam(string elementName)
		{
			_elementName = elementName; 
			Init();
		}

	
		protected override void Init()
		{
		 Registration.iRegistrationIndicator = 0;		 
			m_Id  =  "";
			_primitiveValue  =  "";
		}

		public override object Clone()
		{
			CtgParam __result = new CtgParam(_elementName);
			__result.m_Id = m_Id;
			__result._primitiveValue = _primitiveValue;

			return __result;
		}

		protected override string TargetNamespace
		{
			get
			{
				 return "http://www.zalrevel.com/Scenario";
			}
		}

		[AttributeInfoPrimitive("Id", "", Conversions.ConversionType.StringValue, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  string Id
		{
			get 
			{
				return m_Id;
			}
			set 
			{ 
				// The whitespace rule is applied before the restriction check, so the check sees
				// the value as it will be stored.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);
				m_Id  = value;
				NotifyPropertyChanged("Id");
			}
		}

		public  string PrimitiveValue
		{
			get 
			{
				return _primitiveValue;
			}
			set 
			{ 
				// The text content goes through the preserve whitespace rule but, unlike Id,
				// through no restriction check.
				_primitiveValue  = WhitespaceUtils.Preserve(value);
				NotifyPropertyChanged("PrimitiveValue");
			}
		}


		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
