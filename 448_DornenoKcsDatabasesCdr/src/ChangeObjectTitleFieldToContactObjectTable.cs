/*
 * Migration that widens ContactObject.ObjectTitle from the 512 characters set by migration
 * 20240223104500 to 2000, and the column stays nullable.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20240702151000L)]
    public class ChangeObjectTitleFieldToContactObjectTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Only the call whose indexer names the active provider takes effect. Oracle gets a
            // hand-written MODIFY to NVARCHAR2(2000) instead of ChangeColumn.
            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("ContactObject", new Column("ObjectTitle", DbType.String, 2000, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("ContactObject", new Column("ObjectTitle", DbType.String, 2000, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE ContactObject MODIFY ObjectTitle NVARCHAR2(2000) null"));
        }
    }
}
