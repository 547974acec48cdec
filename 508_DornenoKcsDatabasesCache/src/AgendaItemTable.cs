/*
 * Creates and drops the AgendaItem table of the cache database. Up first builds the table with a
 * required AgendaItemId and nullable detail columns, then adds the primary key on AgendaItemId in
 * a second script. Down removes the whole table. Both methods set the shared cache logger before
 * running any script.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140626114601)]
    public class AgendaItemTable : Migration
    {
        #region IMigration implementation

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("AgendaItem"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger; 
     
            ScriptExecuter.Try(new Logger.ExecuteScript(delegate 
            {
                // AvailabilityCollectionId links an item to its collection only by value. No
                // foreign key is declared, so this table can be created before
                // AvailabilityCollection, whose migration version is higher.
                this.Database.AddTable(
                    "AgendaItem",
                    new Column("AgendaItemId", DbType.String, property: ColumnProperty.NotNull),
                    new Column("AvailabilityCollectionId", DbType.String, property: ColumnProperty.Null),
                    new Column("StartDate", DbType.DateTime, property: ColumnProperty.Null),
                    new Column("EndDate", DbType.DateTime, property: ColumnProperty.Null),
                    new Column("Subject", DbType.String, property: ColumnProperty.Null),
                    new Column("Body", DbType.String, property: ColumnProperty.Null),
                    new Column("Location", DbType.String, property: ColumnProperty.Null),
                    new Column("IsProcessed", DbType.Boolean, property: ColumnProperty.Null),
                    new Column("RequiredAttendee", DbType.String, property: ColumnProperty.Null),
                    new Column("OptionalAttendees", DbType.String, property: ColumnProperty.Null)
                    );
            }));

            // The key is added only after the table exists, and it relies on AgendaItemId being
            // NotNull.
            ScriptExecuter.Try(new Logger.ExecuteScript(delegate
            {
                this.Database.AddPrimaryKey("PK_AgendaItem", "AgendaItem", new[] { "AgendaItemId" });
            }));
        }

        #endregion
    }
}
