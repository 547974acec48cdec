/*
 * Creates ExternalPropertyData, which holds named values that each belong to an ExternalEntityData
 * row, and drops it on rollback. Up makes three separate Try calls in order: the table, its
 * primary key, then a foreign key on ExternalEntityId. The table must exist before either
 * constraint is added.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using System.Data;
    using Dorneno.Kcs.Databases.Logger;

    /// <summary>
    /// Version 20130131122500 sorts after ExternalEntityData's 20130131122000, so the referenced
    /// table already exists when the foreign key is added.
    /// </summary>
    [Migration(20130131122500)]
    public class CreateExternalPropertyDataTable : Migration
    {
        /// <summary>
        /// Rollback runs in reverse version order, so this table is dropped before
        /// ExternalEntityData and its foreign key does not block dropping the parent.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("ExternalPropertyData");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                // PropertyValue is the only nullable column, so a property may have no value but
                // always needs a name and an owning entity id.
                Database.AddTable("ExternalPropertyData",
                                  new Column("ExternalPropertyId", DbType.String, 32, ColumnProperty.NotNull),
                                  new Column("ExternalEntityId", DbType.String, 32, ColumnProperty.NotNull),
                                  new Column("PropertyName", DbType.String, ColumnProperty.NotNull),
                                  new Column("PropertyValue", DbType.String, ColumnProperty.Null));
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_ExternalPropertyId", "ExternalPropertyData", new[] { "ExternalPropertyId" }); });
            // NoAction makes the database reject deleting an ExternalEntityData row that still has
            // properties. The column is String 32 to match the referenced key.
            ScriptExecuter.Try(delegate { Database.AddForeignKey("FK_ExPtData_ExternalEntityId", "ExternalPropertyData", "ExternalEntityId", "ExternalEntityData", "ExternalEntityId", Migrator.Framework.ForeignKeyConstraint.NoAction); });
        }
    }
}
