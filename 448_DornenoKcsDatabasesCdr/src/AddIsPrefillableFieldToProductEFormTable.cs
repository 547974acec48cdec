/*
 * Adds a nullable Boolean IsPrefillable column to ProductEForm and fills it with 0 on existing
 * rows, or drops the column in Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150527182500)]
    public class AddIsPrefillableFieldToProductEFormTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try((() =>
                Database.RemoveColumn("ProductEForm", "IsPrefillable"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try((() =>
                Database.AddColumn("ProductEForm", "IsPrefillable", DbType.Boolean, ColumnProperty.Null))
            );
            // Has to come after AddColumn. The Update has no where clause, so every row present at
            // migration time gets 0 and none is left null.
            ScriptExecuter.Try((() =>
                Database.Update("ProductEForm", new [] { "IsPrefillable" }, new [] { "0" }))
            );
        }
    }
}
