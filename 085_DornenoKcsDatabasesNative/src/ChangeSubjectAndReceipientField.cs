/*
 * Migration that widens ReportSchedular.Subject to 500 characters and Message to 2000, and makes
 * both nullable. Each change is written once per provider, MySql, SqlServer and Oracle, and each
 * is passed to ScriptExecuter.Try as its own delegate. Down is empty, so a rollback keeps the new
 * definitions.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Read as 20190625180800, so it runs after CreateReportSchedularTable (20190530000032) has
    /// created the columns it changes.
    /// </summary>
    [Migration(020190625180800)]
    public class ChangeSubjectAndReceipientField : Migration
    {
        public override void Down()
        {
            
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                
                // The provider-name indexer limits each statement to one database dialect, so the
                // same change has to be repeated per provider.
                Database["MySql"].ChangeColumn("ReportSchedular", new Column("Subject", DbType.String, 500, ColumnProperty.Null));
            });
            ScriptExecuter.Try(delegate ()
            {
                Database["SqlServer"].ChangeColumn("ReportSchedular", new Column("Subject", DbType.String, 500, ColumnProperty.Null));
            });
            ScriptExecuter.Try(delegate ()
            {
                // Oracle is changed with raw ALTER TABLE … MODIFY SQL instead of ChangeColumn. The
                // NVARCHAR2 length here must be kept in step with the 500 used for the other
                // providers.
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE ReportSchedular MODIFY Subject NVARCHAR2(500) null");
            });

            ScriptExecuter.Try(delegate ()
            {
                // Message goes from the NotNull, unsized column created earlier to a nullable
                // column of 2000 characters, matched by the Oracle NVARCHAR2(2000) below.
                Database["MySql"].ChangeColumn("ReportSchedular", new Column("Message", DbType.String, 2000, ColumnProperty.Null));
            });
            ScriptExecuter.Try(delegate ()
            {
                Database["SqlServer"].ChangeColumn("ReportSchedular", new Column("Message", DbType.String, 2000, ColumnProperty.Null));
            });
            ScriptExecuter.Try(delegate ()
            {
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE ReportSchedular MODIFY Message NVARCHAR2(2000) null");
            });
        }
    }
}
