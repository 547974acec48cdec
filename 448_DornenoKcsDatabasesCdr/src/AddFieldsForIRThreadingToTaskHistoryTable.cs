/*
 * Adds a nullable Int16 column ReplyBy to TaskHistory. Down is empty, so rolling back below this
 * version leaves ReplyBy on the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20210317143000)]
    public class AddFieldsForIRThreadingToTaskHistoryTable : Migration
    {
        public override void Down() { }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHistory", "ReplyBy", DbType.Int16, ColumnProperty.Null))
            );
        }
    }
}
