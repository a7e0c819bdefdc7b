// Stand-in for the EF6 provider of SQL Server Compact 4.0 (EntityFramework.SqlServerCompact: SqlCeProviderServices
// and its provider manifest), which cannot be had here. Invariant name "System.Data.SqlServerCe.4.0", manifest
// token "4.0", the SQL CE store type names (so the model snapshots of the migrations read as written); the SQL
// that SqlCeSqlGenerator writes runs on SQLite through the SqlCe* classes of this assembly.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Xml;

namespace System.Data.Entity.SqlServerCompact
{
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "System.Data.SqlServerCe.4.0";
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinition(SqlCeSqlGenerator.CreateCommand(commandTree, false));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "4.0"; }
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new SqlCeProviderManifest(); }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(SqlCeConnection.FilePath(connection.ConnectionString));
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var path = SqlCeConnection.FilePath(connection.ConnectionString);
            var dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            using (var created = new SqlCeConnection(connection.ConnectionString))
                created.Open();
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            File.Delete(SqlCeConnection.FilePath(connection.ConnectionString));
        }
    }

    internal sealed class SqlCeProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string Xml =
@"<ProviderManifest Namespace='SqlServerCe' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
  <Types>
    <Type Name='int' PrimitiveTypeKind='Int32' />
    <Type Name='bigint' PrimitiveTypeKind='Int64' />
    <Type Name='smallint' PrimitiveTypeKind='Int16' />
    <Type Name='tinyint' PrimitiveTypeKind='Byte' />
    <Type Name='bit' PrimitiveTypeKind='Boolean' />
    <Type Name='float' PrimitiveTypeKind='Double' />
    <Type Name='real' PrimitiveTypeKind='Single' />
    <Type Name='numeric' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='38' DefaultValue='18' Constant='false' />
        <Scale Minimum='0' Maximum='38' DefaultValue='0' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='datetime' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions><Precision DefaultValue='3' Constant='true' /></FacetDescriptions>
    </Type>
    <Type Name='uniqueidentifier' PrimitiveTypeKind='Guid' />
    <Type Name='nvarchar' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='4000' DefaultValue='4000' Constant='false' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='nchar' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='4000' DefaultValue='4000' Constant='false' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='true' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='ntext' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength DefaultValue='536870911' Constant='true' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='varbinary' PrimitiveTypeKind='Binary'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='8000' DefaultValue='8000' Constant='false' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='image' PrimitiveTypeKind='Binary'>
      <FacetDescriptions>
        <MaxLength DefaultValue='1073741823' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        private static readonly Dictionary<PrimitiveTypeKind, string> Simple = new Dictionary<PrimitiveTypeKind, string>
        {
            { PrimitiveTypeKind.Int32, "int" }, { PrimitiveTypeKind.Int64, "bigint" }, { PrimitiveTypeKind.Int16, "smallint" },
            { PrimitiveTypeKind.Byte, "tinyint" }, { PrimitiveTypeKind.Boolean, "bit" }, { PrimitiveTypeKind.Double, "float" },
            { PrimitiveTypeKind.Single, "real" }, { PrimitiveTypeKind.DateTime, "datetime" }, { PrimitiveTypeKind.Guid, "uniqueidentifier" }
        };

        public SqlCeProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        private PrimitiveType Store(string name) { return StoreTypeNameToStorePrimitiveType[name]; }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name.ToLowerInvariant();
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            Facet facet;
            switch (name)
            {
                case "nvarchar":
                case "nchar":
                    var length = storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int ? (int)facet.Value : 4000;
                    return TypeUsage.CreateStringTypeUsage(edm, true, name == "nchar", length);
                case "ntext":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "varbinary":
                    var size = storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int ? (int)facet.Value : 8000;
                    return TypeUsage.CreateBinaryTypeUsage(edm, false, size);
                case "image":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "numeric":
                    byte precision = 18, scale = 0;
                    if (storeType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte) precision = (byte)facet.Value;
                    if (storeType.Facets.TryGetValue("Scale", false, out facet) && facet.Value is byte) scale = (byte)facet.Value;
                    return TypeUsage.CreateDecimalTypeUsage(edm, precision, scale);
                case "datetime":
                    return TypeUsage.CreateDateTimeTypeUsage(edm, 3);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            Facet facet;
            var maxLength = edmType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int ? (int?)facet.Value : null;
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    var fixedLength = edmType.Facets.TryGetValue("FixedLength", false, out facet) && facet.Value is bool && (bool)facet.Value;
                    if (maxLength > 4000)
                        return TypeUsage.CreateStringTypeUsage(Store("ntext"), true, false);
                    return TypeUsage.CreateStringTypeUsage(Store(fixedLength ? "nchar" : "nvarchar"), true, fixedLength, maxLength ?? 4000);
                case PrimitiveTypeKind.Binary:
                    if (maxLength == null || maxLength > 8000)
                        return TypeUsage.CreateBinaryTypeUsage(Store("image"), false);
                    return TypeUsage.CreateBinaryTypeUsage(Store("varbinary"), false, maxLength.Value);
                case PrimitiveTypeKind.Decimal:
                    byte precision = 18, scale = 0;
                    if (edmType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte) precision = (byte)facet.Value;
                    if (edmType.Facets.TryGetValue("Scale", false, out facet) && facet.Value is byte) scale = (byte)facet.Value;
                    return TypeUsage.CreateDecimalTypeUsage(Store("numeric"), precision, scale);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDefaultTypeUsage(Store("datetime"));
                default:
                    string name;
                    if (!Simple.TryGetValue(kind, out name))
                        throw new NotSupportedException("SQL Server Compact has no store type for " + kind);
                    return TypeUsage.CreateDefaultTypeUsage(Store(name));
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("The SQL Server Compact stand-in carries no store schema description (" + informationType + ").");
        }
    }
}
