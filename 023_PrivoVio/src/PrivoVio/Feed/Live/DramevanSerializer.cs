/*
 * Plugs into SharpSerializer as its type-name converter so that stored type names that point at
 * older assemblies resolve to the assemblies loaded here. Names are rewritten only when they are
 * read back; ConvertToTypeName passes straight through. Create builds a size-optimized binary
 * serializer wired to a new instance.
 */
using System;
using System.Windows.Media;
using Polenter.Serialization;
using Polenter.Serialization.Advanced;
using Polenter.Serialization.Advanced.Serializing;

namespace PrivoVio.Feed.Live
{
  public class MediaSerializer : ITypeNameConverter
  {
    protected static string _mediaAssembly = typeof(MediaStreamDescription).Assembly.ToString();
    protected static string _playerAssembly = typeof(System.Windows.Media._MediaStreamDescription).Assembly.ToString();

    protected ITypeNameConverter _converter = new TypeNameConverter(true, false, true);

    public Type ConvertToType(string typeName)
    {
      if (string.IsNullOrEmpty(typeName))
      {
        return null;
      }

      // newName stays empty unless a rule matches. Each rule replaces within the original
      // typeName, so when a name holds both markers the "mParsers" rewrite overwrites the
      // "Dramevan.Web" one.
      string newName = string.Empty;
      if (typeName.Contains("Dramevan.Web"))
      {
        newName = typeName.Replace("Dramevan.Web", _playerAssembly);
      }

      if (typeName.Contains("mParsers") && typeName.Contains("System.Windows.Media._MediaStreamDescription"))
      {
        newName = typeName.Replace("mParsers", _playerAssembly);
      }
      else if (typeName.Contains("mParsers"))
      {
        newName = typeName.Replace("mParsers", _mediaAssembly);
      }

      // A name that matches no rule is resolved unchanged.
      if (string.IsNullOrEmpty(newName))
      {
        newName = typeName;
      }
      return _converter.ConvertToType(newName);
    }

    public string ConvertToTypeName(Type type)
    {
      return _converter.ConvertToTypeName(type);
    }

    protected SharpSerializer _CreateSerializer()
    {
      var settings = new SharpSerializerBinarySettings
      {
        Mode = BinarySerializationMode.SizeOptimized,
        IncludeCultureInTypeName = false,
        IncludeAssemblyVersionInTypeName = true,
        IncludePublicKeyTokenInTypeName = true,
        AdvancedSettings = { TypeNameConverter = this }
      };

      return new SharpSerializer(settings);
    }

    public static SharpSerializer Create()
    {
      var sc = new MediaSerializer();
      return sc._CreateSerializer();
    }
  }
}
