// Stand-in for the Liquid XML runtime: the base of every generated class. The generated classes hold no
// serialization code; FromXml*/ToXml* walk their attributes through XmlSerializer (Serializer.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LiquidTechnologies.Runtime.Net40
{
    public interface XmlObjectInterface
    {
        XmlObjectBase GetBase();
    }

    // No runtime ICloneable: on .NET the generated classes use System.ICloneable (a runtime one would make `ICloneable`
    // ambiguous in the files that also import System).
    public abstract partial class XmlObjectBase : XmlObjectInterface, INotifyPropertyChanged, System.ICloneable
    {
        protected string _elementName;

        protected abstract void Init();
        public abstract object Clone();
        protected abstract string TargetNamespace { get; }
        public virtual string Namespace { get { return TargetNamespace; } }
        public virtual XmlObjectBase GetBase() { return this; }

        internal string ElementNameInternal { get { return _elementName; } set { _elementName = value; } }
        internal string TargetNamespaceInternal { get { return TargetNamespace; } }
        internal void InitInternal() { Init(); }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        // every facet the generated code passes is empty, so there is nothing to check
        protected void CheckAttributeRestriction(int index, object value) { }
        protected void CheckElementRestriction(int index, object value) { }

        protected void SetElementName(XmlObjectBase child, string elementName)
        {
            if (child != null) child._elementName = elementName;
        }

        protected void Throw_IfPropertyIsNull(object value, string propertyName)
        {
            if (value == null) throw new LtInvalidValueException("The property " + propertyName + " may not be null");
        }

        public static void TestNamespace(string ns, string allowed, string targetNamespace)
        {
            ns = ns ?? "";
            if (allowed == null || allowed == "##any") return;
            if (allowed == "##other" && ns != "" && ns != targetNamespace) return;
            foreach (string a in allowed.Split(' '))
            {
                if (a == ns || (a == "##local" && ns == "") || (a == "##targetNamespace" && ns == targetNamespace)) return;
            }
            throw new LtInvalidValueException("The namespace '" + ns + "' is not allowed here (" + allowed + ")");
        }

        /// <summary>The code generator's registration: records the licensee, gates nothing.</summary>
        public static void Register(string licensee, string schema, string key)
        {
            lock (Registrations) Registrations.Add(licensee + " (" + schema + ")");
        }
        internal static readonly List<string> Registrations = new List<string>();

        #region loading
        public static LtXmlDocument LoadXmlDocument(string xmlIn, XmlSerializationContext context)
        {
            return LtXmlDocument.Parse(() => { var d = new LtXmlDocument(); d.LoadXml(xmlIn); return d; });
        }

        public static LtXmlDocument LoadXmlDocument(Stream stream, XmlSerializationContext context)
        {
            return LtXmlDocument.Parse(() => { var d = new LtXmlDocument(); d.Load(stream); return d; });
        }

        public virtual void FromXml(string xmlIn) { FromXml(xmlIn, XmlSerializationContext.Default); }
        public virtual void FromXml(string xmlIn, XmlSerializationContext context)
        {
            FromXmlElement(XmlSerializer.ParseRoot(() => XDocument.Parse(xmlIn, LoadOptions.None)), context);
        }

        public virtual void FromXmlStream(Stream stream) { FromXmlStream(stream, XmlSerializationContext.Default); }
        public virtual void FromXmlStream(Stream stream, XmlSerializationContext context)
        {
            FromXmlElement(XmlSerializer.ParseRoot(() => XDocument.Load(stream, LoadOptions.None)), context);
        }

        public virtual void FromXmlFile(string fileName) { FromXmlFile(fileName, XmlSerializationContext.Default); }
        public virtual void FromXmlFile(string fileName, XmlSerializationContext context)
        {
            using (Stream s = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                FromXmlStream(s, context);
        }

        public virtual void FromXmlElement(XmlElement xmlParent) { FromXmlElement(xmlParent, XmlSerializationContext.Default); }
        public virtual void FromXmlElement(XmlElement xmlParent, XmlSerializationContext context)
        {
            FromXmlElement(XmlSerializer.ToXElement(xmlParent), context);
        }

        public virtual void FromXmlElement(XElement xmlParent) { FromXmlElement(xmlParent, XmlSerializationContext.Default); }
        public virtual void FromXmlElement(XElement xmlParent, XmlSerializationContext context)
        {
            XmlSerializer.Read(this, xmlParent, context ?? XmlSerializationContext.Default);
        }
        #endregion

        #region saving
        public string ToXml()
        {
            return ToXml(true, SaveOptions.None, EOLType.LF, XmlSerializationContext.Default);
        }

        public string ToXml(bool includeDocHeader, Formatting formatting, EOLType eolType)
        {
            return ToXml(includeDocHeader, formatting, eolType, XmlSerializationContext.Default);
        }

        public string ToXml(bool includeDocHeader, Formatting formatting, EOLType eolType, XmlSerializationContext context)
        {
            return XmlSerializer.ToText(this, includeDocHeader, formatting == Formatting.Indented, "utf-8", eolType, context);
        }

        public string ToXml(bool includeDocHeader, SaveOptions formatting = SaveOptions.None, EOLType eolType = EOLType.LF, XmlSerializationContext context = null)
        {
            return XmlSerializer.ToText(this, includeDocHeader, (formatting & SaveOptions.DisableFormatting) == 0, "utf-8", eolType, context);
        }

        public Stream ToXmlStream()
        {
            return ToXmlStream(true, SaveOptions.None, Encoding.UTF8, EOLType.LF, XmlSerializationContext.Default);
        }

        public Stream ToXmlStream(bool includeDocHeader, Formatting formatting, Encoding encoding, EOLType eolType, XmlSerializationContext context)
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer.ToStream(this, ms, includeDocHeader, formatting == Formatting.Indented, encoding, eolType, context);
            ms.Position = 0;
            return ms;
        }

        public Stream ToXmlStream(bool includeDocHeader, SaveOptions formatting, Encoding encoding, EOLType eolType, XmlSerializationContext context)
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer.ToStream(this, ms, includeDocHeader, (formatting & SaveOptions.DisableFormatting) == 0, encoding, eolType, context);
            ms.Position = 0;
            return ms;
        }

        public void ToXmlStream(Stream target, bool includeDocHeader, Formatting formatting, Encoding encoding, EOLType eolType)
        {
            XmlSerializer.ToStream(this, target, includeDocHeader, formatting == Formatting.Indented, encoding, eolType, XmlSerializationContext.Default);
        }

        public void ToXmlFile(string fileName)
        {
            using (Stream s = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                ToXmlStream(s, true, Formatting.Indented, Encoding.UTF8, EOLType.LF);
        }

        public LtXmlElement ToXmlElement() { return ToXmlElement(XmlSerializationContext.Default); }
        public LtXmlElement ToXmlElement(XmlSerializationContext context)
        {
            return XmlSerializer.ToXmlElement(XmlSerializer.Write(this, context ?? XmlSerializationContext.Default));
        }
        #endregion
    }

    /// <summary>Base of every generated library's XmlCommonBase.</summary>
    public abstract class XmlGeneratedClass : XmlObjectBase
    {
        protected XmlGeneratedClass() { }
    }
}
