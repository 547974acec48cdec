// Stand-in for the Migrator.NET runner, which is not served here: applies an assembly's migrations in version order and records each applied version in the SchemaInfo table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Migrator.Framework
{
    public class MigrationRunner
    {
        private readonly ITransformationProvider provider;
        private readonly Assembly assembly;
        private readonly TextWriter output;

        public MigrationRunner(ITransformationProvider provider, Assembly assembly, TextWriter output)
        {
            this.provider = provider;
            this.assembly = assembly;
            this.output = output;
        }

        /// <summary>
        /// The provider for a database type as the installer names it (SqlServer, Oracle, MySql); only MySql is carried out here.
        /// </summary>
        public static ITransformationProvider CreateProvider(string databaseType, string connectionString)
        {
            if (string.Equals(databaseType, MySqlTransformationProvider.ProviderName, StringComparison.OrdinalIgnoreCase))
            {
                return new MySqlTransformationProvider(connectionString);
            }
            throw new NotSupportedException("Database type '" + databaseType + "' is not supported; use MySql.");
        }

        /// <summary>
        /// Applies every migration of the assembly that is not recorded yet, lowest version first, each in its own transaction.
        /// A failing migration is rolled back, left unrecorded, and stops the run. Returns the versions applied.
        /// </summary>
        public List<long> MigrateToLastVersion()
        {
            var applied = new HashSet<long>(provider.GetAppliedMigrations());
            var done = new List<long>();
            var migrations = assembly.GetTypes()
                .Where(t => typeof(Migration).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new { Type = t, Attribute = (MigrationAttribute)Attribute.GetCustomAttribute(t, typeof(MigrationAttribute)) })
                .Where(m => m.Attribute != null)
                .OrderBy(m => m.Attribute.Version);
            foreach (var m in migrations)
            {
                long version = m.Attribute.Version;
                if (applied.Contains(version))
                {
                    continue;
                }
                output.WriteLine("Applying {0} {1}", version, m.Type.Name);
                var migration = (Migration)Activator.CreateInstance(m.Type);
                migration.Database = provider;
                provider.BeginTransaction();
                try
                {
                    migration.Up();
                    provider.MigrationApplied(version);
                    provider.Commit();
                }
                catch (Exception ex)
                {
                    provider.Rollback();
                    throw new InvalidOperationException("Migration " + version + " (" + m.Type.FullName + ") failed: " + ex.Message, ex);
                }
                applied.Add(version);
                done.Add(version);
            }
            output.WriteLine("{0} migration(s) applied, {1} already applied.", done.Count, applied.Count - done.Count);
            return done;
        }
    }
}
