/*
 * Migration that adds a Boolean IsPrivateSocialMessage column with default "0" to ContactMoment
 * and removes it again in Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20181128075500L)]
    public class AddIsPrivateSocialMessageFieldToContactMomeentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "IsPrivateSocialMessage"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "IsPrivateSocialMessage", DbType.Boolean, "0"));
            // The Database["SqlServer"] indexer limits this update to SQL Server, where it sets
            // the new column to 0 on every existing row. The other providers run no such update.
            ScriptExecuter.Try(() => Database["SqlServer"].ExecuteNonQuery("Update ContactMoment set IsPrivateSocialMessage = 0"));
        }
    }
}
