/*
 * Widens the Message column of ReportSchedular to 8500 characters. The first migration changes the
 * column in place, scoped to MySQL and SQL Server through the provider indexer, and its Down sets
 * the length back to 2000 on whichever database runs it. The second migration carries the next
 * version number and handles Oracle by copying through a new column: add Message1, copy every row,
 * drop Message, then rename Message1 to Message.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20200525154500)]
    public class ChangeMessageColumnInReportSchedular : Migration
    {
        public override void Down()
        {
            this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => this.Database.ChangeColumn("ReportSchedular",
                           new Column("Message", DbType.String, 2000, ColumnProperty.Null)));
        }

        public override void Up()
        {
            this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // On any other provider these indexed calls do nothing, which leaves Oracle to the
            // next migration.
            ScriptExecuter.Try(() => this.Database["MySql"].ChangeColumn("ReportSchedular",
                           new Column("Message", DbType.String, 8500, ColumnProperty.Null)));
            ScriptExecuter.Try(() => this.Database["SqlServer"].ChangeColumn("ReportSchedular",
                           new Column("Message", DbType.String, 8500, ColumnProperty.Null)));
        }
    }

    [Migration(20200525154501)]
    public class ChangeMessageColumnInReportSchedularInOracle : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            try
            {
                this.Database["Oracle"].AddColumn("ReportSchedular", "Message1", DbType.String, 8500,
                    ColumnProperty.Null);

                // The copy has to run before the old column is dropped, or its values are lost.
                this.Database["Oracle"].ExecuteNonQuery("Update ReportSchedular set Message1 = Message");

                this.Database["Oracle"].RemoveColumn("ReportSchedular", "Message");

                this.Database["Oracle"].RenameColumn("ReportSchedular", "Message1", "Message");

                this.Database.Commit();
            }
            catch (Exception ex)
            {
                // The logger is set only on this failure path, just before the exception is
                // recorded.
                this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
                this.Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
