namespace Zalrevel.DrugFileLib
{ 
using System;
using System.Xml;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.DrugFile;

#region Global Types Class - UnitValueType
/// <summary>Global Type class to hold element values. 
/// </summary>
[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType._None, XmlObjectBase.XmlElementType._None,"UnitValueType", "http://www.zalrevel.com/DrugFile", true, false, 0, null, false)]
public class UnitValueType : XmlCommonBase
{

#region Member Variables

	protected double m_Value;
	protected Unit m_Unit;

#endregion


#region Constructors and Initialization

	// Class Constructors and Initialization ...

	/// <summary>Simple Constructor
	/// </summary>
	public UnitValueType()
	{
		_elementName = "UnitValueType";
		Init();
	}

	/// <summary>Constructor
	/// </summary>
	/// <param name="elementName">The element name is passed in as this allows the same class object to
	/// be used to represent any element that uses a simple complex type definition.
	/// </param>
	public UnitValueType(string elementName)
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

		m_Value = 0; 
		m_Unit = new Unit("Unit");
	}

	/// <summary>Clone the current structure.
	/// </summary>
	/// <remarks>Must be casted for use after cloning.
	/// </remarks>
	/// <returns>A clone of all properties of this class.
	/// </returns>
	public override object Clone()
	{
		UnitValueType c = new UnitValueType(this._elementName);
		c.m_Value = this.m_Value;
		if (m_Unit != null) { c.m_Unit = (Unit)this.m_Unit.Clone(); } else { c.m_Unit = null; }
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

	/// <summary>Element in Sequence option: Value
	///</summary>
	[ElementInfoSeqPrimMndAttribute("Value", "", null, Conversions.ConversionType._Double, null, WhitespaceUtils.WhitespaceRule._Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public double Value
	{
		get { return m_Value; }
		set
		{
			CheckElementRestriction(0, value);

			m_Value = value; NotifyPropertyChanged("Value");
		}
	}

	/// <summary>Element in Sequence option: Unit
	///</summary>
	[ElementInfoSeqClsMndAttribute("Unit", "", XmlObjectBase.XmlElementType._None, typeof(Unit), true)]
	public Unit Unit
	{
		set
		{
			Throw_IfPropertyIsNull(value, "Unit");
			if (value != null) { SetElementName(value, "Unit"); }
			m_Unit = value; NotifyPropertyChanged("Unit");
		}
		get { return m_Unit; }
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



} // public class UnitValueType
#endregion // Global Types Class - UnitValueType

} // namespace DrugFileLib
