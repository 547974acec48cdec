/*
 * Migration that creates CustomContextMenuContent, with a 32-character id, a nullable StringId, a
 * required 32-character EntityId, a required Int32 ViewType and a required ActForSelected Boolean.
 * It then makes the id the primary key; Down drops the table.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000014)]
    public class CreateCustomContextMenuContentTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // CustomContextMenuAction has a foreign key into this table, so this drop only
            // succeeds after that migration's Down has removed it.
            ScriptExecuter.Try(() => Database.RemoveTable("CustomContextMenuContent"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("CustomContextMenuContent",
                                                       new Column("CustomContextMenuContentId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("StringId", DbType.String, ColumnProperty.Null),
                                                       new Column("EntityId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("ViewType", DbType.Int32, ColumnProperty.NotNull),
                                                       new Column("ActForSelected", DbType.Boolean, ColumnProperty.NotNull)));
            // This key is the target of CustomContextMenuAction's foreign key, so it must exist
            // before that later migration runs.
            ScriptExecuter.Try(
                () =>
                Database.AddPrimaryKey("PK_CustomContextMenuContent", "CustomContextMenuContent",
                                       new string[] { "CustomContextMenuContentId" }));
        }
    }
}
