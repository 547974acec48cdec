/*
 * Adds a nullable OnDateTime column to the SagaData table that SagaDataTable creates. Down is
 * empty.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20200909203000)]
    public class AddOnDateTimeFieldToSagaDataTable : Migration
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
                      // Nullable, so SagaData rows stored before this step stay valid without a
                      // value.
                      Database.AddColumn("SagaData", "OnDateTime", DbType.DateTime, ColumnProperty.Null);
                  });
        }
    }
}
