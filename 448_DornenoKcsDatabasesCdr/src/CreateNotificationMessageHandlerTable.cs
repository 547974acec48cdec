using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20120523140001)]
    public class CreateNotificationMessageHandlerTable : Migration
    {
        /// <summary>
        /// Change Database to Old Version
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("NotificationMessageHandler"));
        }

        /// <summary>
        /// Change Database to New Version
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // HandlerId and HandlerType are nullable, so a row may exist without a handler.
            ScriptExecuter.Try(() => Database.AddTable("NotificationMessageHandler",
                new Column("NotificationMessageHandlerId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("NotificationMessageId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("HandlerId", DbType.String, 64, ColumnProperty.Null),
                new Column("HandlerType", DbType.Int16, ColumnProperty.Null)));

            // NotificationMessageId links to a message, but no foreign key is declared here, so
            // orphaned handler rows are not prevented.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_NotificationMessageHandler", "NotificationMessageHandler", new string[] { "NotificationMessageHandlerId" }));
        }
    }
}
