using System;
using System.IO;
using System.Reflection;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.MigratorApp
{
    /// <summary>
    /// Brings one database up to the last migration of a migrations assembly. The installer starts it
    /// with three arguments: database type (SqlServer, Oracle, MySql), connection string, and the file
    /// name of the migrations assembly, looked up beside this program.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: Dorneno.Kcs.Databases.MigratorApp.exe <SqlServer|Oracle|MySql> <connection string> <migrations assembly>");
                return 2;
            }
            try
            {
                Run(args[0], args[1], args[2], Console.Out);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return 1;
            }
        }

        public static void Run(string databaseType, string connectionString, string migrationsAssembly, TextWriter output)
        {
            Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, migrationsAssembly));
            using (ITransformationProvider provider = MigrationRunner.CreateProvider(databaseType, connectionString))
            {
                new MigrationRunner(provider, assembly, output).MigrateToLastVersion();
            }
        }
    }
}
