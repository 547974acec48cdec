/*
 * Adds a nullable CustomerRoleFreeText string column of size 8500 to ContactMoment; Down makes no
 * change, so rolling back leaves the column in place.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20161028125000)]
    public class AddCustomerRoleFreeTextFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "CustomerRoleFreeText", DbType.String, 8500, ColumnProperty.Null));
        }
    }
}
