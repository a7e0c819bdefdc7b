/*
 * Models a waveForm XML element made of five attributes (msecs, type, bitsPerSample, sampleRate,
 * length), a mandatory scale child and an optional externalFile child. Numeric attributes default
 * to 0 and type to "". Init gives each new instance a fresh Scale named "scale" and no external
 * file. The child setters rename the object they receive so it serializes under the expected tag.
 * Clone copies both children through their own Clone methods, so the copy does not share child
 * objects with the source.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Element,"waveForm","",true,false,Conversions.ConversionType.type_none,null,false)]
	public class WaveForm : XmlCommonBase
	{
		protected Int64 m_Msecs;
		protected System.String m_Type;
		protected Int32 m_BitsPerSample;
		protected Int32 m_SampleRate;
		protected Int64 m_Length;
		/// <summary>
		/// Init never leaves this null, and the Scale setter passes every incoming value to
		/// Throw_IfPropertyIsNull before storing it.
		/// </summary>
		protected Scale m_Scale;
		/// <summary>
		/// Null means the optional externalFile element is absent, which is the state right after
		/// Init.
		/// </summary>
		protected ExternalFile m_ExternalFile;
		public WaveForm()
		{
			 _elementName = "waveForm";
			 Init() ;				
		}

		public WaveForm(string elementName)
		{
			 _elementName = elementName;
			 Init() ;				
		}
		protected override void Init()
		{
			 Registration.iRegistrationIndicator = 0;
			 m_Msecs  =  0 ;
			 m_Type  =  "";
			 m_BitsPerSample  =  0 ;
			 m_SampleRate  =  0 ;
			 m_Length  =  0 ;
			 m_Scale  =  new Scale("scale") ;
			 m_ExternalFile  =  null ;
		}
		public override Object Clone() 
		{ 
			 WaveForm _xclone = new WaveForm(_elementName);
			 _xclone.m_Msecs = m_Msecs;
			 _xclone.m_Type = m_Type;
			 _xclone.m_BitsPerSample = m_BitsPerSample;
			 _xclone.m_SampleRate = m_SampleRate;
			 _xclone.m_Length = m_Length;
			 // Cleared first so that a null source child leaves the clone's child null, instead of
			 // the fresh Scale the clone's constructor created.
			 _xclone.m_Scale = null;
			 if (m_Scale != null)  _xclone.m_Scale = (Scale)m_Scale.Clone();
			 _xclone.m_ExternalFile = null;
			 // Cloning each child means later edits to the copy's scale or external file do not
			 // reach the source object.
			 if (m_ExternalFile != null)  _xclone.m_ExternalFile = (ExternalFile)m_ExternalFile.Clone();
			 return (Object)_xclone;
		}
		[AttributeInfoPrimitive("msecs","",Conversions.ConversionType.type_i8,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.Int64 Msecs
		{
			get
			{
				return m_Msecs;
			}
			set 
			{
				// Each attribute setter passes its own index, 0 through 4 in declaration order, to
				// CheckAttributeRestriction before storing the value.
				CheckAttributeRestriction(0,value);
				m_Msecs = value;
			}
		}
		[AttributeInfoPrimitive("type","",Conversions.ConversionType.type_string,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.String Type
		{
			get
			{
				return m_Type;
			}
			set 
			{
				// Unlike the numeric setters, this one applies the whitespace step before the
				// restriction check for index 1, so the check sees the processed string.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1,value);
				m_Type = value;
			}
		}
		[AttributeInfoPrimitive("bitsPerSample","",Conversions.ConversionType.type_i4,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.Int32 BitsPerSample
		{
			get
			{
				return m_BitsPerSample;
			}
			set 
			{
				CheckAttributeRestriction(2,value);
				m_BitsPerSample = value;
			}
		}
		[AttributeInfoPrimitive("sampleRate","",Conversions.ConversionType.type_i4,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.Int32 SampleRate
		{
			get
			{
				return m_SampleRate;
			}
			set 
			{
				CheckAttributeRestriction(3,value);
				m_SampleRate = value;
			}
		}
		[AttributeInfoPrimitive("length","",Conversions.ConversionType.type_i8,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.Int64 Length
		{
			get
			{
				return m_Length;
			}
			set 
			{
				CheckAttributeRestriction(4,value);
				m_Length = value;
			}
		}
		[ElementInfoSeqClsMnd("scale","",XmlObjectBase.XmlElementType.Element,typeof(Zalrevel.UnifiedLogLib.Scale),false)]
		public  Scale Scale
		{
			get
			{
				return m_Scale;
			}
			set 
			{
				// The child is mandatory in the element mapping, so a null value is sent to the
				// null check rather than being stored silently.
				Throw_IfPropertyIsNull(value,"scale");
				// SetElementName gives the assigned object the tag "scale", so a Scale built with
				// another element name is still written as this child.
				if (value != null)  SetElementName(value, "scale");
				m_Scale = value;
			}
		}
		[ElementInfoSeqClsOpt("externalFile","",XmlObjectBase.XmlElementType.Element,typeof(Zalrevel.UnifiedLogLib.ExternalFile))]
		public  ExternalFile ExternalFile
		{
			get
			{
				return m_ExternalFile;
			}
			set 
			{
				// Assigning null removes the optional child. Any other object is renamed to
				// "externalFile" and then stored.
				if (value == null)  m_ExternalFile = null;
				else 
				{
					SetElementName(value, "externalFile");
					m_ExternalFile = value;
				}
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
