/*
 * Creates the SagaData table with a required Id, an Int16 Revision and an 8500-character Data
 * column, then makes Id the primary key. Down drops the table. AddOnDateTimeFieldToSagaDataTable
 * later adds OnDateTime.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140708203000)]
    public class SagaDataTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(delegate { Database.RemoveTable("SagaData"); });
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    // Revision is Int16, so it cannot exceed 32767. Id gives no explicit length.
                    Database.AddTable(
                        "SagaData",
                        new Column("Id", DbType.String, ColumnProperty.NotNull),
                        new Column("Revision", DbType.Int16, ColumnProperty.Null),
                        new Column("Data", DbType.String, 8500, ColumnProperty.Null));
                });

            // Must follow AddTable, because the key is built on the NOT NULL Id column.
            ScriptExecuter.Try(
                delegate { Database.AddPrimaryKey("PK_SagaData", "SagaData", "Id"); });
        }
        #endregion
    }
}
