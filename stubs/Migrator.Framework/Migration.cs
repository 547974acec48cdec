// Stand-in for Migrator.Framework (Migrator.NET), which is not served here: a migration is a class with a version attribute whose Up runs on the provider in Database.
using System;

namespace Migrator.Framework
{
    /// <summary>
    /// Marks a migration class with its version; the runner applies migrations in ascending version order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MigrationAttribute : Attribute
    {
        public MigrationAttribute(long version)
        {
            Version = version;
        }

        public long Version { get; private set; }
    }

    /// <summary>
    /// Base class of every migration.
    /// </summary>
    public abstract class Migration
    {
        public ITransformationProvider Database { get; set; }

        public abstract void Up();

        public abstract void Down();
    }
}
