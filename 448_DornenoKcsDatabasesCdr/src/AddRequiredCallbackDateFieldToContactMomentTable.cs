/*
 * Adds a nullable RequiredCallbackDate DateTime column to ContactMoment on Up and removes it, with
 * its data, on Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150914193300)]
    public class AddRequiredCallbackDateFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "RequiredCallbackDate"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Nullable, so rows that exist before the upgrade simply hold null in the new column.
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "RequiredCallbackDate", DbType.DateTime, ColumnProperty.Null));
        }
    }
}
