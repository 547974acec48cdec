/*
 * Adds a nullable CustomerRole string column of size 800 to ContactMoment on Up and drops it on
 * Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150117151500)]
    public class AddCustomerRoleFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "CustomerRole"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Size 800 caps stored values; a migration with a higher version adds a separate
            // CustomerRoleFreeText column of size 8500.
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "CustomerRole", DbType.String, 800, ColumnProperty.Null));
        }
    }
}
