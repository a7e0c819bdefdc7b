using System;
using System.Xml;

using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib{
  /// <summary>
  /// Loader class for root element <c>CPRCardData</c>
  /// </summary>
  /// <remarks>
  /// Loader class for root element <c>CPRCardData</c>./>
  /// </remarks>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.NotAGroup, XmlObjectBase.XmlElementType.NotAType, "CPRCardData", "", true, false, Conversions.ConversionType.None, null, false)]
  public class CPRCardData : XmlCommonBase{
    #region Instance Variables
    /// <summary>
    /// Holds the Session child elements; there may be none, and this collection is the only content
    /// of the root.
    /// </summary>
    protected XmlObjectCollection<SessionType> m_SessionCol;
    #endregion

    #region Constructors
    public CPRCardData(){
      _elementName = "CPRCardData";
      Init();
    }
    public CPRCardData(string elementName){
      _elementName = elementName;
      Init();
    }
    #endregion

    #region Base Class Overrides

    protected override void Init(){
      // Writing this static field makes Registration's static initializer run before any instance
      // is built. The stored 0 is never read.
      Registration.iRegistrationIndicator = 0;
      // A minimum of 0 means a card with no Session elements is accepted.
      m_SessionCol = new XmlObjectCollection<SessionType>("Session", "", 0, -1, false);
    }
/// <summary>
/// Clones this instance.
/// </summary>
///<remarks>
/// Note: the cloned instance is created explicitly on the heap and treated as an independant entity. Currently not
/// registered with any parent collections or elements. To do so it would be necessary to call the Xml<Child>Info.ClassRefCol<Collection>.Add(clone);
///</remarks>
	public override object Clone() {
		// The copy keeps this instance's element name, so a renamed root stays renamed. Init gives
		// it an empty collection for the copies below.
		CPRCardData clone = new CPRCardData(_elementName);
		// Each session is cloned, so editing the copy never changes this instance's sessions.
		foreach ( SessionType sType in m_SessionCol) {
			clone.m_SessionCol.Add((SessionType)sType.Clone());
			}
		return clone;
		}

    protected override string TargetNamespace {get { return "";}}
    #endregion //Base Class Overrides

    #region Public Members
    /// <summary>
    /// "Session" must match the element name given to the collection in Init.
    /// </summary>
    [ElementInfoSeqClsColAttribute("Session", "", XmlObjectBase.XmlElementType.NotAType)]
    public XmlObjectCollection<SessionType> SessionCol{
      // This is the live collection. Adding to or removing from it changes this object.
      get{ return m_SessionCol; }
    }
    #endregion

    public override String Namespace{
    get{
    return "";
    }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  } // class CPRCardData
} // namespace Zalrevel.CPRCardDataLib
