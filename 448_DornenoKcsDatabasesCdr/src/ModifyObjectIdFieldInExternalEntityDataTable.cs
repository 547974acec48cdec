/*
 * Widens ExternalEntityData.ObjectId from its original 128 characters to 800, with one step per
 * database provider. MySql and SqlServer use the framework's ChangeColumn, while Oracle gets a raw
 * ALTER TABLE MODIFY statement. In Migrator.NET the Database["name"] indexer makes a step do
 * nothing unless that provider is the connected one.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using System.Data;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20230526151500)]
    public class ModifyObjectIdFieldInExternalEntityDataTable : Migration
    {
        /// <summary>
        /// Down returns at once, so rollback keeps the 800-character column.
        /// </summary>
        public override void Down()
        {
            return;
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                Database["MySql"].ChangeColumn("ExternalEntityData",
                                  new Column("ObjectId", DbType.String, 800));
            });

            ScriptExecuter.Try(delegate
            {
                Database["SqlServer"].ChangeColumn("ExternalEntityData",
                                  new Column("ObjectId", DbType.String, 800));
            });

            ScriptExecuter.Try(delegate
            {
                // NVARCHAR2(800) gives Oracle the same 800-character size used for the other two
                // providers.
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE ExternalEntityData MODIFY ObjectId NVARCHAR2(800)");
            });
        }
    }
}
