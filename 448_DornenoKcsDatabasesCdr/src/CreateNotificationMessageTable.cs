using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20111219110400)]
    public class CreateNotificationMessageTable : Migration
    {
        /// <summary>
        /// Change Database to Old Version
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("NotificationMessage"));
        }

        /// <summary>
        /// Change Database to New Version
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("NotificationMessage",
                new Column("NotificationMessageId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("NoteEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("PublishTo", DbType.Int16, ColumnProperty.NotNull),
                new Column("DepartmentId", DbType.String, 32, ColumnProperty.Null)));

            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_NotificationMessage", "NotificationMessage", new string[] { "NotificationMessageId" }));

            // Depends on NoteEntity and its primary key from the earlier version; NoAction blocks
            // deleting a note that still has messages.
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_NMsg_NEId", "NotificationMessage", "NoteEntityId", "NoteEntity", "NoteEntityId", Migrator.Framework.ForeignKeyConstraint.NoAction));
        }
    }
}
