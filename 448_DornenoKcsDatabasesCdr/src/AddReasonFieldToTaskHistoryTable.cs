/*
 * Adds a nullable string column Reason to TaskHistory in Up and drops it in Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110504124500)]
    public class AddReasonFieldToTaskHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveColumn("TaskHistory", "Reason"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // No length is given, so the column gets the provider's default string size, unlike
            // the sized columns in the other TaskHistory migrations.
            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHistory", "Reason", DbType.String, ColumnProperty.Null))
            );
        }
    }
}
