/*
 * Creates the Report_CaseEntity table on upgrade and drops it on rollback. Up runs its steps in
 * order, each passed to ScriptExecuter.Try separately: first the table with six columns, then a
 * primary key on Id, then indexes on CaseEntityId and CreatedById as raw SQL. The report logger is
 * assigned at the start of each direction before any schema call.
 */
using Dorneno.Kcs.Databases.Logger;
using System;
using System.Data;
namespace Dorneno.Kcs.Databases.Report
{
    [Migrator.Framework.Migration(20150327190000)]
    public class CreateCaseTable : Migrator.Framework.Migration
    {
        public override void Down()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                // Dropping the table also removes the primary key and the two indexes that Up
                // built on it.
                Database.RemoveTable("Report_CaseEntity");
            });
        }

        public override void Up()
        {
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            ScriptExecuter.Try(delegate ()
            {
                Database.AddTable(
                    "Report_CaseEntity",
                    new Migrator.Framework.Column("Id", DbType.String, Migrator.Framework.ColumnProperty.NotNull),
                    new Migrator.Framework.Column("CaseEntityId", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("Detail", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("ObjectSource", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("CreatedById", DbType.String, Migrator.Framework.ColumnProperty.Null),
                    new Migrator.Framework.Column("CreatedDate", DbType.DateTime, Migrator.Framework.ColumnProperty.Null)
                    );
            });

            ScriptExecuter.Try(delegate ()
            {
                // The table must exist first, so this step comes after AddTable and before the
                // indexes.
                Database.AddPrimaryKey("PK_Report_CaseEntity", "Report_CaseEntity", "Id");
            });

            //Index On Report_CaseEntity.CaseEntityId
            ScriptExecuter.Try(delegate ()
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Case_CaseEntityId On Report_CaseEntity(CaseEntityId)");
            });

            //Index On Report_CaseEntity.CreatedById
            ScriptExecuter.Try(delegate ()
            {
                Database.ExecuteNonQuery("Create Index IDX_Rpt_Case_CreatedById On Report_CaseEntity(CreatedById)");
            });

        }
    }
}
