/*
 * Creates the Subscriber table with a required Id and a Subscribers text column, then makes Id the
 * primary key. Down drops the table. IncreaseFieldSizeToSubscriberTable later widens Subscribers
 * to 800.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140708203002)]
    public class SubscriberTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(delegate { Database.RemoveTable("Subscriber"); });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    // Subscribers starts at 255 characters and may be null. Id gives no explicit
                    // length.
                    Database.AddTable(
                        "Subscriber",
                        new Column("Id", DbType.String, ColumnProperty.NotNull),
                        new Column("Subscribers", DbType.String, 255, ColumnProperty.Null));
                });

            // Runs after the table exists, because the key needs the Id column.
            ScriptExecuter.Try(
                delegate { Database.AddPrimaryKey("PK_Subscriber", "Subscriber", "Id"); });
        }
        #endregion
    }
}
