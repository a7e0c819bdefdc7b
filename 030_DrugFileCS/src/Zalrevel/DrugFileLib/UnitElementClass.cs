namespace Zalrevel.DrugFileLib
{ 
using System;
using System.Xml;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.DrugFile;

#region Global Types Class - UnitElementType
/// <summary>Global Type class to hold element values. 
/// </summary>
[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType._None, XmlObjectBase.XmlElementType._None,"UnitElementType", "http://www.zalrevel.com/DrugFile", true, false, 0, null, false)]
public class UnitElementType : XmlCommonBase
{

#region Member Variables

	protected Zalrevel.DrugFileLib.Enumerations.UnitPrefixEnum m_Prefix;
	protected Zalrevel.DrugFileLib.Enumerations.UnitEnum m_UnitType;
	protected BigInteger m_Exponent;

#endregion


#region Constructors and Initialization

	// Class Constructors and Initialization ...

	/// <summary>Simple Constructor
	/// </summary>
	public UnitElementType()
	{
		_elementName = "UnitElementType";
		Init();
	}

	/// <summary>Constructor
	/// </summary>
	/// <param name="elementName">The element name is passed in as this allows the same class object to
	/// be used to represent any element that uses a simple complex type definition.
	/// </param>
	public UnitElementType(string elementName)
	{
		_elementName = elementName;
		Init();
	}

	/// <summary>Initializes the member variables to their XML default values.
	///</summary>
	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;
		//default xml schema values

		m_Prefix = Zalrevel.DrugFileLib.Enumerations.UnitPrefixEnum.NANO;
		m_UnitType = Zalrevel.DrugFileLib.Enumerations.UnitEnum.UNIT_G;
		m_Exponent = 0; 
	}

	/// <summary>Clone the current structure.
	/// </summary>
	/// <remarks>Must be casted for use after cloning.
	/// </remarks>
	/// <returns>A clone of all properties of this class.
	/// </returns>
	public override object Clone()
	{
		UnitElementType c = new UnitElementType(this._elementName);
		c.m_Prefix = this.m_Prefix;
		c.m_UnitType = this.m_UnitType;
		c.m_Exponent = this.m_Exponent;
		return c;
	}

#endregion


#region Properties

	// Properties ...

	/// <summary>The TargetNamespace of this Xml type.  Within a given schema, multiple objects can share the same name, as long as they have a different target namespace.
	///</summary>
	protected override string TargetNamespace
	{
		get
		{
			return "http://www.zalrevel.com/DrugFile";
		}
	}

	/// <summary>Element in Sequence option: Prefix
	///</summary>
	[ElementInfoSeqEnumMndAttribute("Prefix", "", null, typeof(Zalrevel.DrugFileLib.Enumerations), "UnitPrefixEnumFromString", "UnitPrefixEnumToString")]
	public Zalrevel.DrugFileLib.Enumerations.UnitPrefixEnum Prefix
	{
		get { return m_Prefix; }
		set { m_Prefix = value; NotifyPropertyChanged("Prefix"); }
	}

	/// <summary>Element in Sequence option: UnitType
	///</summary>
	[ElementInfoSeqEnumMndAttribute("UnitType", "", null, typeof(Zalrevel.DrugFileLib.Enumerations), "UnitEnumFromString", "UnitEnumToString")]
	public Zalrevel.DrugFileLib.Enumerations.UnitEnum UnitType
	{
		get { return m_UnitType; }
		set { m_UnitType = value; NotifyPropertyChanged("UnitType"); }
	}

	/// <summary>Element in Sequence option: Exponent
	///</summary>
	[ElementInfoSeqPrimMndAttribute("Exponent", "", null, Conversions.ConversionType._Integer, null, WhitespaceUtils.WhitespaceRule._Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public BigInteger Exponent
	{
		get { return m_Exponent; }
		set
		{
			CheckElementRestriction(2, value);

			m_Exponent = value; NotifyPropertyChanged("Exponent");
		}
	}

	/// <summary>The namespace that this Xml belongs to.
	///</summary>
	public override string Namespace
	{
		get
		{
			return "http://www.zalrevel.com/DrugFile";
		}
	}

#endregion


#region Public Methods

	public override XmlObjectBase GetBase()
	{
		return this;
	}

#endregion



} // public class UnitElementType
#endregion // Global Types Class - UnitElementType

} // namespace DrugFileLib
