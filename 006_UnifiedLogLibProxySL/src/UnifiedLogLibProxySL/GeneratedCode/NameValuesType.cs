/*
 * Holds a repeating NameValue child sequence for XML binding, as a collection of NameValueType
 * objects. Both constructors set the element name and then call Init, which creates the
 * collection. Clone rebuilds that collection item by item.
 */
using System;
using LiquidTechnologies.Runtime.Silverlight50;
using ConversionType = LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType;


namespace Zalrevel.UnifiedLogLib {
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Default, "NameValuesType", "", true, false, ConversionType.None, null, false)]
	public class NameValuesType : XmlCommonBase
	{
		protected XmlObjectCollection<NameValueType> m_NameValueCol;
		#region constructors
		
		public NameValuesType()
		{
			_elementName = "NameValuesType";
			Init();
		}
		
		public NameValuesType(String elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		#endregion
		
		protected override void Init()
		{
			#region Element Initialisation
			Registration.iRegistrationIndicator = 0;
			
			// Each instance gets its own empty collection here. NameValueCol has no setter, so
			// callers add to this collection rather than replace it.
			m_NameValueCol = new XmlObjectCollection<NameValueType>("NameValue", "", 0, -1, false);
			#endregion
		}

		public override Object Clone()
		{
			NameValuesType Retval = new NameValuesType(this._elementName);
			// Each item is cloned, so the copy shares no NameValueType objects with the source. An
			// empty collection yields an empty copy.
			foreach(NameValueType Item in m_NameValueCol)
			{
				Retval.m_NameValueCol.Add((NameValueType)Item.Clone());
			}
			return Retval;
		}



		protected override string TargetNamespace { get { return "";}}
		
		[ElementInfoSeqClsCol("NameValue", "", XmlElementType.Default)]
		public XmlObjectCollection<NameValueType> NameValueCol
		{
			get
			{
				return m_NameValueCol;
			}
		}
		
		public override String Namespace { get { return ""; } }
		
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
