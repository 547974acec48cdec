/*
 * Adds a nullable LocalGroup string column to ReportSchedular. No length is given, so its size is
 * the provider's default for a string column. Down removes the column again.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20220513183000 )]
    public class AddLocalGroupFieldToReportSchedularTable : Migration
    {
        public override void Down()
        {
            this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => this.Database.RemoveColumn( "ReportSchedular", "LocalGroup" ) );
        }

        public override void Up()
        {
            this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => this.Database.AddColumn( "ReportSchedular",
                                                               "LocalGroup", DbType.String, ColumnProperty.Null ) );
        }
    }
}
