/*
 * Adds a Boolean IsNNP column to Employee with default 0, then sets it to 0 on all rows. Each step
 * goes to ScriptExecuter.Try separately, and Down does nothing.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20200916173500)]
    public class AddIsNNPFieldToEmployeeTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.AddColumn("Employee", "IsNNP", DbType.Boolean, "0");
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // An unconditioned update, so rows present before the column existed also
                      // hold 0.
                      Database.Update("Employee", new[] { "IsNNP" }, new[] { "0" });
                  });
        }
    }
}
