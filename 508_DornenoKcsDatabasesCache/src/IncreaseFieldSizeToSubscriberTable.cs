/*
 * Widens Subscriber.Subscribers from the 255 characters set by SubscriberTable to 800. Each
 * database kind gets its own step, passed to ScriptExecuter.Try separately. Down does nothing.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20170612162000)]
    public class IncreaseFieldSizeToSubscriberTable : Migration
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
                      // The indexer selects the MySQL provider by name. SQL Server below uses the
                      // same ChangeColumn call.
                      Database["MySql"].ChangeColumn(
                          "Subscriber",
                          new Column("Subscribers", DbType.String, 800));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      Database["SqlServer"].ChangeColumn(
                          "Subscriber",
                          new Column("Subscribers", DbType.String, 800));
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      // For Oracle the change is written as raw ALTER TABLE SQL, making the column
                      // NVARCHAR2(800).
                      Database["Oracle"].ExecuteNonQuery("ALTER TABLE Subscriber MODIFY Subscribers NVARCHAR2(800)");
                  });
        }
    }
}
