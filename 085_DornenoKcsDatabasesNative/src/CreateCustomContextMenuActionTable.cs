/*
 * Migration that creates CustomContextMenuAction, with a 32-character id, a required 32-character
 * CustomContextMenuContentId, a nullable Int32 ActionType and a nullable 8500-size ActionValue. It
 * then adds the primary key and a foreign key to CustomContextMenuContent; Down drops the table,
 * and the foreign key with it.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000015)]
    public class CreateCustomContextMenuActionTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // This table references CustomContextMenuContent, so on rollback it is dropped first,
            // being the higher version.
            ScriptExecuter.Try(() => Database.RemoveTable("CustomContextMenuAction"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("CustomContextMenuAction",
                                                       new Column("CustomContextMenuActionId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("CustomContextMenuContentId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("ActionType", DbType.Int32, ColumnProperty.Null),
                                                       new Column("ActionValue", DbType.String, 8500, ColumnProperty.Null)));
             // Must run after AddTable, since the key needs the table.
             ScriptExecuter.Try(
                 () =>
                 Database.AddPrimaryKey("PK_CustomContextMenuAction", "CustomContextMenuAction",
                                        new string[] {"CustomContextMenuActionId"}));
            // CustomContextMenuContent is created by migration 20110101000014, which runs before
            // this one at 20110101000015. NoAction means a content row cannot be deleted while
            // action rows still reference it; nothing cascades.
            ScriptExecuter.Try(
                () =>
                Database.AddForeignKey("FK_CCMA_MenuId", "CustomContextMenuAction",
                                       "CustomContextMenuContentId",
                                       "CustomContextMenuContent",
                                       "CustomContextMenuContentId", Migrator.Framework.ForeignKeyConstraint.NoAction));
        }
    }
}
