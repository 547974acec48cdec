/*
 * Creates the SessionHistory table, keyed by a 32-character SessionHistoryId, and links its
 * SessionId to the Sessions table through the foreign key FK_SH_SessionId. The steps run in order:
 * table, primary key, then foreign key. The foreign key needs Sessions to exist already;
 * CreateSessionsTable has a lower version number, so it runs first. Down removes the whole table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20120202155000 )]
    public class CreateSessionHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable( "SessionHistory" ));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable(
                "SessionHistory",
                new Column( "SessionHistoryId", DbType.String, 32, ColumnProperty.NotNull ),
                new Column( "SessionId", DbType.String, 32, ColumnProperty.NotNull ),
                new Column( "CreatedDate", DbType.DateTime, ColumnProperty.NotNull ),
                new Column( "CreatedBy", DbType.String, 64, ColumnProperty.Null ),
                new Column( "ForwardedTo", DbType.String, 64, ColumnProperty.Null ),
                new Column( "CurrentStatus", DbType.Int16, ColumnProperty.NotNull )
            ));

            ScriptExecuter.Try(() => Database.AddPrimaryKey(
                "PK_SessionHistory",
                "SessionHistory",
                "SessionHistoryId"
            ));

            // NoAction means nothing cascades: the database refuses to delete or change a Sessions
            // row while history rows still refer to it.
            ScriptExecuter.Try(() => Database.AddForeignKey(
                "FK_SH_SessionId",
                "SessionHistory",
                "SessionId",
                "Sessions",
                "SessionId",
                Migrator.Framework.ForeignKeyConstraint.NoAction
            ));
        }
    }
}
