/*
 * Builds SessionObject again after DeleteSessionObjectTable dropped it. The new table has only an
 * id, a nullable SessionId and one 8500-character SessionData column, with PK_SessionObject on the
 * id. No foreign key to Sessions is created, so SessionId values are not checked against that
 * table.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20141127132500 )]
    public class RecreateSessionObjectTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try( () => Database.AddTable(
                "SessionObject",
                new Column( "SessionObjectId", System.Data.DbType.String, 32, ColumnProperty.NotNull ),
                new Column( "SessionId", System.Data.DbType.String, 32, ColumnProperty.Null ),
                new Column( "SessionData", System.Data.DbType.String, 8500, ColumnProperty.Null )
            ) );

            ScriptExecuter.Try( () => Database.AddPrimaryKey(
                "PK_SessionObject",
                "SessionObject",
                "SessionObjectId"
            ) );
        }
    }
}
