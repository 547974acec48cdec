/*
 * Adds a nullable Int16 DisplayOrder column to Report, and Down drops it again, so the two methods
 * undo each other. Each one sets the native logger on the database before it runs its change
 * through ScriptExecuter.Try.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20110830125200 )]
    public class AddDisplayOrderFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("Report", "DisplayOrder"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("Report",
                "DisplayOrder", DbType.Int16, ColumnProperty.Null
            ));
        }
    }
}
