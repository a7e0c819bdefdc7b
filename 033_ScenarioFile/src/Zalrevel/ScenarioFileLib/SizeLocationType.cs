using System;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.InSequence, XmlObjectBase.XmlElementType.LocalElement, "SizeLocationType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public class SizeLocationType : XmlCommonBase
	{
		protected int m_SizeX;
		protected int m_SizeY;
		protected int m_TopLeftX;
		protected int m_TopLeftY;

		/// <summary>Initialises an instance of the SizeLocationType class</summary>
		public SizeLocationType()
		{
			_elementName = "SizeLocationType";
			Init();
		}
		/// <summary>Initialises an instance of the SizeLocationType class using the specified element name</summary>
		/// <param name="elementName">The element name</param>
		public SizeLocationType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#region Init
		/// <summary>Initialises the object</summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_SizeX = 0;
			m_SizeY = 0;
			m_TopLeftX = 0;
			m_TopLeftY = 0;
		}
		#endregion
		#region Clone
		/// <summary>Creates a clone of the SizeLocationType object</summary>
		/// <returns>The object clone</returns>
		public override object Clone()
		{
			SizeLocationType v = new SizeLocationType(_elementName);

			v.m_SizeX = m_SizeX;
			v.m_SizeY = m_SizeY;
			v.m_TopLeftX = m_TopLeftX;
			v.m_TopLeftY = m_TopLeftY;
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
		#region SizeX
		/// <summary>Gets/sets the value of the SizeX attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("SizeX", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int SizeX
		{
			get
			{
				return m_SizeX;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				m_SizeX = value;
				NotifyPropertyChanged("SizeX");
			}
		}
		#endregion
		#region SizeY
		/// <summary>Gets/sets the value of the SizeY attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("SizeY", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int SizeY
		{
			get
			{
				return m_SizeY;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				m_SizeY = value;
				NotifyPropertyChanged("SizeY");
			}
		}
		#endregion
		#region TopLeftX
		/// <summary>Gets/sets the value of the TopLeftX attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("TopLeftX", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int TopLeftX
		{
			get
			{
				return m_TopLeftX;
			}
			set
			{
				CheckAttributeRestriction(2, value);
				m_TopLeftX = value;
				NotifyPropertyChanged("TopLeftX");
			}
		}
		#endregion
		#region TopLeftY
		/// <summary>Gets/sets the value of the TopLeftY attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("TopLeftY", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int TopLeftY
		{
			get
			{
				return m_TopLeftY;
			}
			set
			{
				CheckAttributeRestriction(3, value);
				m_TopLeftY = value;
				NotifyPropertyChanged("TopLeftY");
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
