// Stand-in for Migrator.Framework (Migrator.NET), which is not served here: the column description that AddTable, AddColumn and ChangeColumn turn into DDL.
using System;
using System.Data;

namespace Migrator.Framework
{
    public enum ColumnProperty
    {
        None = 0,
        Null = 1,
        NotNull = 2
    }

    public enum ForeignKeyConstraint
    {
        NoAction
    }

    public class Column
    {
        public Column(string name, DbType type)
            : this(name, type, 0, ColumnProperty.None)
        {
        }

        public Column(string name, DbType type, ColumnProperty property)
            : this(name, type, 0, property)
        {
        }

        public Column(string name, DbType type, int size)
            : this(name, type, size, ColumnProperty.None)
        {
        }

        public Column(string name, DbType type, object defaultValue)
            : this(name, type, 0, ColumnProperty.None)
        {
            DefaultValue = defaultValue;
        }

        public Column(string name, DbType type, int size, ColumnProperty property)
        {
            Name = name;
            Type = type;
            Size = size;
            ColumnProperty = property;
        }

        public string Name { get; set; }

        public DbType Type { get; set; }

        /// <summary>0 means the provider's default size.</summary>
        public int Size { get; set; }

        public ColumnProperty ColumnProperty { get; set; }

        public object DefaultValue { get; set; }
    }
}
