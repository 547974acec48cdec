using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Adds a nullable 64-character string column DepartmentId to TaskHandler in Up and removes it
    /// in Down, passing each schema call to ScriptExecuter.Try after installing the CDR logger.
    /// </summary>
    [Migration(20230808104500)]
    public class AddDepartmentIdToTaskHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveColumn("TaskHandler", "DepartmentId"))
            );
        }

        public override void Up()
        {
            // Assigned first so the AddColumn call below runs with this logger in place.
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try((() =>
                Database.AddColumn("TaskHandler", "DepartmentId", DbType.String, 64, ColumnProperty.Null))
            );
        }
    }
}
