// Stand-in for SqlCeMigrationSqlGenerator (EntityFramework.SqlServerCompact; in EF 4.3/5 it stood in
// System.Data.Entity.Migrations.Sql, where Migrations/Configuration.cs looks for it): writes the migrations' schema
// changes as SQLite DDL with the SQL CE column types. Foreign keys of a table made in the same migration go into its
// CREATE TABLE (SQLite cannot add them later); index names get their table's name in front (SQLite's are global).
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.SqlServerCompact;
using System.Globalization;
using System.Linq;

namespace System.Data.Entity.Migrations.Sql
{
    public class SqlCeMigrationSqlGenerator : MigrationSqlGenerator
    {
        private List<MigrationStatement> _statements;
        private List<AddForeignKeyOperation> _foreignKeys;

        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            _statements = new List<MigrationStatement>();
            var operations = migrationOperations.ToList();
            var created = new HashSet<string>(operations.OfType<CreateTableOperation>().Select(t => Name(t.Name)), StringComparer.OrdinalIgnoreCase);
            _foreignKeys = operations.OfType<AddForeignKeyOperation>().Where(fk => created.Contains(Name(fk.DependentTable))).ToList();
            foreach (var operation in operations)
                Generate(operation);
            return _statements;
        }

        private void Statement(string sql, bool suppressTransaction = false)
        {
            _statements.Add(new MigrationStatement { Sql = sql, SuppressTransaction = suppressTransaction });
        }

        /// <summary>"dbo.Devices" is "Devices": SQL CE has no schemas.</summary>
        protected static string Name(string name) { return name.Substring(name.LastIndexOf('.') + 1); }

        protected static string Quote(string name) { return "\"" + Name(name) + "\""; }

        protected virtual void Generate(MigrationOperation operation)
        {
            if (operation is CreateTableOperation) Generate((CreateTableOperation)operation);
            else if (operation is AddColumnOperation)
            {
                var add = (AddColumnOperation)operation;
                Statement("ALTER TABLE " + Quote(add.Table) + " ADD COLUMN " + Column(add.Column, false, true));
            }
            else if (operation is DropColumnOperation)
            {
                var drop = (DropColumnOperation)operation;
                Statement("ALTER TABLE " + Quote(drop.Table) + " DROP COLUMN " + Quote(drop.Name));
            }
            else if (operation is RenameColumnOperation)
            {
                var rename = (RenameColumnOperation)operation;
                Statement("ALTER TABLE " + Quote(rename.Table) + " RENAME COLUMN " + Quote(rename.Name) + " TO " + Quote(rename.NewName));
            }
            else if (operation is RenameTableOperation)
            {
                var rename = (RenameTableOperation)operation;
                Statement("ALTER TABLE " + Quote(rename.Name) + " RENAME TO " + Quote(rename.NewName));
            }
            else if (operation is DropTableOperation) Statement("DROP TABLE " + Quote(((DropTableOperation)operation).Name));
            else if (operation is CreateIndexOperation)
            {
                var index = (CreateIndexOperation)operation;
                Statement("CREATE " + (index.IsUnique ? "UNIQUE " : "") + "INDEX " + Quote(Name(index.Table) + "_" + index.Name) + " ON " +
                          Quote(index.Table) + " (" + string.Join(", ", index.Columns.Select(Quote)) + ")");
            }
            else if (operation is DropIndexOperation)
            {
                var index = (DropIndexOperation)operation;
                Statement("DROP INDEX IF EXISTS " + Quote(Name(index.Table) + "_" + index.Name));
            }
            else if (operation is SqlOperation)
            {
                var sql = (SqlOperation)operation;
                Statement(sql.Sql, sql.SuppressTransaction);
            }
            else if (operation is HistoryOperation)
            {
                foreach (var tree in ((HistoryOperation)operation).CommandTrees)
                    Statement(SqlCeSqlGenerator.CreateCommand(tree, true).CommandText);
            }
            // AddForeignKey (folded into CREATE TABLE), DropForeignKey, primary keys, AlterColumn and MoveTable have no
            // SQLite statement of their own: the table keeps its keys and SQLite does not enforce column types.
        }

        private void Generate(CreateTableOperation table)
        {
            var keys = table.PrimaryKey == null ? new List<string>() : table.PrimaryKey.Columns.ToList();
            var inlineKey = keys.Count == 1 && table.Columns.Any(c => c.Name == keys[0] && c.IsIdentity);
            var parts = table.Columns.Select(c => Column(c, inlineKey && c.Name == keys[0], false)).ToList();
            if (keys.Count > 0 && !inlineKey)
                parts.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(Quote)) + ")");
            foreach (var fk in _foreignKeys.Where(f => Name(f.DependentTable).Equals(Name(table.Name), StringComparison.OrdinalIgnoreCase)))
                parts.Add("FOREIGN KEY (" + string.Join(", ", fk.DependentColumns.Select(Quote)) + ") REFERENCES " + Quote(fk.PrincipalTable) +
                          " (" + string.Join(", ", fk.PrincipalColumns.Select(Quote)) + ")" + (fk.CascadeDelete ? " ON DELETE CASCADE" : ""));
            Statement("CREATE TABLE " + Quote(table.Name) + " (" + string.Join(", ", parts) + ")");
        }

        private string Column(ColumnModel column, bool identityKey, bool added)
        {
            if (identityKey)
                return Quote(column.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
            var sql = Quote(column.Name) + " " + StoreType(column);
            if (column.Type == PrimitiveTypeKind.String)
                sql += " COLLATE NOCASE";
            if (column.IsNullable == false)
                sql += " NOT NULL";
            if (column.DefaultValue != null)
                sql += " DEFAULT " + Default(column.DefaultValue);
            else if (!string.IsNullOrWhiteSpace(column.DefaultValueSql))
                sql += " DEFAULT (" + column.DefaultValueSql + ")";
            else if (added && column.IsNullable == false)
                sql += " DEFAULT " + Default(column.ClrDefaultValue);
            return sql;
        }

        protected virtual string StoreType(ColumnModel column)
        {
            if (!string.IsNullOrEmpty(column.StoreType))
                return column.StoreType;
            switch (column.Type)
            {
                case PrimitiveTypeKind.String:
                    return column.MaxLength > 4000 ? "ntext" : (column.IsFixedLength == true ? "nchar(" : "nvarchar(") + (column.MaxLength ?? 4000) + ")";
                case PrimitiveTypeKind.Binary:
                    return column.MaxLength == null || column.MaxLength > 8000 ? "image" : "varbinary(" + column.MaxLength + ")";
                case PrimitiveTypeKind.Decimal:
                    return "numeric(" + (column.Precision ?? 18) + ", " + (column.Scale ?? 0) + ")";
                case PrimitiveTypeKind.Int32: return "int";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Byte: return "tinyint";
                case PrimitiveTypeKind.Boolean: return "bit";
                case PrimitiveTypeKind.Double: return "float";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.DateTime: return "datetime";
                case PrimitiveTypeKind.Guid: return "uniqueidentifier";
                default: throw new NotSupportedException("SQL Server Compact has no column type for " + column.Type);
            }
        }

        private string Default(object value) { return value is DateTime ? Generate((DateTime)value) : Generate(value); }

        protected virtual string Generate(DateTime defaultValue)
        {
            return "'" + defaultValue.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) + "'";
        }

        protected virtual string Generate(object defaultValue) { return SqlCeSqlGenerator.Literal(defaultValue); }
    }
}
