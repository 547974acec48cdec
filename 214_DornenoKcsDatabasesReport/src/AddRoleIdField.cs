/*
 * Adds a RoleId string column of length 64 to Report_ContactHistory on upgrade, after setting the
 * report logger, as one ScriptExecuter.Try step.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20220511124700)]
    public class AddRoleIdField : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // The 64 caps RoleId at 64 characters instead of the default string length, and
                // NULL is allowed.
                Database.AddColumn("Report_ContactHistory", "RoleId", DbType.String, 64, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
