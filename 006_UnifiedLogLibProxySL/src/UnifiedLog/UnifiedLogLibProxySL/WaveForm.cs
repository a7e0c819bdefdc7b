/*
 * Represents a waveForm XML element: msecs, type, bitsPerSample, sampleRate and length attributes,
 * a mandatory scale child and an optional externalFile child. None of the attributes carries a
 * validity flag, so each can always be read and a fresh instance reports 0 or "". Init creates a
 * Scale named "scale" so the mandatory child exists from the start, and leaves ExternalFile null
 * to mean absent. Both child setters rename the assigned object to the tag it occupies here. Clone
 * copies the numbers and string, then clones each child only when it is non-null.
 */
using LiquidTechnologies.Runtime.Silverlight50;

using System;

namespace Zalrevel.UnifiedLogLib
{

  /// <summary>
  /// The element name is "waveForm", starting lower case, unlike the class name. The default
  /// constructor uses the same spelling.
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "waveForm", "", true, false, Conversions.ConversionType.AnyType, null, false)]
  
  public class WaveForm
  : XmlCommonBase
  {

    protected long m_Msecs;
    protected string m_Type;
    protected int m_BitsPerSample;
    protected int m_SampleRate;
    protected long m_Length;
    protected Scale m_Scale;
    /// <summary>
    /// Null means the optional externalFile element is absent. Scale, by contrast, is expected to
    /// hold an object.
    /// </summary>
    protected ExternalFile m_ExternalFile;
    #region Attributes

    #endregion

    public WaveForm()
      : base()
    {
      _elementName = "waveForm";
      Init();
    }

    public WaveForm(string elementName)
      : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Class Initialization
    protected override void Init()
    {
      //Clean up the object so that it is ready for a new use
      Registration.iRegistrationIndicator = 0;
      m_Msecs = 0;
      m_Type = "";
      m_BitsPerSample = 0;
      m_SampleRate = 0;
      m_Length = 0;
      // Created with the tag it occupies in this element, matching the name that the Scale setter
      // assigns.
      m_Scale = new Scale("scale");
      m_ExternalFile = null;
    }

    public override object Clone()
    {
      WaveForm newWaveForm = new WaveForm(this._elementName);

      newWaveForm.m_Msecs = m_Msecs;
      newWaveForm.m_Type = m_Type;
      newWaveForm.m_BitsPerSample = m_BitsPerSample;
      newWaveForm.m_SampleRate = m_SampleRate;
      newWaveForm.m_Length = m_Length;
      // Starts null and is filled only from a non-null source. This overwrites the Scale that Init
      // created for the copy.
      newWaveForm.m_Scale = null;
      if (m_Scale != null)
      {
        newWaveForm.m_Scale = (Scale)((XmlObjectBase)m_Scale).Clone();
      }
      // A source without an external file yields a copy without one; otherwise the copy gets its
      // own cloned ExternalFile.
      newWaveForm.m_ExternalFile = null;
      if (m_ExternalFile != null)
      {
        newWaveForm.m_ExternalFile = (ExternalFile)((XmlObjectBase)m_ExternalFile).Clone();
      }
      
      #region  Attribute Cloning

      #endregion

      return newWaveForm;
    }
    #endregion

    #region Class Properties

    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

      [AttributeInfoPrimitive("msecs",
                                     "",
                                     /*xsType*/Conversions.ConversionType.xsinteger,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public long Msecs
    {
      get
      {
        return m_Msecs;
      }
      set
      {
        // Msecs and Length are stored as long for the xsinteger type, and BitsPerSample and
        // SampleRate as int. The restriction indexes 0 to 4 follow the order of the attribute
        // properties.
        CheckAttributeRestriction(0, value);

        m_Msecs = value;
      }
    }
      [AttributeInfoPrimitive("type",
                                     "",
                                     Conversions.ConversionType.VisibleString,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Preserve,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public string Type
    {
      get
      {
        return m_Type;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);

        CheckAttributeRestriction(1, value);

        m_Type = value;
      }
    }
      [AttributeInfoPrimitive("bitsPerSample",
                                     "",
                                     /*xsType*/Conversions.ConversionType.xsiint,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public int BitsPerSample
    {
      get
      {
        return m_BitsPerSample;
      }
      set
      {
        CheckAttributeRestriction(2, value);

        m_BitsPerSample = value;
      }
    }
      [AttributeInfoPrimitive("sampleRate",
                                     "",
                                     /*xsType*/Conversions.ConversionType.xsiint,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public int SampleRate
    {
      get
      {
        return m_SampleRate;
      }
      set
      {
        CheckAttributeRestriction(3, value);

        m_SampleRate = value;
      }
    }
      [AttributeInfoPrimitive("length",
                                     "",
                                     /*xsType*/Conversions.ConversionType.xsinteger,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public long Length
    {
      get
      {
        return m_Length;
      }
      set
      {
        // Index 4 is the last of the five attribute properties.
        CheckAttributeRestriction(4, value);

        m_Length = value;
      }
    }
      /// <summary>
      /// The metadata marks scale as a mandatory class element, which the null guard in the setter
      /// backs up.
      /// </summary>
      [ElementInfoSeqClsMnd("scale",
                                   "",
                                   XmlObjectBase.XmlElementType.Class,
                                   typeof(Scale),
                                   false)]
    public Scale Scale
    {
      get { return m_Scale; }
      set
      {
        // A null Scale goes to Throw_IfPropertyIsNull before any state changes. The non-null test
        // that follows keeps SetElementName from being called with null.
        Throw_IfPropertyIsNull(value,"scale");
        if (value != null)
        {
          // The assigned object is renamed to "scale" whatever tag it had, so an object moved here
          // from elsewhere serializes under this element's expected name.
          SetElementName(value, "scale");
        }
        m_Scale = value;
      }
    }
      [ElementInfoSeqClsOpt("externalFile",
                                   "",
                                   XmlObjectBase.XmlElementType.Class,
                                   typeof(ExternalFile))]

    public ExternalFile ExternalFile
    {
      get
      {
        return m_ExternalFile;
      }
      set
      {
        // Assigning null removes the optional child without any further call.
        if (value == null)
        {
          m_ExternalFile = null;
      return;
        }
        // As with Scale, the assigned object is renamed to match the tag it occupies here.
        SetElementName(value, "externalFile");
        m_ExternalFile = value;
      }
    }
    /// <summary>
    /// Gets the namespace of this object.
    /// </summary>
    public override string Namespace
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


    #endregion
  }
}
