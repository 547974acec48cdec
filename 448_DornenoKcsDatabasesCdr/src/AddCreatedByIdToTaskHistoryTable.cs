/*
 * Adds a nullable 64-character string column CreatedById to TaskHistory in Up and removes it in
 * Down, passing each schema call to ScriptExecuter.Try after installing the CDR logger.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110505183000)]
    public class AddCreatedByIdToTaskHistoryTable : Migration
    {
        public override void Down()
        {
            // Assigned before the schema call so the RemoveColumn below runs with this logger in
            // place.
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveColumn("TaskHistory", "CreatedById"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHistory", "CreatedById", DbType.String, 64, ColumnProperty.Null))
            );
        }
    }
}
