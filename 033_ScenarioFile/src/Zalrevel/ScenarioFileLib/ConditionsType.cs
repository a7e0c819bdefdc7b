/*
 * Wraps the list of Condition child elements of a scenario in an XML-bound object. Init creates
 * the collection with the element name "Condition". ConditionCol exposes it through a getter only,
 * so callers edit that collection in place, and Clone builds a new wrapper holding a clone of
 * every item.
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
	[XmlObjectInfoAttribute(XmlElementGroupType.None, XmlElementType.ElementOnly, "ConditionsType", "http://www.zalrevel.com/Scenario", true,false, ConversionType.None, null, false)]
	public  class ConditionsType: XmlCommonBase 
	{
		protected XmlObjectCollection<AnyConditionType>  m_ConditionCol;


		public ConditionsType()
		{
			_elementName = "ConditionsType"; 
			Init();
		}

		public ConditionsType(string elementName)
		{
			_elementName = elementName; 
			Init();
		}

	
		protected override void Init()
		{
		 Registration.iRegistrationIndicator = 0;		 
			// The collection is created here and never replaced, because ConditionCol has no
			// setter.
			m_ConditionCol = new XmlObjectCollection<AnyConditionType>("Condition", "", 1,-1, false);

		}

		public override object Clone()
		{
			ConditionsType __result = new ConditionsType(_elementName);
			// Items are cloned in enumeration order and added to the copy's own collection, so an
			// empty list yields an empty copy.
			foreach (AnyConditionType __item in m_ConditionCol)
			{
				 __result.m_ConditionCol.Add((AnyConditionType)__item.Clone());
			}

			return __result;
		}

		protected override string TargetNamespace
		{
			get
			{
				 return "http://www.zalrevel.com/Scenario";
			}
		}

		[ElementInfoSeqClsCol("Condition", "", XmlElementType.ElementOnly)]
		public XmlObjectCollection<AnyConditionType> ConditionCol
		{
			get 
			{
				return m_ConditionCol;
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
