/*
 * Adds a nullable RoleId column of length 64 to the MainEntityLog table. Down is empty.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20211019174500)]
    public class AddRoleIdFieldToMainEntityLogTable : Migration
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
                      // Length 64 is the same as the RoleId key column of the Role table, so any
                      // role key fits here.
                      Database.AddColumn("MainEntityLog", "RoleId", DbType.String, 64, ColumnProperty.Null);
                  });
        }
    }
}
