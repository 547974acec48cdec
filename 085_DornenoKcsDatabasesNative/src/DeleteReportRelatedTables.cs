/*
 * Migration 20121231161500 drops six report tables and checks each with TableExists, so a missing
 * table is skipped. An exception thrown inside the try is logged and not rethrown. Down only sets
 * the logger.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// for removing all the tables related to reports from the database,
    /// as these will be renewed.
    /// </summary>
    [Migration(20121231161500)]
    public class DeleteReportRelatedTables : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
        }

        public override void Up()
        {
            try
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                // Keep the dependent tables first: ReportReportQueryRelationship and
                // ReportQueryArgument are dropped before ReportQuery, and ReportHqlQueryArgument
                // before ReportHqlQuery. If tables are added later, follow the same order, because
                // a table that another table still refers to cannot be dropped first.
                if (Database.TableExists("ReportReportQueryRelationship"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ReportReportQueryRelationship"));
                }

                if (Database.TableExists("ReportQueryArgument"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ReportQueryArgument"));
                }

                if (Database.TableExists("ReportQuery"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ReportQuery"));
                }
                if (Database.TableExists("ReportMessageQuery"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ReportMessageQuery"));
                }
                if (Database.TableExists("ReportHqlQueryArgument"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ReportHqlQueryArgument"));
                }
                if (Database.TableExists("ReportHqlQuery"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ReportHqlQuery"));
                }
            }
            catch (Exception ex)
            {
                // The logger was set at the start of the try, so it is available here unless that
                // assignment itself failed.
                Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
