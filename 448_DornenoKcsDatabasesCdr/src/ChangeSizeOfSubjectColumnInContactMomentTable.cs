/*
 * Widens ContactMoment.Subject to a string of size 8500 on MySQL and SQL Server, and on Down
 * changes it back to a string with no size given, on whatever provider is in use.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20120515154500)]
    public class ChangeSizeOfSubjectColumnInContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.ChangeColumn("ContactMoment", new Column("Subject", DbType.String)));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Each provider indexer makes its call apply only to that database type, so Oracle is
            // handled by a separate migration.
            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("ContactMoment", new Column("Subject", DbType.String, 8500)));
            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("ContactMoment", new Column("Subject", DbType.String, 8500)));
        }
    }
}
