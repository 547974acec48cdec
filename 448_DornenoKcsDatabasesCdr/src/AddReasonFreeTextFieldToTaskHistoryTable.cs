/*
 * Adds a nullable string column ReasonFreeText of length 8500 to TaskHistory, beside the shorter
 * Reason column. Down is empty, so the column stays after a rollback.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150715124000)]
    public class AddReasonFreeTextFieldToTaskHistoryTable : Migration
    {
        public override void Down() { }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHistory", "ReasonFreeText", DbType.String, 8500, ColumnProperty.Null))
            );
        }
    }
}
