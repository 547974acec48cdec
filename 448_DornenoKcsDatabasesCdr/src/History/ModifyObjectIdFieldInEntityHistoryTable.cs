/*
 * Widens EntityHistory.ObjectId to an 800-character NotNull string through one statement per
 * database provider. Each statement is in its own ScriptExecuter.Try, so a failing step is
 * discarded and the rest still run; Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.History
{
    /// <summary>
    /// Read without the digit separator, the version is 20211115104500.
    /// </summary>
    [Migration(2021111510_4500)]
    public class ModifyObjectIdFieldInEntityHistoryTable : Migration
    {
        public override void Down()
        { 
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database["MySql"].ChangeColumn("EntityHistory", new Column("ObjectId", DbType.String, 800, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(() =>
            {
                Database["SqlServer"].ChangeColumn("EntityHistory", new Column("ObjectId", DbType.String, 800, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(() =>
            {
                // For Oracle the change is raw SQL with NVARCHAR2(800), matching the 800 length
                // given to the other providers.
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE EntityHistory MODIFY ObjectId NVARCHAR2(800)");
            });
        }
    }
}
