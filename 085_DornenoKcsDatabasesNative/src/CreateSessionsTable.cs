/*
 * Creates the Sessions table. SessionId is a 32-character key, start and end times are both
 * required, CurrentStatus is a required Int16, and description, customer name and a 64-character
 * current user id are optional. SessionHistory and SessionObject point their SessionId foreign
 * keys at this table, so it has to be created before them. Down drops the table.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;


namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20120202145000 )]
    public class CreateSessionsTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable( "Sessions" ));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable(
                "Sessions",
                new Column( "SessionId", System.Data.DbType.String, 32, ColumnProperty.NotNull ),
                new Column( "Description", System.Data.DbType.String, ColumnProperty.Null ),
                new Column( "SessionStartDateTime", System.Data.DbType.DateTime, ColumnProperty.NotNull ),
                new Column( "SessionEndDateTime", System.Data.DbType.DateTime, ColumnProperty.NotNull ),
                new Column( "CustomerName", System.Data.DbType.String, ColumnProperty.Null ),
                new Column( "CurrentStatus", System.Data.DbType.Int16, ColumnProperty.NotNull ),
                new Column( "CurrentUserId", System.Data.DbType.String, 64, ColumnProperty.Null )
            ));

            // This primary key is what FK_SH_SessionId and FK_SO_SessionId refer to.
            ScriptExecuter.Try(() => Database.AddPrimaryKey(
                "PK_Sessions",
                "Sessions",
                "SessionId"
            ));
        }
    }
}
