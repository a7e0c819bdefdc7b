// Stand-in for Polenter SharpSerializer (not served): the binary serializer's settings and its type-name converter
// (type names written with or without version, culture and public key token, and read back), as the live feed's
// MediaSerializer configures them.
using System;
using System.Linq;

namespace Polenter.Serialization.Advanced.Serializing
{
    public interface ITypeNameConverter
    {
        string ConvertToTypeName(Type type);
        Type ConvertToType(string typeName);
    }
}

namespace Polenter.Serialization.Advanced
{
    using Polenter.Serialization.Advanced.Serializing;

    public sealed class TypeNameConverter : ITypeNameConverter
    {
        public TypeNameConverter(bool includeAssemblyVersion, bool includeCulture, bool includePublicKeyToken)
        {
            IncludeAssemblyVersion = includeAssemblyVersion;
            IncludeCulture = includeCulture;
            IncludePublicKeyToken = includePublicKeyToken;
        }

        public bool IncludeAssemblyVersion { get; private set; }
        public bool IncludeCulture { get; private set; }
        public bool IncludePublicKeyToken { get; private set; }

        /// <summary>"Full.Type.Name, Assembly[, Version=..][, Culture=..][, PublicKeyToken=..]".</summary>
        public string ConvertToTypeName(Type type)
        {
            if (type == null)
                return null;
            var parts = type.AssemblyQualifiedName.Split(',').Select(p => p.Trim()).ToList();
            var name = type.FullName + ", " + parts[1 + CountGenericCommas(type.FullName)];
            foreach (var part in parts.Skip(2 + CountGenericCommas(type.FullName)))
            {
                if (part.StartsWith("Version=") && IncludeAssemblyVersion || part.StartsWith("Culture=") && IncludeCulture
                    || part.StartsWith("PublicKeyToken=") && IncludePublicKeyToken)
                    name += ", " + part;
            }
            return name;
        }

        public Type ConvertToType(string typeName)
        {
            return string.IsNullOrEmpty(typeName) ? null : Type.GetType(typeName, true);
        }

        private static int CountGenericCommas(string fullName)
        {
            return fullName.Count(c => c == ',');
        }
    }

    public class AdvancedSharpSerializerBinarySettings
    {
        public ITypeNameConverter TypeNameConverter { get; set; }
    }
}

namespace Polenter.Serialization
{
    using Polenter.Serialization.Advanced;

    public enum BinarySerializationMode
    {
        SizeOptimized,
        Burst
    }

    public class SharpSerializerBinarySettings
    {
        public SharpSerializerBinarySettings()
        {
            AdvancedSettings = new AdvancedSharpSerializerBinarySettings();
        }

        public BinarySerializationMode Mode { get; set; }
        public bool IncludeCultureInTypeName { get; set; }
        public bool IncludeAssemblyVersionInTypeName { get; set; }
        public bool IncludePublicKeyTokenInTypeName { get; set; }
        public AdvancedSharpSerializerBinarySettings AdvancedSettings { get; set; }
    }

    public class SharpSerializer
    {
        public SharpSerializer(SharpSerializerBinarySettings settings)
        {
            Settings = settings;
        }

        public SharpSerializerBinarySettings Settings { get; private set; }
    }
}
