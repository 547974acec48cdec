/*
 * Adds a Boolean NeverDelete column with default "0" to ContactMoment and, on SQL Server, sets it
 * to 0 on every existing row; Down drops the column.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180416075500)]
    public class AddNeverDeleteFieldToContactMomeentTable : Migration
	{
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "NeverDelete"));
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "NeverDelete", DbType.Boolean, "0"));
            // The provider indexer restricts this update to SQL Server; on other providers the
            // existing rows get only what the column default gives them.
            ScriptExecuter.Try(() => Database["SqlServer"].ExecuteNonQuery("Update ContactMoment set NeverDelete = 0"));
        }
    }
}
