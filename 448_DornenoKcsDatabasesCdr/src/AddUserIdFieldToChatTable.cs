/*
 * Adds a nullable UserId string column of size 64 to the Chat table and drops it on Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

 

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180131172000)]
    public class AddUserIdFieldToChatTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("Chat", "UserId"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // RestructureFieldsToChatTable, with a higher version, removes this column again in
            // its Up.
            ScriptExecuter.Try(() => Database.AddColumn("Chat", "UserId", DbType.String, 64, ColumnProperty.Null));
        }
    }
}
