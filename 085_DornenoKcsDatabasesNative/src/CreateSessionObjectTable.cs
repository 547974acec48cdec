/*
 * Creates the SessionObject table, keyed by a 32-character SessionObjectId. It holds a nullable
 * SessionId, parent and underlying object ids of up to 128 characters, source and content type
 * strings of default size, an 8500-character data column, a screen name and an Int16 Sequence. A
 * primary key and a foreign key to Sessions are added after the table. Down drops the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20120202155500 )]
    public class CreateSessionObjectTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable( "SessionObject" ));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable(
                "SessionObject",
                new Column( "SessionObjectId", DbType.String, 32, ColumnProperty.NotNull ),
                new Column( "SessionId", DbType.String, 32, ColumnProperty.Null),
                new Column( "ParentSessionObjectId", DbType.String, 128, ColumnProperty.Null),
                new Column( "UnderlyingObjectId", DbType.String, 128, ColumnProperty.Null ),
                new Column( "UnderlyingObjectSource", DbType.String, ColumnProperty.Null),
                new Column( "UnderlyingObjectContentType", DbType.String, ColumnProperty.Null),
                new Column( "UnderlyingObjectData", DbType.String, 8500, ColumnProperty.Null),
                new Column( "ScreenFqdn", DbType.String, ColumnProperty.Null ),
                new Column( "Sequence", DbType.Int16, ColumnProperty.Null )
            ));

            ScriptExecuter.Try(() => Database.AddPrimaryKey(
                "PK_SessionObject",
                "SessionObject",
                "SessionObjectId"
            ));

            // SessionId is nullable, so rows with no session pass this key. Any non-null value
            // must match an existing Sessions row, and NoAction blocks deleting that row.
            ScriptExecuter.Try(() => Database.AddForeignKey(
                "FK_SO_SessionId",
                "SessionObject",
                "SessionId",
                "Sessions",
                "SessionId",
                Migrator.Framework.ForeignKeyConstraint.NoAction
            ));
        }
    }
}
