/*
 * Adds a Boolean IsDeleted column to Employee with default 0, then writes 0 into it on all rows.
 * Each step is passed to ScriptExecuter.Try on its own, and Down does nothing.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20172308150500)]
    public class AddIsDeletedFieldToEmployeeTable : Migration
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
                      Database.AddColumn("Employee", "IsDeleted", DbType.Boolean, "0");
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // With no condition the update covers every existing row, matching the
                      // default that new rows receive.
                      Database.Update("Employee", new[] { "IsDeleted" }, new[] { "0" });
                  });
        }
    }
}
