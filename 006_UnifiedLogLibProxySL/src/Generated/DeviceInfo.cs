/*
 * Describes the DeviceInfo element: three attributes (Version, GeneratedBy, SessionId), each
 * paired with a validity flag, followed by a mandatory Manikin child and an optional
 * InstructorSystem child. Version is present from the start with the value 1, while the two
 * strings start absent; reading an absent attribute throws LtInvalidStateException. Manikin is
 * created in Init so a new object already holds its required child, and InstructorSystem stays
 * null until assigned. Clone copies the attributes and clones each child that exists.
 */
using System;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SequenceElementGroup,
	XmlObjectBase.XmlElementType.ClassElementType,
	"DeviceInfo"
	,""
	, true
	, false
	, Conversions.ConversionType.Normal
	, null
	,false)]
	public class DeviceInfo : XmlCommonBase
	{
		#region Attribute members
		/// <summary>
		/// The field pairs follow the attribute index order passed to CheckAttributeRestriction: 0
		/// is Version, 1 GeneratedBy, 2 SessionId.
		/// </summary>
		protected bool m_IsValidVersion;
		protected UInt32 m_Version;
		protected bool m_IsValidGeneratedBy;
		protected String m_GeneratedBy;
		protected bool m_IsValidSessionId;
		protected String m_SessionId;
		#endregion

		protected Manikin m_Manikin;



		protected InstructorSystem m_InstructorSystem;

		#region Constructors
		public DeviceInfo()
		{
			_elementName = "DeviceInfo";
			Init();
		}

		public DeviceInfo(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The default is parsed from the text "1" with whitespace collapsed, giving 1, and is
			// flagged valid, so Version reads 1 on a new object without any assignment.
			m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
			m_IsValidVersion = true;
			m_GeneratedBy = ""; m_IsValidGeneratedBy = false;
			m_SessionId = ""; m_IsValidSessionId = false;

			// A fresh Manikin named "Manikin" is built here, so a new DeviceInfo already holds a
			// Manikin child.
			m_Manikin = new Manikin("Manikin");


			m_InstructorSystem = null;
		}

		public override Object Clone()
		{
			// The constructor's Init gives the copy its own new Manikin, which the following lines
			// replace with null or a clone of this object's Manikin.
			DeviceInfo peerXmlObject = new DeviceInfo(this._elementName);
			peerXmlObject.m_Version = m_Version; peerXmlObject.m_IsValidVersion = m_IsValidVersion;
			peerXmlObject.m_GeneratedBy = m_GeneratedBy; peerXmlObject.m_IsValidGeneratedBy = m_IsValidGeneratedBy;
			peerXmlObject.m_SessionId = m_SessionId; peerXmlObject.m_IsValidSessionId = m_IsValidSessionId;

			peerXmlObject.m_Manikin = null;
			if (m_Manikin != null)
			{
				// Each existing child is copied through its own Clone, called via XmlObjectBase
				// and cast back; a null child stays null in the copy.
				peerXmlObject.m_Manikin = (Manikin)((XmlObjectBase)m_Manikin).Clone();
			}



			peerXmlObject.m_InstructorSystem = null;
			if (m_InstructorSystem != null)
			{
				peerXmlObject.m_InstructorSystem = (InstructorSystem)((XmlObjectBase)m_InstructorSystem).Clone();
			}
			return peerXmlObject;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
		#region Properties
		[AttributeInfoPrimitive("Version",
			""
			,"IsValidVersion"
			,Conversions.ConversionType.ui4
			,null
			,WhitespaceUtils.WhitespaceRule.CollapseWhitespace
			,"1"
			,""
			,"-1"
			,"-1"
			,""
			,""
			,""
			,""
			,"-1"
			,"-1"
			,"-1"
			)]
		public UInt32 Version
		{
			get
			{
				if (!m_IsValidVersion)
					throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
				return m_Version;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				m_IsValidVersion = true;
				m_Version = value;
			}
		}
		public bool IsValidVersion
		{
			get { return m_IsValidVersion; }
			set
			{
				// Clearing the flag resets Version to 1 before storing false, so re-enabling it
				// later reads 1, not the last assigned number.
				if (value != m_IsValidVersion)
				{
					Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.CollapseWhitespace);
					m_IsValidVersion = value;
				}
			}
		}

		[AttributeInfoPrimitive("GeneratedBy",
			""
			,"IsValidGeneratedBy"
			,Conversions.ConversionType.ClsString
			,null
			,WhitespaceUtils.WhitespaceRule.PreserveWhitespace
			,null
			,""
			,"-1"
			,"-1"
			,""
			,""
			,""
			,""
			,"-1"
			,"-1"
			,"-1"
			)]
		public String GeneratedBy
		{
			get
			{
				if (!m_IsValidGeneratedBy)
					throw new LtInvalidStateException("The Property GeneratedBy is not valid. Set GeneratedByValid = true");
				return m_GeneratedBy;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidGeneratedBy = true;
				m_GeneratedBy = value;
			}
		}
		public bool IsValidGeneratedBy
		{
			get { return m_IsValidGeneratedBy; }
			set
			{
				if (value != m_IsValidGeneratedBy)
				{
					// GeneratedBy = "" runs the restriction check for index 1 on an empty string
					// and turns the flag on; the next line then stores the requested state.
					GeneratedBy = "";
					m_IsValidGeneratedBy = value;
				}
			}
		}

		[AttributeInfoPrimitive("SessionId",
			""
			,"IsValidSessionId"
			,Conversions.ConversionType.ClsString
			,null
			,WhitespaceUtils.WhitespaceRule.PreserveWhitespace
			,null
			,""
			,"-1"
			,"-1"
			,""
			,""
			,""
			,""
			,"-1"
			,"-1"
			,"-1"
			)]
		public String SessionId
		{
			get
			{
				if (!m_IsValidSessionId)
					throw new LtInvalidStateException("The Property SessionId is not valid. Set SessionIdValid = true");
				return m_SessionId;
			}
			set
			{
				CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidSessionId = true;
				m_SessionId = value;
			}
		}
		public bool IsValidSessionId
		{
			get { return m_IsValidSessionId; }
			set
			{
				if (value != m_IsValidSessionId)
				{
					SessionId = "";
					m_IsValidSessionId = value;
				}
			}
		}

		[ElementInfoSeqClsMnd("Manikin"
		,""
		,XmlObjectBase.XmlElementType.ClassElementType
		,typeof(Manikin)
		,true)]
		public Manikin Manikin
		{
			get
			{
				return m_Manikin;
			}
			// Throw_IfPropertyIsNull is called before anything else; then SetElementName is given
			// the assigned object and the name "Manikin" before the field is replaced.
			set
			{
				Throw_IfPropertyIsNull(value, "Manikin");
				if (value != null)
				{
					SetElementName((XmlObjectBase)value, "Manikin");
				}
				m_Manikin = value;
			}
		}

		[ElementInfoSeqClsOpt("InstructorSystem"
		,""
		,XmlObjectBase.XmlElementType.ClassElementType
		,typeof(InstructorSystem))]
		public InstructorSystem InstructorSystem
		{
			get
			{
				return m_InstructorSystem;
			}
			set
			{
				// Assigning null removes the optional child with no other call. Any other object
				// is passed to SetElementName with "InstructorSystem" before being stored.
				if (value == null)
				{
					m_InstructorSystem = null;
					return;
				}
				SetElementName((XmlObjectBase)value, "InstructorSystem");
				m_InstructorSystem = value;
			}
		}
		#endregion
		#region Methods
		public override String Namespace
		{
			get { return ""; }
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	}
}
