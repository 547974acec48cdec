/*
 * Migration that adds a nullable Settings string column of length 8500 to ReportSchedular. Down is
 * empty, so the column stays after a rollback.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// The leading zero does not change the decimal value 20200220180800.
    /// </summary>
    [Migration(020200220180800)]
    public class AddSettingsFieldToReportSchedular : Migration
    {
        public override void Down()
        {
            
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("ReportSchedular", "Settings", DbType.String, 8500, ColumnProperty.Null);
            });
        }
    }
}
