/*
 * Wraps a waveFormList XML element whose waveForm children are kept in an XmlObjectCollection. The
 * collection is created once in Init and exposed through a read-only property, so callers add or
 * remove items on that same collection instead of replacing it. Clone builds a new list and adds a
 * clone of each WaveForm in iteration order.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Element,"waveFormList","",true,false,Conversions.ConversionType.type_none,null,false)]
	public class WaveFormList : XmlCommonBase
	{
		protected XmlObjectCollection<WaveForm> m_WaveFormCol;
		public WaveFormList()
		{
			 _elementName = "waveFormList";
			 Init() ;				
		}

		public WaveFormList(string elementName)
		{
			 _elementName = elementName;
			 Init() ;				
		}
		protected override void Init()
		{
			 Registration.iRegistrationIndicator = 0;
			 m_WaveFormCol = new XmlObjectCollection<WaveForm>("waveForm","",0,-1,false);
		}
		public override Object Clone() 
		{ 
			 WaveFormList _xclone = new WaveFormList(_elementName);
			 // Each item is cloned rather than shared, so changing a WaveForm in the copy leaves
			 // the source list untouched.
			 foreach (WaveForm m_G in m_WaveFormCol)  _xclone.m_WaveFormCol.Add((WaveForm)m_G.Clone());
			 return (Object)_xclone;
		}
		[ElementInfoSeqClsCol("waveForm","",XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<WaveForm> WaveFormCol
		{
			get
			{
				return m_WaveFormCol;
			}
		}
		protected override String TargetNamespace
		{
			get
			{
				return "";
			}
		}

		public override String Namespace
		{
			get
			{
				return "";
			}
		}
		public override XmlObjectBase GetBase()
		{
		       return this;
		}
	}
}
