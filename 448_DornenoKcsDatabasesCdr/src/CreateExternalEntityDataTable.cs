/*
 * Creates ExternalEntityData, keyed by a 32-character ExternalEntityId, with required ObjectId,
 * ObjectSource and ObjectContentType columns, and Down drops it. ExternalPropertyData points at
 * this key with a foreign key, and a later migration widens ObjectId.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using System.Data;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20130131122000)]
    public class CreateExternalEntityDataTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("ExternalEntityData");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                Database.AddTable("ExternalEntityData",
                                  new Column("ExternalEntityId", DbType.String, 32, ColumnProperty.NotNull),
                                  new Column("ObjectId", DbType.String, 128, ColumnProperty.NotNull),
                                  new Column("ObjectSource", DbType.String, ColumnProperty.NotNull),
                                  new Column("ObjectContentType", DbType.String, ColumnProperty.NotNull));
            });

            // The constraint is named after the key column, PK_ExternalEntityId, not after the
            // table, so any code that refers to it by name must use this name.
            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_ExternalEntityId", "ExternalEntityData", new[] { "ExternalEntityId" }); });
        }
    }
}
