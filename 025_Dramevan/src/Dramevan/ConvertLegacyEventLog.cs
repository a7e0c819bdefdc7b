/*
 * Helpers for converting a legacy event log into XML: they read an element's text from an
 * XmlReader as a string, int or nullable bool, and gather warnings and errors as newline-separated
 * text prefixed with a line number where the reader supplies one. The parse helpers consume the
 * reader up to the element's end tag, so callers must position it on the start element first. Two
 * static lookup tables keyed by string are built once, when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Text;

namespace Dramevan
{
  public partial class ConvertLegacyEventLog
  {
    /// <summary>
    /// Writes nothing without a first timestamp. The lag and offset comments also need a start
    /// date. The offset is startDate minus firstTimestamp minus the lag: a start of 10:00:05, a
    /// first timestamp of 10:00:00 and a 2 second lag give 3 seconds.
    /// </summary>
    void insertElementTimeOffsetComment(XmlWriter writer, LogHeader header)
    {
      if (header.firstTimestamp.HasValue)
      {
        writer.WriteComment("Orginal Manikin StartTime (UTC): " + header.firstTimestamp.Value.ToString("s", CultureInfo.InvariantCulture));
        if (header.startDate.HasValue)
        {
          writer.WriteComment("Manikin/Instructor Application Lag: " + instructorApplicationManikinLag.ToString("G", CultureInfo.InvariantCulture));
          var offset = header.startDate.Value - header.firstTimestamp.Value - instructorApplicationManikinLag;
          writer.WriteComment("Manikin/Instructor Application Offset: " + offset.ToString("G", CultureInfo.InvariantCulture));
        }
      }
    }

    class LogHeader
    {
      public String debriefVersion;
      public String productId;
      public String lang;
      public DateTime? startDate;
      public DateTime? firstTimestamp;
      public String filenameBase;
      public Int32 nextEventId;
      public DateTime? fastForwardStartTime;
    }

    class ElementHeader
    {
      public DateTime? timestamp;
      public TimeSpan whenTime;
      public String grade;
      public String Level;
    }

    /// <summary>
    /// An empty element and unparsable text both yield 0 with a warning, so callers cannot tell
    /// them apart from a real 0. TryParse uses the current culture and accepts surrounding
    /// whitespace, so " 12 " gives 12 and "abc" gives 0.
    /// </summary>
    int parseIntElement(XmlReader reader)
    {
      var s = parseTextElement(reader);
      if (String.IsNullOrEmpty(s))
      {
        appendWarning("Int value of element: \"" + reader.Name + "\" is empty", reader);
        return 0;
      }

      var result = 0;
      if (Int32.TryParse(s, out result))
      {
        return result;
      }

      appendWarning("The element: \"" + reader.Name + "\" with value \"" + s + "\" can not be converted to int", reader);
      return 0;
    }

    /// <summary>
    /// Matching ignores case and surrounding whitespace, so "TRUE " gives true. Empty text gives
    /// null silently, while text such as "yes" gives null plus a warning.
    /// </summary>
    bool? parseBoolElementEmpty(XmlReader reader)
    {
      var s = parseTextElement(reader).Trim().ToLowerInvariant();

      if (String.IsNullOrEmpty(s))
      {
        return null;
      }

      if (s == "true" || s == "1")
      {
        return true;
      }

      if (s == "false" || s == "0")
      {
        return false;
      }

      appendWarning("Bool value: \"" + s + "\" of element: \"" + reader.Name + "\" can not be converted to bool", reader);
      return null;
    }

    String parseTextElement(XmlReader reader)
    {
      var result = new StringBuilder();
      // A self-closing element has no end tag to read to, so it returns "" without moving the
      // reader.
      if (reader.NodeType == XmlNodeType.Element && reader.IsEmptyElement)
      {
        return result.ToString();
      }

      // Text and CDATA are joined; comments and whitespace nodes are skipped. The loop stops at
      // the first end tag and leaves the reader on it, which is why reader.Name in later warnings
      // still names the element.
      while (reader.Read())
      {
        if (reader.NodeType == XmlNodeType.EndElement)
        {
          break;
        }

        if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA)
        {
          result.Append(reader.Value);
        }
      }

      return result.ToString();
    }

    void appendError(String s)
    {
      appendMessage(ref error, s);
    }

    void appendError(String s, Int32 lineNumber)
    {
      appendMessage(ref error, s, lineNumber);
    }

    void appendError(String s, XmlReader reader)
    {
      appendMessage(ref error, s, reader);
    }

    void appendWarning(String s)
    {
      appendMessage(ref warning, s);
    }

    void appendWarning(String s, Int32 lineNumber)
    {
      appendMessage(ref warning, s, lineNumber);
    }

    void appendWarning(String s, XmlReader reader)
    {
      appendMessage(ref warning, s, reader);
    }

    /// <summary>
    /// The first non-empty message creates the builder and later ones are joined with '\n'. Null or
    /// empty text is ignored, so the error and warning fields stay null until something is
    /// reported.
    /// </summary>
    void appendMessage(ref StringBuilder message, String s)
    {
      if (message == null)
      {
        if (!String.IsNullOrEmpty(s))
        {
          message = new StringBuilder(s);
        }
      }
      else
      {
        if (!String.IsNullOrEmpty(s))
        {
          message.Append('\n');
          message.Append(s);
        }
      }
    }

    void appendMessage(ref StringBuilder message, String s, Int32 lineNumber)
    {
      if (lineNumber > 0)
      {
        if (!String.IsNullOrEmpty(s))
        {
          appendMessage(ref message, "Line " + lineNumber.ToString() + ": " + s);
        }
      }
      else
      {
        appendMessage(ref message, s);
      }
    }

    void appendMessage(ref StringBuilder message, String s, XmlReader reader)
    {
      // Readers without line info get no prefix. IXmlLineInfo reports 0 when no position is
      // available, which then also goes unprefixed.
      var r = reader as IXmlLineInfo;
      if (r == null)
      {
        appendMessage(ref message, s);
      }
      else
      {
        appendMessage(ref message, s, r.LineNumber);
      }
    }

    /// <summary>
    /// Both tables are filled by static initializers, once per process, before any instance uses
    /// them.
    /// </summary>
    static Dictionary<String, C> elementInfo = makeElementInfo();
    static Dictionary<String, M> log2Id = makeLog2IdMap();

    struct C
    {
      public String text;
      public P p;
      public T t;
      public bool? start;
      public bool mapDefault;
      public Dictionary<String, String> map;

      public enum T
      {
        Ignore,

        InstructorFeedback,
        InstructorFeedbackArg1,
        VideoInstructorFeedback,

        FastForward,

        EventValue,
        EventValueDefib,
        EventValuePacing,
        EventText,
        EventPacing,
        EventMapText,
        EventBP,
        EventCPR,
        DrugEvent,
        EventEnum,

        Parameter,

        Comment,
        ScenarioPatientInfo,
       };

      public enum P
      {
        Default,
        Airway,
        Auscultate,
        Pacing,
        BP,
        CO2,
        CmH2O,
        Convulsion,
        Ecg,
        Eyelid,
        Moderate,
        Pupil,
        StomacDecompression,
        Temp,
        TextTrueFalse,
        TrueFalse,
        UpperCase,
        Urine,
        MapText,

        MapValue,
        Volume,

      }
    }

    struct M
    {
      public String S;
      public String U;
    }
  }
}
