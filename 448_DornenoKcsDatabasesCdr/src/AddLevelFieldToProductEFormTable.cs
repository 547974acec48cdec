/*
 * Adds a nullable Int16 column EFormLevel to ProductEForm and sets it to 1 on existing rows, or
 * drops it in Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Its version is lower than AddIsPrefillableFieldToProductEFormTable's, so this column is
    /// added first.
    /// </summary>
    [Migration(20150527181500)]
    public class AddLevelFieldToProductEFormTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try((() =>
                Database.RemoveColumn("ProductEForm", "EFormLevel"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try((() =>
                Database.AddColumn("ProductEForm", "EFormLevel", DbType.Int16, ColumnProperty.Null))
            );
            // Runs after AddColumn with no where clause, so every existing row gets level 1.
            ScriptExecuter.Try((() =>
                Database.Update("ProductEForm", new [] { "EFormLevel" }, new [] { "1" }))
            );
        }
    }
}
