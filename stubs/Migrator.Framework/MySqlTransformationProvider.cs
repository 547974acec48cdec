// Stand-in for Migrator.Framework (Migrator.NET), which is not served here: issues the migrations' DDL and SQL on MySQL/MariaDB through MySql.Data.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using MySql.Data.MySqlClient;

namespace Migrator.Framework
{
    public class MySqlTransformationProvider : ITransformationProvider
    {
        public const string ProviderName = "MySql";

        private readonly MySqlTransformationProvider owner;
        private readonly MySqlConnection connection;
        private MySqlTransformationProvider noOp;
        private MySqlTransaction transaction;

        public MySqlTransformationProvider(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
            connection.Open();
        }

        /// <summary>The twin returned for another provider's name: it runs nothing.</summary>
        private MySqlTransformationProvider(MySqlTransformationProvider owner)
        {
            this.owner = owner;
        }

        public ILogger Logger { get; set; }

        private bool Enabled
        {
            get { return owner == null; }
        }

        public ITransformationProvider this[string provider]
        {
            get
            {
                if (!Enabled || string.Equals(provider, ProviderName, StringComparison.OrdinalIgnoreCase))
                {
                    return this;
                }
                return noOp ?? (noOp = new MySqlTransformationProvider(this));
            }
        }

        public void AddTable(string name, params Column[] columns)
        {
            ExecuteNonQuery("CREATE TABLE " + Quote(name) + " (" + string.Join(", ", columns.Select(ColumnSql)) + ") ENGINE=InnoDB");
        }

        public void RemoveTable(string name)
        {
            ExecuteNonQuery("DROP TABLE " + Quote(name));
        }

        public bool TableExists(string table)
        {
            return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0", table), CultureInfo.InvariantCulture) > 0;
        }

        public void AddColumn(string table, string column, DbType type)
        {
            AddColumn(table, new Column(column, type));
        }

        public void AddColumn(string table, string column, DbType type, ColumnProperty property)
        {
            AddColumn(table, new Column(column, type, property));
        }

        public void AddColumn(string table, string column, DbType type, int size, ColumnProperty property)
        {
            AddColumn(table, new Column(column, type, size, property));
        }

        public void AddColumn(string table, string column, DbType type, object defaultValue)
        {
            AddColumn(table, new Column(column, type, defaultValue));
        }

        public void AddColumn(string table, string column, DbType type, int size, ColumnProperty property, object defaultValue)
        {
            AddColumn(table, new Column(column, type, size, property) { DefaultValue = defaultValue });
        }

        public void AddColumn(string table, Column column)
        {
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " ADD " + ColumnSql(column));
        }

        public void ChangeColumn(string table, Column column)
        {
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " MODIFY " + ColumnSql(column));
        }

        public void RenameColumn(string table, string oldColumnName, string newColumnName)
        {
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " RENAME COLUMN " + Quote(oldColumnName) + " TO " + Quote(newColumnName));
        }

        public void RemoveColumn(string table, string column)
        {
            // The migrations remove a column before its foreign key, and MySQL will not drop a column a foreign key still uses:
            // the column's foreign keys go with it.
            var foreignKeys = new List<string>();
            using (IDataReader reader = Run("SELECT CONSTRAINT_NAME FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0 AND COLUMN_NAME = @p1 AND REFERENCED_TABLE_NAME IS NOT NULL",
                command => (IDataReader)command.ExecuteReader(), table, column))
            {
                while (reader != null && reader.Read())
                {
                    foreignKeys.Add(reader.GetString(0));
                }
            }
            foreach (string foreignKey in foreignKeys)
            {
                RemoveForeignKey(table, foreignKey);
            }
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " DROP COLUMN " + Quote(column));
        }

        public void AddPrimaryKey(string name, string table, params string[] columns)
        {
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " ADD CONSTRAINT " + Quote(name) + " PRIMARY KEY (" + QuoteList(columns) + ")");
        }

        public void AddForeignKey(string name, string table, string column, string refTable, string refColumn)
        {
            AddForeignKey(name, table, column, refTable, refColumn, ForeignKeyConstraint.NoAction);
        }

        public void AddForeignKey(string name, string table, string column, string refTable, string refColumn, ForeignKeyConstraint constraint)
        {
            // NoAction is the only rule the migrations use.
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " ADD CONSTRAINT " + Quote(name) + " FOREIGN KEY (" + Quote(column) + ") REFERENCES "
                + Quote(refTable) + " (" + Quote(refColumn) + ") ON UPDATE NO ACTION ON DELETE NO ACTION");
        }

        public void RemoveForeignKey(string table, string name)
        {
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " DROP FOREIGN KEY " + Quote(name));
        }

        public void AddUniqueConstraint(string name, string table, params string[] columns)
        {
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " ADD CONSTRAINT " + Quote(name) + " UNIQUE (" + QuoteList(columns) + ")");
        }

        public void RemoveConstraint(string table, string name)
        {
            // MySQL drops each kind of constraint with its own clause.
            string kind = Convert.ToString(Scalar("SELECT CONSTRAINT_TYPE FROM information_schema.TABLE_CONSTRAINTS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0 AND CONSTRAINT_NAME = @p1", table, name), CultureInfo.InvariantCulture);
            string clause;
            switch (kind)
            {
                case "FOREIGN KEY":
                    clause = "DROP FOREIGN KEY " + Quote(name);
                    break;
                case "UNIQUE":
                    clause = "DROP INDEX " + Quote(name);
                    break;
                case "PRIMARY KEY":
                    clause = "DROP PRIMARY KEY";
                    break;
                default:
                    clause = "DROP CONSTRAINT " + Quote(name);
                    break;
            }
            ExecuteNonQuery("ALTER TABLE " + Quote(table) + " " + clause);
        }

        public int ExecuteNonQuery(string sql)
        {
            return Run(sql, command => command.ExecuteNonQuery());
        }

        public IDataReader Select(string what, string from)
        {
            return Run("SELECT " + what + " FROM " + from, command => (IDataReader)command.ExecuteReader());
        }

        public IDataReader Select(string what, string from, string where)
        {
            return Run("SELECT " + what + " FROM " + from + " WHERE " + where, command => (IDataReader)command.ExecuteReader());
        }

        public int Insert(string table, string[] columns, string[] values)
        {
            return Run("INSERT INTO " + Quote(table) + " (" + QuoteList(columns) + ") VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")",
                command => command.ExecuteNonQuery(), values);
        }

        public int Update(string table, string[] columns, string[] values)
        {
            return Update(table, columns, values, null);
        }

        public int Update(string table, string[] columns, string[] values, string where)
        {
            string sql = "UPDATE " + Quote(table) + " SET " + string.Join(", ", columns.Select((c, i) => Quote(c) + " = @p" + i));
            if (!string.IsNullOrEmpty(where))
            {
                sql += " WHERE " + where;
            }
            return Run(sql, command => command.ExecuteNonQuery(), values);
        }

        public void BeginTransaction()
        {
            if (Enabled && transaction == null)
            {
                transaction = connection.BeginTransaction();
            }
        }

        public void Commit()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction = null;
            }
        }

        public void Rollback()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = null;
            }
        }

        public List<long> GetAppliedMigrations()
        {
            ExecuteNonQuery("CREATE TABLE IF NOT EXISTS SchemaInfo (Version BIGINT NOT NULL PRIMARY KEY) ENGINE=InnoDB");
            var versions = new List<long>();
            using (IDataReader reader = Run("SELECT Version FROM SchemaInfo ORDER BY Version", command => (IDataReader)command.ExecuteReader()))
            {
                while (reader.Read())
                {
                    versions.Add(reader.GetInt64(0));
                }
            }
            return versions;
        }

        public void MigrationApplied(long version)
        {
            Run("INSERT INTO SchemaInfo (Version) VALUES (@p0)", command => command.ExecuteNonQuery(), version);
        }

        public void Dispose()
        {
            if (Enabled)
            {
                Rollback();
                connection.Dispose();
            }
        }

        private object Scalar(string sql, params object[] values)
        {
            return Run(sql, command => command.ExecuteScalar(), values);
        }

        /// <summary>
        /// Runs one statement with its values as parameters @p0, @p1...; traces it first and warns on failure.
        /// The twin of another provider runs nothing and gives the default.
        /// </summary>
        private T Run<T>(string sql, Func<MySqlCommand, T> execute, params object[] values)
        {
            if (!Enabled)
            {
                return default(T);
            }
            if (Logger != null)
            {
                Logger.Trace("{0}", sql);
            }
            var command = new MySqlCommand(sql, connection, transaction);
            for (int i = 0; values != null && i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            try
            {
                return execute(command);
            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.Warn("{0}", ex.Message);
                }
                throw;
            }
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private static string QuoteList(IEnumerable<string> names)
        {
            return string.Join(", ", names.Select(Quote));
        }

        private static string ColumnSql(Column column)
        {
            string sql = Quote(column.Name) + " " + TypeSql(column.Type, column.Size);
            if (column.ColumnProperty == ColumnProperty.NotNull)
            {
                sql += " NOT NULL";
            }
            else if (column.ColumnProperty == ColumnProperty.Null)
            {
                sql += " NULL";
            }
            if (column.DefaultValue != null)
            {
                sql += " DEFAULT " + Literal(column.DefaultValue);
            }
            return sql;
        }

        private static string TypeSql(DbType type, int size)
        {
            switch (type)
            {
                case DbType.String:
                    // Up to 768 characters a string stays VARCHAR, which utf8mb4 can still index; longer ones become text.
                    if (size <= 0)
                    {
                        return "VARCHAR(255)";
                    }
                    if (size <= 768)
                    {
                        return "VARCHAR(" + size.ToString(CultureInfo.InvariantCulture) + ")";
                    }
                    return size <= 16383 ? "TEXT" : "LONGTEXT";
                case DbType.Boolean:
                    return "TINYINT(1)";
                case DbType.Int16:
                    return "SMALLINT";
                case DbType.Int32:
                    return "INT";
                case DbType.Int64:
                    return "BIGINT";
                case DbType.DateTime:
                    return "DATETIME";
                default:
                    throw new NotSupportedException("Column type " + type + " is not supported.");
            }
        }

        private static string Literal(object value)
        {
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is string)
            {
                return "'" + ((string)value).Replace("\\", "\\\\").Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
