/*
 * Adds a nullable Proxy text column with no explicit length to Employee.
 * UpdateProxyFieldToEmployeeTable, with a higher version, later widens it to 2000. Down does
 * nothing.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20190722164500)]
    public class AddProxyFieldToEmployeeTable : Migration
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
                      Database.AddColumn("Employee", "Proxy", DbType.String, ColumnProperty.Null);
                  });
        }
    }
}
