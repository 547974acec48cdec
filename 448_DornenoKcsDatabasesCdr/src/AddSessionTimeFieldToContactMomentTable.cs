/*
 * Migration that adds a nullable SessionTime column to ContactMoment and removes it in Down. The
 * column is stored as a string with no length given, not as a numeric or time type.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20190409114500L)]
    public class AddSessionTimeFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "SessionTime"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "SessionTime", DbType.String, ColumnProperty.Null));
        }
    }
}
