using System;
using System.IO;
using Migrator.Framework;
using Xunit;

namespace Kcs.Databases.Tests
{
    /// <summary>
    /// The runner over this assembly's own migrations (below), which log their versions in RunLog.
    /// </summary>
    public class MigrationRunnerTests
    {
        [Fact]
        public void AppliesInVersionOrderAndRunsOnlyThisProvidersCalls()
        {
            using (var database = NewDatabase())
            {
                var applied = Migrate(database);

                Assert.Equal(new long[] { 10, 20, 25, 30 }, applied);
                Assert.Equal(new[] { "10", "20", "25", "30" }, database.Column("SELECT Version FROM RunLog ORDER BY Id"));
                Assert.Equal(new[] { "10", "20", "25", "30" }, database.Column("SELECT Version FROM SchemaInfo ORDER BY Version"));
            }
        }

        [Fact]
        public void SkipsVersionsAlreadyApplied()
        {
            using (var database = NewDatabase())
            {
                database.Execute("CREATE TABLE SchemaInfo (Version BIGINT NOT NULL PRIMARY KEY)");
                database.Execute("INSERT INTO SchemaInfo VALUES (20)");

                Assert.Equal(new long[] { 10, 25, 30 }, Migrate(database));
                Assert.Empty(Migrate(database));
                Assert.Equal(new[] { "10", "25", "30" }, database.Column("SELECT Version FROM RunLog ORDER BY Id"));
            }
        }

        [Fact]
        public void FailingMigrationIsRolledBackUnrecordedAndStopsTheRun()
        {
            using (var database = NewDatabase())
            {
                FailingMigration.Fail = true;
                try
                {
                    Assert.Throws<InvalidOperationException>(() => Migrate(database));
                }
                finally
                {
                    FailingMigration.Fail = false;
                }
                Assert.Equal(new[] { "10", "20" }, database.Column("SELECT Version FROM RunLog ORDER BY Id"));
                Assert.Equal(new[] { "10", "20" }, database.Column("SELECT Version FROM SchemaInfo ORDER BY Version"));

                Assert.Equal(new long[] { 25, 30 }, Migrate(database));
            }
        }

        private static TestDatabase NewDatabase()
        {
            var database = new TestDatabase();
            database.Execute("CREATE TABLE RunLog (Id INT AUTO_INCREMENT PRIMARY KEY, Version VARCHAR(10))");
            return database;
        }

        private static long[] Migrate(TestDatabase database)
        {
            using (var provider = MigrationRunner.CreateProvider("MySql", database.ConnectionString))
            {
                return new MigrationRunner(provider, typeof(MigrationRunnerTests).Assembly, TextWriter.Null).MigrateToLastVersion().ToArray();
            }
        }
    }

    [Migration(30)]
    public class LastMigration : Migration
    {
        public override void Up()
        {
            Database.Insert("RunLog", new[] { "Version" }, new[] { "30" });
        }

        public override void Down()
        {
        }
    }

    [Migration(10)]
    public class FirstMigration : Migration
    {
        public override void Up()
        {
            Database["MySql"].Insert("RunLog", new[] { "Version" }, new[] { "10" });
            Database["Oracle"].Insert("RunLog", new[] { "Version" }, new[] { "oracle" });
            Database["SqlServer"].ExecuteNonQuery("not even sql");
        }

        public override void Down()
        {
        }
    }

    [Migration(25)]
    public class FailingMigration : Migration
    {
        public static bool Fail;

        public override void Up()
        {
            Database.Insert("RunLog", new[] { "Version" }, new[] { "25" });
            if (Fail)
            {
                throw new InvalidOperationException("planned failure");
            }
        }

        public override void Down()
        {
        }
    }

    [Migration(20)]
    public class SecondMigration : Migration
    {
        public override void Up()
        {
            Database.Insert("RunLog", new[] { "Version" }, new[] { "20" });
        }

        public override void Down()
        {
        }
    }
}
