using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20111219111000)]
    public class CreateNotificationMessageViewerTable : Migration
    {
        /// <summary>
        /// Change Database to Old Version
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Must run before NotificationMessage is dropped, because this table's foreign key
            // references it.
            ScriptExecuter.Try(() => Database.RemoveTable("NotificationMessageViewer"));
        }

        /// <summary>
        /// Change Database to New Version
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("NotificationMessageViewer",
                new Column("NotificationMessageViewerId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("NotificationMessageId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("UserId", DbType.String, 64, ColumnProperty.NotNull)));

            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_NotificationMessageViewer", "NotificationMessageViewer", new string[] { "NotificationMessageViewerId" }));

            // Requires NotificationMessage's primary key; with NoAction, viewers must be deleted
            // before their message.
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_NMsgV_NMsgId", "NotificationMessageViewer", "NotificationMessageId", "NotificationMessage", "NotificationMessageId", Migrator.Framework.ForeignKeyConstraint.NoAction));
        }
    }
}
