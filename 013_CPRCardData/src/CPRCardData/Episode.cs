/*
 * Records one episode's depth, rate, flow and timing figures plus three integer bin arrays. An
 * episode can copy itself or round-trip through XML with XmlSerializer. ToXml writes an indented
 * fragment with no XML declaration into a memory stream and rewinds it. FromXmlStream reads such a
 * fragment back.
 */
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System;

namespace Dramevan.CPRCardData
{
  public class Episode
  {
		public int AvgDepth { get; set; }
		public int AvgRate { get; set; }

		public int AdqDepth { get; set; }
		public int AdqRate { get; set; }

		public int FlowTime { get; set; }
		public string TimeStamp { get; set; }
		public int SeriesTot { get; set; }
		public int Compressions { get; set; }
		public int Duration { get; set; }

    public int[] DepthBins { get; set; }
    public int[] RateBins { get; set; }
    public int[] PauseBins { get; set; }

    public Episode()
    {      
    }

    public Episode Clone()
    {
      Episode ret = new Episode();
      ret.AvgDepth = this.AvgDepth;
      ret.AvgRate = this.AvgRate;
      ret.AdqDepth = this.AdqDepth;
      ret.AdqRate = this.AdqRate;
      ret.FlowTime = this.FlowTime;
      ret.TimeStamp = this.TimeStamp;
      ret.SeriesTot = this.SeriesTot;
      ret.Compressions = this.Compressions;
      ret.Duration = this.Duration;
      // Each bin array gets its own copy, so changing the clone's bins leaves the original
      // untouched; null arrays stay null.
      if (this.DepthBins != null)
      {
        ret.DepthBins = new int[this.DepthBins.Length];
        Array.Copy(this.DepthBins, ret.DepthBins, this.DepthBins.Length);
      }
      if (this.RateBins != null)
      {
        ret.RateBins = new int[this.RateBins.Length];
        Array.Copy(this.RateBins, ret.RateBins, this.RateBins.Length);
      }
      if (this.PauseBins != null)
      {
        ret.PauseBins = new int[this.PauseBins.Length];
        Array.Copy(this.PauseBins, ret.PauseBins, this.PauseBins.Length);
      }
      return ret;
    }

    public Stream ToXml()
    {
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.OmitXmlDeclaration = true;
      settings.Indent = true;
      // Newline characters inside values are written as character references so they are kept on a
      // later read.
      settings.NewLineHandling = NewLineHandling.Entitize;

      XmlSerializer xsSubmit = new XmlSerializer(typeof(Episode));

      MemoryStream memStream = new MemoryStream();

      using (var xmlWriter = XmlWriter.Create(memStream, settings))
      {
        xsSubmit.Serialize(xmlWriter, this);
      }

      // Rewound so the caller can read from the start; the caller must dispose the returned
      // stream.
      memStream.Position = 0;
      return memStream;
    }

    public static Episode FromXmlStream(Stream stream)
    {
      Episode ret = null;
      // Any exception during deserialization, such as from malformed XML, is caught and the method
      // returns null.
      try
      {
        XmlSerializer xs = new XmlSerializer(typeof(Episode));
        ret = (Episode)xs.Deserialize(stream);
      }
      catch (Exception)
      {
      }
      return ret;
    }

  }
}
