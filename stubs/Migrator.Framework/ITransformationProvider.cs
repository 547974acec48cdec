// Stand-in for Migrator.Framework (Migrator.NET), which is not served here: what migrations call on Database, carried out by MySqlTransformationProvider.
using System;
using System.Collections.Generic;
using System.Data;

namespace Migrator.Framework
{
    public interface ITransformationProvider : IDisposable
    {
        ILogger Logger { get; set; }

        /// <summary>
        /// This provider when its name is <paramref name="provider"/> (SqlServer, Oracle, MySql), else one that does nothing.
        /// </summary>
        ITransformationProvider this[string provider] { get; }

        void AddTable(string name, params Column[] columns);

        void RemoveTable(string name);

        bool TableExists(string table);

        void AddColumn(string table, Column column);

        void AddColumn(string table, string column, DbType type);

        void AddColumn(string table, string column, DbType type, ColumnProperty property);

        void AddColumn(string table, string column, DbType type, int size, ColumnProperty property);

        void AddColumn(string table, string column, DbType type, object defaultValue);

        void AddColumn(string table, string column, DbType type, int size, ColumnProperty property, object defaultValue);

        void ChangeColumn(string table, Column column);

        void RenameColumn(string table, string oldColumnName, string newColumnName);

        void RemoveColumn(string table, string column);

        void AddPrimaryKey(string name, string table, params string[] columns);

        void AddForeignKey(string name, string table, string column, string refTable, string refColumn);

        void AddForeignKey(string name, string table, string column, string refTable, string refColumn, ForeignKeyConstraint constraint);

        void RemoveForeignKey(string table, string name);

        void AddUniqueConstraint(string name, string table, params string[] columns);

        void RemoveConstraint(string table, string name);

        int ExecuteNonQuery(string sql);

        IDataReader Select(string what, string from);

        IDataReader Select(string what, string from, string where);

        int Insert(string table, string[] columns, string[] values);

        int Update(string table, string[] columns, string[] values);

        int Update(string table, string[] columns, string[] values, string where);

        void BeginTransaction();

        void Commit();

        void Rollback();

        /// <summary>Versions recorded as applied, ascending.</summary>
        List<long> GetAppliedMigrations();

        void MigrationApplied(long version);
    }
}
