/*
 * Migration that adds a nullable string column Postbus to the Address table by passing a Column
 * object instead of separate arguments. Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20220422190400L)]
    public class AddPostbusToAddressTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("Address", new Column("Postbus", System.Data.DbType.String, ColumnProperty.Null)));
        }
    }
}
