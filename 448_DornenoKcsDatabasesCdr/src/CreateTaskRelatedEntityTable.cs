/*
 * Creates the TaskRelatedEntity table and adds its primary key; Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Its version comes right after CreateTaskHistoryTable's, so this table is created second.
    /// </summary>
    [Migration(20110101000016)]
    public class CreateTaskRelatedEntityTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("TaskRelatedEntity"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // All four columns are NOT NULL. The three id columns are 32-character strings and
            // EntityType is Int16, so every row must name a callback note, an entity and the
            // entity's type.
            ScriptExecuter.Try((() =>
                Database.AddTable("TaskRelatedEntity",
                new Column("TaskRelatedEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("CallbackNoteId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("EntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("EntityType", DbType.Int16, ColumnProperty.NotNull)))
            );
            ScriptExecuter.Try((() =>
                Database.AddPrimaryKey("PK_TaskRelatedEntity", "TaskRelatedEntity", "TaskRelatedEntityId"))
            );
        }
    }
}
