/*
 * Adds a Boolean EnabledNotification column to Employee with default 1, then writes 1 into it on
 * all rows. Each step goes to ScriptExecuter.Try on its own, and Down leaves the schema unchanged.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20210329225500)]
    public class AddEnabledNotificationFieldToEmployeeTable : Migration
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
                      Database.AddColumn("Employee", "EnabledNotification", DbType.Boolean, "1");
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // No condition is given, so every row that existed before the column was
                      // added also ends up holding 1.
                      Database.Update(
                          "Employee",
                          new[] { "EnabledNotification" },
                          new[] { "1" });
                  });
        }
    }
}
