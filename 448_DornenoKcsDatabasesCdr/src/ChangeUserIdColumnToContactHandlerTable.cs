/*
 * Makes ContactHandler.UserId nullable on MySQL and SQL Server while keeping it a 64-character
 * string; Down makes it NOT NULL again.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20120320104500)]
	public class ChangeUserIdColumnToContactHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Unlike Up, this change is not limited to a provider.
            ScriptExecuter.Try(() => Database.ChangeColumn("ContactHandler", new Column("UserId", DbType.String, 64, ColumnProperty.NotNull)));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Oracle gets the same change from its own migration through a raw ALTER statement.
            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("ContactHandler", new Column("UserId", DbType.String, 64, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("ContactHandler", new Column("UserId", DbType.String, 64, ColumnProperty.Null)));
        }
    }
}
