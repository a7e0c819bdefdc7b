using System.Xml.Schema;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib {
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ConditionGroupType", "", true, false, Conversions.ConversionType.type_none, null, false)]
	public class ConditionGroupType  : XmlCommonBase {
		/// <summary>
		/// Class constructor for ConditionGroupType
		///</summary>
		public ConditionGroupType() {
			_elementName = "ConditionGroupType";
			this.Init();
		} // ConditionGroupType



		/// <summary>
		/// Class constructor for   ConditionGroupType using an alternative element name
		///</summary>
		/// <param name="elementName">Element name to use for serialization other than the default = "ConditionGroupType"</param>
		public ConditionGroupType(string elementName) {
			_elementName = elementName;
			this.Init();
		} // ConditionGroupType


		/// <summary>
		/// This function is called by initialise any members to their default values. It is called in any constructor
		/// </summary>
		protected override void Init() {

			Registration.iRegistrationIndicator = 0;
			m_ConditionGroupType_ChoiceCol = new XmlObjectCollection<ConditionGroupType_Choice>("ConditionGroupType_Choice", "", 1, -1, true);
		} // Init


		/// <summary>
		/// Make a complete copy of this object graph
		/// </summary>
		/// <returns>An identical and completely seperate copy of this object graph</returns>
		public override object Clone() {

			ConditionGroupType _outObj = new ConditionGroupType(this._elementName);
			foreach (ConditionGroupType_Choice _iterator in m_ConditionGroupType_ChoiceCol) {
				_outObj.m_ConditionGroupType_ChoiceCol.Add((ConditionGroupType_Choice)_iterator.Clone());
			}
			return _outObj;
		} // Clone


		/// <summary>
		/// INTERNAL ONLY 
		/// Gets the target namespaces for the property children of this element.
		/// </summary>
		protected override string TargetNamespace
		{
		    get { return ""; }
		} // TargetNamespace

		#region Public Cls Collection Properties
		#region 'ConditionGroupType_Choice' Collection
		[ElementInfoSeqClsCol("ConditionGroupType_Choice", "", XmlObjectBase.XmlElementType.PseudoElement)]
		public XmlObjectCollection<ConditionGroupType_Choice> ConditionGroupType_ChoiceCol {
			get { return m_ConditionGroupType_ChoiceCol; }
		} // ConditionGroupType_ChoiceCol
		#endregion // ConditionGroupType_Choice Collection
		#endregion // Public Cls Collection Properties

		#region Public Properties
		/// <summary>
		/// Gets the target namespace for the primary element of this element.
		/// </summary>
		public override string Namespace {
			get { return ""; }
		} // Namespace

		/// <summary>
		/// Gets the base object of this element.
		/// </summary>
		public override XmlObjectBase GetBase() {
			return this;
		} // GetBase
		#endregion // Public Properties
		#region Data

		// 'Cls' branch: Collections
		protected XmlObjectCollection<ConditionGroupType_Choice> m_ConditionGroupType_ChoiceCol;
		#endregion // Data
	} // ConditionGroupType
} // Zalrevel.ScoreFileLib
