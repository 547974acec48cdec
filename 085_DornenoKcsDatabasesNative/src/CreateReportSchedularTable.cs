/*
 * Migration that creates ReportSchedular, one row per scheduled report delivery. Each row holds a
 * 32-character Id and ReportId, an Int16 SendAs, optional Department, Role and Location filters,
 * and required Receipient, Subject, Message and Enabled values. The primary key on Id follows in a
 * separate step; Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Later migrations resize Subject and Message and add Settings to this table, so this version
    /// must run before them.
    /// </summary>
    [Migration(20190530000032)]
    public class CreateReportSchedularTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
                Database.RemoveTable("ReportSchedular");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(delegate()
            {
                // The string columns other than Id and ReportId have no length here. Subject and
                // Message are redefined afterwards by ChangeSubjectAndReceipientField.
                Database.AddTable("ReportSchedular",
                  new Column("Id", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("ReportId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("SendAs", DbType.Int16, ColumnProperty.NotNull),
                  new Column("Type", DbType.String, ColumnProperty.NotNull),
                  new Column("Department", DbType.String, ColumnProperty.Null),
                  new Column("Role", DbType.String, ColumnProperty.Null),
                  new Column("Location", DbType.String, ColumnProperty.Null),
                  new Column("Receipient", DbType.String, ColumnProperty.NotNull),
                  new Column("Subject", DbType.String, ColumnProperty.NotNull),
                  new Column("Message", DbType.String, ColumnProperty.NotNull),
                  new Column("Enabled", DbType.Boolean, ColumnProperty.NotNull)
                );
            });

            ScriptExecuter.Try(delegate ()
            {
                // The key uses the column named Id, not a table-prefixed name as the privilege
                // tables do.
                Database.AddPrimaryKey("PK_ReportSchedular", "ReportSchedular", "Id");
            });
        }
    }
}
