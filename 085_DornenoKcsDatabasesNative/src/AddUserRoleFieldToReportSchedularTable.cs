/*
 * Adds a nullable UserRole string column to ReportSchedular, with no length given, so the
 * provider's default string size applies. Down drops the column.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20220514183000 )]
    public class AddUserRoleFieldToReportSchedularTable : Migration
    {
        public override void Down()
        {
            this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => this.Database.RemoveColumn( "ReportSchedular", "UserRole" ) );
        }

        public override void Up()
        {
            this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => this.Database.AddColumn( "ReportSchedular",
                                                               "UserRole", DbType.String, ColumnProperty.Null ) );
        }
    }
}
