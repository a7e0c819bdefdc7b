using System;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.InSequence, XmlObjectBase.XmlElementType.LocalElement, "soundPresets", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public class SoundPresets : XmlCommonBase
	{
		protected int m_HeartCount;
		protected bool m_IsValidLungsCount;
		protected int m_LungsCount;
		protected int m_LeftLungCount;
		protected int m_RightLungCount;
		protected int m_BowelCount;
		protected XmlObjectCollection<PresetType> m_PresetsCol;

		/// <summary>Initialises an instance of the soundPresets class</summary>
		public SoundPresets()
		{
			_elementName = "soundPresets";
			Init();
		}
		/// <summary>Initialises an instance of the soundPresets class using the specified element name</summary>
		/// <param name="elementName">The element name</param>
		public SoundPresets(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#region Init
		/// <summary>Initialises the object</summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_HeartCount = 0;
			m_LungsCount = 0;
			m_IsValidLungsCount = false;
			m_LeftLungCount = 0;
			m_RightLungCount = 0;
			m_BowelCount = 0;
			m_PresetsCol = new XmlObjectCollection<PresetType>("presets", "",  0,  -1, false);
		}
		#endregion
		#region Clone
		/// <summary>Creates a clone of the soundPresets object</summary>
		/// <returns>The object clone</returns>
		public override object Clone()
		{
			SoundPresets v = new SoundPresets(_elementName);

			v.m_HeartCount = m_HeartCount;
			v.m_LungsCount = m_LungsCount;
			v.m_IsValidLungsCount = m_IsValidLungsCount;
			v.m_LeftLungCount = m_LeftLungCount;
			v.m_RightLungCount = m_RightLungCount;
			v.m_BowelCount = m_BowelCount;
			foreach (PresetType i in m_PresetsCol)
			{
				v.m_PresetsCol.Add((PresetType) i.Clone());
			}
			return v;
		}
		#endregion
		#region Type Specific Code

		#endregion
		#region Target Namespace
		/// <summary>Declares the Namespace of this object.</summary>
		/// <value>The target namespace</value>
		protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
		#endregion
		#region HeartCount
		/// <summary>Gets/sets the value of the heartCount attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("heartCount", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int HeartCount
		{
			get
			{
				return m_HeartCount;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				m_HeartCount = value;
				NotifyPropertyChanged("HeartCount");
			}
		}
		#endregion
		#region LungsCount
		/// <summary>Gets/sets the value of the lungsCount attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("lungsCount", "", "IsValidLungsCount",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int LungsCount
		{
			get
			{
				if (!m_IsValidLungsCount)
				{
					throw new LtInvalidStateException("The Property lungsCount is not valid. Set lungsCountValid = true");
				}
				return m_LungsCount;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				m_IsValidLungsCount = true;
				m_LungsCount = value;
				NotifyPropertyChanged("LungsCount");
			}
		}
		/// <summary>Flags if the value of the lungsCount attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidLungsCount
		{
			get
			{
				return m_IsValidLungsCount;
			}
			set
			{
				if (value != m_IsValidLungsCount)
				{
					LungsCount = 0;
					m_IsValidLungsCount = value;
				}
			}
		}
		#endregion
		#region LeftLungCount
		/// <summary>Gets/sets the value of the leftLungCount attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("leftLungCount", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int LeftLungCount
		{
			get
			{
				return m_LeftLungCount;
			}
			set
			{
				CheckAttributeRestriction(2, value);
				m_LeftLungCount = value;
				NotifyPropertyChanged("LeftLungCount");
			}
		}
		#endregion
		#region RightLungCount
		/// <summary>Gets/sets the value of the rightLungCount attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("rightLungCount", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int RightLungCount
		{
			get
			{
				return m_RightLungCount;
			}
			set
			{
				CheckAttributeRestriction(3, value);
				m_RightLungCount = value;
				NotifyPropertyChanged("RightLungCount");
			}
		}
		#endregion
		#region BowelCount
		/// <summary>Gets/sets the value of the bowelCount attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("bowelCount", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int BowelCount
		{
			get
			{
				return m_BowelCount;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				m_BowelCount = value;
				NotifyPropertyChanged("BowelCount");
			}
		}
		#endregion
		#region PresetsCol
		/// <summary>Gets the list of presets elements</summary>
		/// <value>The collection of elements</value>
		[ElementInfoSeqClsColAttribute("presets", "", XmlObjectBase.XmlElementType.LocalElement)]
		public XmlObjectCollection<PresetType> PresetsCol
		{
			get
			{
				return m_PresetsCol;
			}
		}
		#endregion
		#region Namespace
		/// <summary>Gets the namespace of this object.</summary>
		/// <value>The namespace</value>
		public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
		#endregion
		#region GetBase
		/// <summary>Gets the base object</summary>
		/// <returns>This object</returns>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	}
}
