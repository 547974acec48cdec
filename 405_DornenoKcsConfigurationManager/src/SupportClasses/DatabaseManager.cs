using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Plain ADO.NET access to one database for the schema, masking, id and AD conversion tools:
    /// runs statements and checks or creates keys, indexes, foreign keys and column masks.
    /// </summary>
    internal class DatabaseManager
    {
        private readonly string _connectionString;

        internal DatabaseManager(string connectionString, DatabaseType databaseType)
        {
            _connectionString = connectionString;
            DatabaseType = databaseType;
        }

        internal DatabaseType DatabaseType { get; private set; }

        /// <summary>
        /// The user the connection string logs on with.
        /// </summary>
        internal string dbUser { get; private set; }

        /// <summary>
        /// The database (schema) the connection opens.
        /// </summary>
        internal string schemaName { get; private set; }

        /// <summary>
        /// Opens the database once; false when it cannot be reached.
        /// </summary>
        internal bool InitializeDatabase()
        {
            try
            {
                using (var connection = OpenConnection())
                {
                    schemaName = connection.Database;
                    var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
                    foreach (var key in new[] { "User ID", "uid", "user", "username", "user id" })
                    {
                        object value;
                        if (builder.TryGetValue(key, out value))
                        {
                            dbUser = Convert.ToString(value);
                            break;
                        }
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a statement; the number of rows it touched, or -1 when it failed.
        /// </summary>
        internal int ExecuteQuery(string query)
        {
            try
            {
                using (var connection = OpenConnection())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = query;
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Runs a count query; the count, or -1 when it failed.
        /// </summary>
        internal int ExecuteSelectQuery(string query)
        {
            try
            {
                return Convert.ToInt32(Scalar(query));
            }
            catch (Exception)
            {
                return -1;
            }
        }

        internal bool IsPrimaryKey(string table, string field)
        {
            switch (DatabaseType)
            {
                case DatabaseType.Oracle:
                    return Exists("SELECT COUNT(*) FROM USER_CONSTRAINTS c JOIN USER_CONS_COLUMNS cc ON c.CONSTRAINT_NAME = cc.CONSTRAINT_NAME WHERE c.CONSTRAINT_TYPE = 'P' AND UPPER(cc.TABLE_NAME) = UPPER(:t) AND UPPER(cc.COLUMN_NAME) = UPPER(:f)", table, field);
                case DatabaseType.MySql:
                    return Exists("SELECT COUNT(*) FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA = DATABASE() AND CONSTRAINT_NAME = 'PRIMARY' AND UPPER(TABLE_NAME) = UPPER(@t) AND UPPER(COLUMN_NAME) = UPPER(@f)", table, field);
                default:
                    return Exists("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON tc.CONSTRAINT_NAME = k.CONSTRAINT_NAME AND tc.TABLE_NAME = k.TABLE_NAME WHERE tc.CONSTRAINT_TYPE = 'PRIMARY KEY' AND UPPER(k.TABLE_NAME) = UPPER(@t) AND UPPER(k.COLUMN_NAME) = UPPER(@f)", table, field);
            }
        }

        internal bool IsIndexKey(string table, string field)
        {
            switch (DatabaseType)
            {
                case DatabaseType.Oracle:
                    return Exists("SELECT COUNT(*) FROM USER_IND_COLUMNS WHERE UPPER(TABLE_NAME) = UPPER(:t) AND UPPER(COLUMN_NAME) = UPPER(:f)", table, field);
                case DatabaseType.MySql:
                    return Exists("SELECT COUNT(*) FROM INFORMATION_SCHEMA.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND UPPER(TABLE_NAME) = UPPER(@t) AND UPPER(COLUMN_NAME) = UPPER(@f)", table, field);
                default:
                    return Exists("SELECT COUNT(*) FROM sys.indexes i JOIN sys.index_columns ic ON i.object_id = ic.object_id AND i.index_id = ic.index_id JOIN sys.columns c ON ic.object_id = c.object_id AND ic.column_id = c.column_id WHERE i.object_id = OBJECT_ID(@t) AND UPPER(c.name) = UPPER(@f)", table, field);
            }
        }

        internal bool CreatePrimaryKey(string table, string field)
        {
            return ExecuteQuery(string.Format("ALTER TABLE {0} ADD CONSTRAINT PK_{0} PRIMARY KEY ({1})", table, field)) != -1;
        }

        internal bool CreateIndexKey(string table, string field)
        {
            return ExecuteQuery(string.Format("CREATE INDEX IX_{0}_{1} ON {0} ({1})", table, field)) != -1;
        }

        internal bool RemoveForeignKey(string table, string constraint)
        {
            string statement = DatabaseType == DatabaseType.MySql ? "ALTER TABLE {0} DROP FOREIGN KEY {1}" : "ALTER TABLE {0} DROP CONSTRAINT {1}";
            return ExecuteQuery(string.Format(statement, table, constraint)) != -1;
        }

        internal bool CreateForeignKey(string table, string field, string foreignTable, string foreignField, string constraint)
        {
            return ExecuteQuery(string.Format("ALTER TABLE {0} ADD CONSTRAINT {4} FOREIGN KEY ({1}) REFERENCES {2} ({3})", table, field, foreignTable, foreignField, constraint)) != -1;
        }

        /// <summary>
        /// Whether the column carries a dynamic data mask (SQL Server only).
        /// </summary>
        internal bool IsMasked(string table, string column)
        {
            return DatabaseType == DatabaseType.SqlServer
                && Exists("SELECT COUNT(*) FROM sys.masked_columns WHERE is_masked = 1 AND object_id = OBJECT_ID(@t) AND UPPER(name) = UPPER(@f)", table, column);
        }

        internal bool AddMaskToColumn(string table, string column)
        {
            return ExecuteQuery(string.Format("ALTER TABLE {0} ALTER COLUMN {1} ADD MASKED WITH (FUNCTION = 'default()')", table, column)) != -1;
        }

        /// <summary>
        /// Dynamic data masking needs SQL Server 2016 (version 13) or later.
        /// </summary>
        internal bool IsLicenseEnabledForMasking()
        {
            try
            {
                return DatabaseType == DatabaseType.SqlServer
                    && Convert.ToInt32(Scalar("SELECT CAST(SERVERPROPERTY('ProductMajorVersion') AS INT)")) >= 13;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the user may add masks (ALTER ANY MASK on the database).
        /// </summary>
        internal bool CheckPrivilegeForMasking()
        {
            try
            {
                return DatabaseType == DatabaseType.SqlServer
                    && Convert.ToInt32(Scalar("SELECT HAS_PERMS_BY_NAME(NULL, 'DATABASE', 'ALTER ANY MASK')")) == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The rows of a query.
        /// </summary>
        internal DataTable GetDataTable(string query)
        {
            using (var connection = OpenConnection())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = query;
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        /// <summary>
        /// Inserts the row into the table, its columns by name, its values as parameters.
        /// </summary>
        internal int InsertRow(string table, DataRow row)
        {
            using (var connection = OpenConnection())
            using (var command = connection.CreateCommand())
            {
                string prefix = DatabaseType == DatabaseType.Oracle ? ":" : "@";
                var columns = row.Table.Columns.Cast<DataColumn>().ToList();
                command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                    string.Join(", ", columns.Select(c => c.ColumnName)),
                    string.Join(", ", columns.Select(c => prefix + "p" + c.Ordinal)));
                foreach (var column in columns)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "p" + column.Ordinal;
                    parameter.Value = row[column];
                    command.Parameters.Add(parameter);
                }
                return command.ExecuteNonQuery();
            }
        }

        private bool Exists(string query, string table, string field)
        {
            try
            {
                return Convert.ToInt32(Scalar(query, table, field)) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private object Scalar(string query, params string[] values)
        {
            using (var connection = OpenConnection())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = query;
                for (int i = 0; i < values.Length; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = i == 0 ? "t" : "f";
                    parameter.Value = values[i];
                    command.Parameters.Add(parameter);
                }
                return command.ExecuteScalar();
            }
        }

        private DbConnection OpenConnection()
        {
            string typeName = DatabaseType == DatabaseType.MySql ? "MySql.Data.MySqlClient.MySqlConnection, MySql.Data"
                : DatabaseType == DatabaseType.Oracle ? "Oracle.ManagedDataAccess.Client.OracleConnection, Oracle.ManagedDataAccess"
                : "System.Data.SqlClient.SqlConnection, System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            var connection = (DbConnection)Activator.CreateInstance(Type.GetType(typeName, true));
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }
    }
}
