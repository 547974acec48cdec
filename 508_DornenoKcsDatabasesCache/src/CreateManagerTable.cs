/*
 * Creates the Manager table with a required ManagerId and a nullable Name, then makes ManagerId
 * its primary key. Down drops the table. AddManagerIdFieldToEmployeeTable, with a higher version,
 * points Employee.ManagerId at this key.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20180719230000)]
    public class CreateManagerTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.RemoveTable("Manager");
                  });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      Database.AddTable(
                          "Manager",
                          new Column("ManagerId", DbType.String, ColumnProperty.NotNull),
                          new Column("Name", DbType.String, ColumnProperty.Null));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // The primary key gives ManagerId the uniqueness that a foreign key target
                      // needs, so the Employee link depends on this step succeeding.
                      Database.AddPrimaryKey("PK_Manager", "Manager", "ManagerId");
                  });
        }

        #endregion
    }
}
