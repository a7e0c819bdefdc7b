/*
 * Models a device description element whose attributes are a numeric Version and two strings,
 * GeneratedBy and SessionId, and whose children are a Manikin element and an optional
 * InstructorSystem element. Each attribute uses a validity flag as the scenario types do: getters
 * throw while the flag is false, and a real flag change writes the default through the setter
 * first. Version starts valid at 1, while the two strings start invalid. Init also creates a
 * default Manikin and leaves InstructorSystem null. Clone copies the attributes and calls Clone on
 * each non-null child instead of sharing its reference.
 */
using System;
using LiquidTechnologies.Runtime.Net40;


namespace Zalrevel.UnifiedLogLib
{
   #region TYPE DeviceInfo
   /// <summary>
   /// Binds to a DeviceInfo element in no namespace. Unlike the scenario types, it carries nested
   /// child elements as well as attributes.
   /// </summary>
   [XmlObjectInfo(
      XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLS, 
      "DeviceInfo", "", 
      true, false, (Conversions.ConversionType)0, null, false)]
   
   public class DeviceInfo : XmlCommonBase
   {
      #region variables
      /// <summary>
      /// Version of data format
      /// </summary>
      protected bool m_IsValidVersion;
      /// <summary>
      /// Stored as uint; Init gives it 1 and marks it valid.
      /// </summary>
      protected uint m_Version;
      
      protected bool m_IsValidGeneratedBy;
      protected string m_GeneratedBy;
      
      protected bool m_IsValidSessionId;
      protected string m_SessionId;
      /// <summary>
      /// Held as object references. Init fills m_Manikin with a default child, while
      /// m_InstructorSystem starts null because the child is optional.
      /// </summary>
      protected Manikin m_Manikin;
      protected InstructorSystem m_InstructorSystem;
      #endregion

      #region construction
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
      
      protected override void Init() 
      {
         Registration.iRegistrationIndicator = 0;
         // Parses "1" with COLLAPSE whitespace to get the default of 1 and marks Version valid at
         // once, so a new object can read Version without setting it.
         m_Version = Conversions.ui4FromString("1",
          WhitespaceUtils.WhitespaceRule.COLLAPSE);
         m_IsValidVersion = true;
         
         m_GeneratedBy = (string)"";
         m_IsValidGeneratedBy = false;
         
         m_SessionId = (string)"";
         m_IsValidSessionId = false;
         // The default child is named "Manikin", so a freshly built DeviceInfo never returns null
         // from Manikin.
         m_Manikin = new Manikin("Manikin");
         m_InstructorSystem = null;
      }
      #endregion
      public override object Clone()
      {
         DeviceInfo newDeviceInfo;
         newDeviceInfo =new DeviceInfo(_elementName); 
         newDeviceInfo.m_Version = m_Version;
         newDeviceInfo.m_IsValidVersion = m_IsValidVersion;
         newDeviceInfo.m_GeneratedBy = m_GeneratedBy;
         newDeviceInfo.m_IsValidGeneratedBy = m_IsValidGeneratedBy;
         newDeviceInfo.m_SessionId = m_SessionId;
         newDeviceInfo.m_IsValidSessionId = m_IsValidSessionId;
         // The constructor has already made a default Manikin. It is dropped here so that a source
         // with no Manikin gives a copy with none, and a present one is cloned rather than shared.
         newDeviceInfo.m_Manikin = null;
         if (m_Manikin != null) newDeviceInfo.m_Manikin=(Manikin)m_Manikin.Clone();
         newDeviceInfo.m_InstructorSystem = null;
         if (m_InstructorSystem != null) newDeviceInfo.m_InstructorSystem=(InstructorSystem)m_InstructorSystem.Clone();
         return newDeviceInfo;
      }

      #region target namespace
      
      protected override string TargetNamespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region properties

      // the actual value of the attribute
      /// <summary>
      /// Accesses the Version
      /// </summary>
      /// <remarks>Its value has to be a valid xs:unsignedInt. <para>It uses a 
      /// standard .NET UInt32 value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "Version", "", 
         "IsValidVersion", 
         (Conversions.ConversionType)9, 
         null, 
         WhitespaceUtils.WhitespaceRule.COLLAPSE,
         "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public uint Version 
      {
         get
         {
            // Because Init marks Version valid, this throws only after IsValidVersion has been set
            // false.
            if (m_IsValidVersion != true)
               throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
            return m_Version;
         } 
         set
         {
            // The restriction indexes run 0, 1 and 2 for Version, GeneratedBy and SessionId, in
            // the order the attributes are declared. No whitespace step is applied to the number.
            this.CheckAttributeRestriction(0, value);
            m_IsValidVersion = true;
            m_Version = value;
         }
      }

      public bool IsValidVersion
      {
         get
         { 
            return m_IsValidVersion;
         }
         set
         { 
            // The reset value is 1, not 0. Setting the flag false stores 1 and then clears the
            // flag; setting it true again stores 1, so an earlier Version such as 3 is lost.
            if (value != m_IsValidVersion)
            {
               this.Version = (uint)Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.COLLAPSE);
               m_IsValidVersion = value;
            }
         }
      }



      // the actual value of the attribute
      /// <summary>
      /// Accesses the GeneratedBy
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "GeneratedBy", "", 
         "IsValidGeneratedBy", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string GeneratedBy 
      {
         get
         {
            // GeneratedBy starts invalid, so it must be assigned before it can be read.
            if (m_IsValidGeneratedBy != true)
               throw new LtInvalidStateException("The Property GeneratedBy is not valid. Set GeneratedByValid = true");
            return m_GeneratedBy;
         } 
         set
         {
            this.CheckAttributeRestriction(1, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidGeneratedBy = true;
            m_GeneratedBy = value;
         }
      }

      public bool IsValidGeneratedBy
      {
         get
         { 
            return m_IsValidGeneratedBy;
         }
         set
         { 
            if (value != m_IsValidGeneratedBy)
            {
               this.GeneratedBy = (string)("");
               m_IsValidGeneratedBy = value;
            }
         }
      }



      // the actual value of the attribute
      /// <summary>
      /// Accesses the SessionId
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "SessionId", "", 
         "IsValidSessionId", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string SessionId 
      {
         get
         {
            if (m_IsValidSessionId != true)
               throw new LtInvalidStateException("The Property SessionId is not valid. Set SessionIdValid = true");
            return m_SessionId;
         } 
         set
         {
            this.CheckAttributeRestriction(2, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidSessionId = true;
            m_SessionId = value;
         }
      }

      public bool IsValidSessionId
      {
         get
         { 
            return m_IsValidSessionId;
         }
         set
         { 
            // Same reset rule as GeneratedBy: a real flag change first stores "" through the
            // SessionId setter, running its restriction check with index 2.
            if (value != m_IsValidSessionId)
            {
               this.SessionId = (string)("");
               m_IsValidSessionId = value;
            }
         }
      }

      
      // the accessor methods for the element
      /// <summary>
      /// Accesses the Manikin element
      /// </summary>
      [ElementInfoSeqClsMnd(
         "Manikin", "",
         XmlObjectBase.XmlElementType.CLS, 
         typeof(Manikin), true)]
      public Manikin Manikin
      {
         get
         {
				return m_Manikin;
         }
         set
         {
            // Throw_IfPropertyIsNull runs before anything is stored. A non-null object then gets
            // the element name "Manikin", matching the default child created in Init.
            Throw_IfPropertyIsNull(value, "Manikin");	
            if (value != null)
               SetElementName(value, "Manikin");
				m_Manikin = value;
         }
      }

      
      // the accessor methods for the element
      /// <summary>
      /// Accesses the InstructorSystem element
      /// </summary>
      [ElementInfoSeqClsOpt(
         "InstructorSystem", "",
         XmlObjectBase.XmlElementType.CLS, 
         typeof(InstructorSystem))]
      public InstructorSystem InstructorSystem
      {
         get
         {
				return m_InstructorSystem;
         }
         set
         {
            // Null detaches the optional child. Any other object is given the element name
            // InstructorSystem and stored by reference, so changes made later through the caller's
            // reference also show here.
            if (value == null) 
               m_InstructorSystem=null;
            else 
            {
               SetElementName(value, "InstructorSystem");
				   m_InstructorSystem = value;
            }
         }
      }
      #endregion

      // methods for indicating the namespace of the type
      
      #region Namespace
      public override string Namespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region GetBase()
      /// <summary>
      /// Returns this instance itself.
      /// </summary>
      public override XmlObjectBase GetBase()
      {
	      return this;
      }
#endregion
  
   }
   #endregion
}
