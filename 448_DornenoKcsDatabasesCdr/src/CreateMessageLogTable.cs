using Migrator.Framework;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Creates the MessageLog table, where the components' LogMessageHandlers keep the audited
    /// messages; ChangeSizeOfContentColumnInMessageLogTable and RemoveDetailFieldFromMessageLogTable
    /// alter it later.
    /// </summary>
    [Migration(20110101000070)]
    public class CreateMessageLogTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("MessageLog"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("MessageLog",
                new Column("MessageLogId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Name", DbType.String, 255, ColumnProperty.Null),
                new Column("UserId", DbType.String, 64, ColumnProperty.Null),
                new Column("OnDateTime", DbType.DateTime, ColumnProperty.Null),
                new Column("Domain", DbType.String, 255, ColumnProperty.Null),
                new Column("MessageType", DbType.Int32, ColumnProperty.Null),
                new Column("Content", DbType.String, 255, ColumnProperty.Null),
                new Column("Detail", DbType.String, 8500, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_MessageLog", "MessageLog", new string[] { "MessageLogId" }));
        }
    }
}
