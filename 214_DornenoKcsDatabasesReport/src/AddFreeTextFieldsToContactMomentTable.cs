/*
 * Adds QuestionFreeText and AnswerFreeText to Report_ContactHistory, both nullable text of length
 * 8500, the same length as the table's Question and Answer columns.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20200202124500)]
    public class AddFreeTextFieldsToContactMomentTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Report_ContactHistory", "QuestionFreeText", DbType.String, 8500, Migrator.Framework.ColumnProperty.Null);
            });

            // This is passed to Try separately from the first column, so each AddColumn is its own
            // step.
            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Report_ContactHistory", "AnswerFreeText", DbType.String, 8500, Migrator.Framework.ColumnProperty.Null);
            });
        }
    }
}
