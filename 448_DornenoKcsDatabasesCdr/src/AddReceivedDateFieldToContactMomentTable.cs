/*
 * Migration that adds a nullable DateTime column ReceivedDate to ContactMoment and drops it in
 * Down. Existing rows keep null because no default or update is applied.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20181127113500L)]
    public class AddReceivedDateFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "ReceivedDate"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ReceivedDate", DbType.DateTime, ColumnProperty.Null));
        }
    }
}
