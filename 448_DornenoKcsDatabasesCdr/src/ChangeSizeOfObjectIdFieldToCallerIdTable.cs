/*
 * Widens CallerId.ObjectId from 32 to 128 characters and keeps it NOT NULL, but Up targets only
 * the MySql and SqlServer providers. ChangeSizeOfObjectIdFieldToCallerIdTableInOracle widens the
 * column on Oracle.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20130124191500)]
    public class ChangeSizeOfObjectIdFieldToCallerIdTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Down uses no provider indexer, so it narrows ObjectId back to 32 on whichever
            // provider is running.
            ScriptExecuter.Try((() =>
                Database.ChangeColumn("CallerId", new Column("ObjectId", DbType.String, 32, ColumnProperty.NotNull)))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Database["MySql"] applies the change only when MySql is the active provider and does
            // nothing elsewhere, so at most one of these two calls takes effect.
            ScriptExecuter.Try((() =>
                Database["MySql"].ChangeColumn("CallerId", new Column("ObjectId", DbType.String, 128, ColumnProperty.NotNull)))
            );
            ScriptExecuter.Try((() =>
                Database["SqlServer"].ChangeColumn("CallerId", new Column("ObjectId", DbType.String, 128, ColumnProperty.NotNull)))
            );
        }
    }
}
