/*
 * Adds a nullable ManagerId column to Employee and links it by foreign key to Manager.ManagerId.
 * Its version number is higher than CreateManagerTable's, so the Manager table exists when the key
 * is created. Down does nothing.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20180720150500)]
    public class AddManagerIdFieldToEmployeeTable : Migration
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
                      Database.AddColumn("Employee", "ManagerId", DbType.String, ColumnProperty.Null);
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // The column must exist before this key can reference it. NoAction sets no
                      // cascade to Employee when a referenced Manager row changes. A null
                      // ManagerId references no manager.
                      Database.AddForeignKey(
                        "FK_Employee_Manager",
                        "Employee",
                        "ManagerId",
                        "Manager",
                        "ManagerId",
                        Migrator.Framework.ForeignKeyConstraint.NoAction);
                  });
        }
    }
}
