/*
 * Widens Employee.Proxy, which AddProxyFieldToEmployeeTable added with no explicit length, to 2000
 * characters. Each database kind gets its own ScriptExecuter.Try step. Down does nothing.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20210129201500)]
    public class UpdateProxyFieldToEmployeeTable : Migration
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
                      // Selects the MySQL provider by name. The SQL Server step below makes the
                      // same ChangeColumn call.
                      Database["MySql"].ChangeColumn(
                          "Employee",
                          new Column("Proxy", DbType.String, 2000));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      Database["SqlServer"].ChangeColumn(
                          "Employee",
                          new Column("Proxy", DbType.String, 2000));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // Oracle is changed with raw ALTER TABLE SQL, setting Proxy to
                      // NVARCHAR2(2000).
                      Database["Oracle"].ExecuteNonQuery("ALTER TABLE Employee MODIFY Proxy NVARCHAR2(2000)");
                  });
        }
    }
}
