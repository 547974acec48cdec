/*
 * Creates the Favourite table, where each row records an entity's id, 16-bit numeric type, source
 * and title, plus CreatedBy and CreatedOn, and drops it on rollback. The logger is set before the
 * table step, and the primary key is added afterwards in a separate Try call.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Dorneno.Kcs.Databases.Logger;
    using Migrator.Framework;
    using System.Data;

    [Migration(20210706153500)]
    public class CreateFavouriteTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("Favourite");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                // Every column is NotNull, so an insert must supply all seven values. EntityTitle
                // is capped at 2000 characters, and EntityType takes Int16 values only.
                Database.AddTable("Favourite",
                    new Column("FavouriteId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("EntityId", DbType.String, ColumnProperty.NotNull),
                    new Column("EntityType", DbType.Int16, ColumnProperty.NotNull),
                    new Column("EntitySource", DbType.String, ColumnProperty.NotNull),
                    new Column("EntityTitle", DbType.String, 2000, ColumnProperty.NotNull),
                    new Column("CreatedBy", DbType.String, ColumnProperty.NotNull),
                    new Column("CreatedOn", DbType.DateTime, ColumnProperty.NotNull)
                    );
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_Favourite", "Favourite", new[] { "FavouriteId" }); });
        }
    }
}
