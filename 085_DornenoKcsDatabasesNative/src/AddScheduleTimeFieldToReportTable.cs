/*
 * Adds a nullable ReportScheduleTime column to Report, stored as a string of up to 20 characters
 * rather than as a date type. Down drops the column and the values stored in it.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20150713183000 )]
    public class AddScheduleTimeFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.RemoveColumn( "Report", "ReportScheduleTime" ) );
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn( "Report",
                                                          "ReportScheduleTime", DbType.String, 20, ColumnProperty.Null
                              ) );
        }
    }
}
