/*
 * Drops the Detail column from MessageLog in Up after setting the CdrDBLogger logger, with the
 * removal wrapped in ScriptExecuter.Try.
 */
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20211019191500L)]
    public class RemoveDetailFieldFromMessageLogTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Any data held in Detail is lost with the column.
            ScriptExecuter.Try(() => Database.RemoveColumn("MessageLog", "Detail"));
        }
    }
}
