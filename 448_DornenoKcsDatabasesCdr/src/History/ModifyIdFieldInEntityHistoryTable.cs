/*
 * Sets the EntityHistory Id column to a 64-character NotNull string, issuing a separate statement
 * for each database provider; Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.History
{
    [Migration(20180917174500)]
    public class ModifyIdFieldInEntityHistoryTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Each provider's change sits in its own Try, so an exception from the MySql step is
            // discarded and the SqlServer and Oracle steps still run.
            ScriptExecuter.Try(() =>
            {
                Database["MySql"].ChangeColumn("EntityHistory", new Column("Id", DbType.String, 64, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(() =>
            {
                Database["SqlServer"].ChangeColumn("EntityHistory", new Column("Id", DbType.String, 64, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(() =>
            {
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE EntityHistory MODIFY Id NVARCHAR2(64)");
            });
        }
    }
}
