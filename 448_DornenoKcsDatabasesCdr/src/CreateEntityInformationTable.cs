/*
 * Creates the EntityInformation table, keyed by a 32-character Id, with a required ObjectId of up
 * to 64 characters and required ContentType and ObjectSource strings at the provider's default
 * length. Down drops the table. In both directions the logger is set first. The primary key is
 * added in its own Try call after the table is created.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using System.Data;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20121102123000)]
    public class CreateEntityInformationTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("EntityInformation");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                Database.AddTable("EntityInformation",
                    new Column("Id", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("ObjectId", DbType.String, 64, ColumnProperty.NotNull),
                    new Column("ContentType", DbType.String, ColumnProperty.NotNull),
                    new Column("ObjectSource", DbType.String, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_EntityInformation", "EntityInformation", new[] { "Id" }); });
        }
    }
}
