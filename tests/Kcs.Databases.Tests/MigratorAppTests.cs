using System.IO;
using Dorneno.Kcs.Databases.MigratorApp;
using Xunit;

namespace Kcs.Databases.Tests
{
    public class MigratorAppTests
    {
        /// <summary>
        /// The installer's call: the program brings an empty database to the assembly's schema, and a second run changes nothing.
        /// </summary>
        [Theory]
        [InlineData("Dorneno.Kcs.Databases.Native.dll", "Entity")]
        [InlineData("Dorneno.Kcs.Databases.Cdr.dll", "ContactMoment")]
        [InlineData("Dorneno.Kcs.Databases.Cache.dll", "Employee")]
        [InlineData("Dorneno.Kcs.Databases.Report.dll", "Report_ContactHistory")]
        public void CreatesTheSchemaOnceFromAnEmptyDatabase(string migrationsAssembly, string table)
        {
            using (var database = new TestDatabase())
            {
                Program.Run("MySql", database.ConnectionString, migrationsAssembly, TextWriter.Null);

                string schemaQuery = "SELECT CONCAT(TABLE_NAME, '.', COLUMN_NAME, ' ', COLUMN_TYPE, ' ', IS_NULLABLE) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE()"
                    + " ORDER BY TABLE_NAME, ORDINAL_POSITION";
                var schema = database.Column(schemaQuery);
                var versions = database.Column("SELECT Version FROM SchemaInfo ORDER BY Version");
                Assert.Contains(database.Column("SHOW TABLES"), t => t == table);
                Assert.NotEmpty(versions);

                var output = new StringWriter();
                Program.Run("MySql", database.ConnectionString, migrationsAssembly, output);

                Assert.Equal(schema, database.Column(schemaQuery));
                Assert.Equal(versions, database.Column("SELECT Version FROM SchemaInfo ORDER BY Version"));
                Assert.DoesNotContain("Applying", output.ToString());
            }
        }

        /// <summary>
        /// With the full log on, a traced statement holding braces (a JSON default, say) is written as it is.
        /// </summary>
        [Fact]
        public void TheDatabaseLoggerWritesAStatementWithBraces()
        {
            string sFull = Path.GetTempFileName(), sFailed = Path.GetTempFileName();
            var logger = new Dorneno.Kcs.Databases.Logger.DatabaseLogger(new Dorneno.Kcs.Databases.Logger.LogWriter(sFailed), new Dorneno.Kcs.Databases.Logger.LogWriter(sFull), true);
            logger.Trace("{0}", "UPDATE Setting SET Value = '{\"a\":1}'");
            Assert.Contains("UPDATE Setting SET Value = '{\"a\":1}'", File.ReadAllText(sFull));
        }
    }
}
