/*
 * Creates the LogOnHistory table, with one row per log-on holding a 32-character id, the
 * 64-character UserId, free-form LogOnInfo and the log-on and log-off times. Up creates the table
 * and then its primary key, and Down drops the table.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000020L)]
    public class CreateLogOnHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("LogOnHistory");
            });
        }


        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                // LogOnDateTime is required but LogOffDateTime is nullable, so a row can be stored
                // without any log-off time.
                Database.AddTable("LogOnHistory",
                                   new Column("LogOnHistoryId", DbType.String, 32, ColumnProperty.NotNull),
                                   new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                                   new Column("LogOnInfo", DbType.String, ColumnProperty.Null),
                                   new Column("LogOnDateTime", DbType.DateTime, ColumnProperty.NotNull),
                                   new Column("LogOffDateTime", DbType.DateTime, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_LogOnHistory", "LogOnHistory", new string[] { "LogOnHistoryId" });
            });
        }
    }
}
