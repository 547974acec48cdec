/*
 * Two Migrator.NET migrations shape the Entity table. The first creates the table with string ids,
 * an index on Fqdn and a primary key on EntityId, and its Down drops the table. The second has a
 * higher version number, so it runs later and drops the NamespaceId column. Each database call is
 * passed to ScriptExecuter.Try after the logger is set.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000002)]
    public class CreateEntityTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("Entity"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("Entity",
                                                       new Column("EntityId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("NamespaceId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("Fqdn", DbType.String, ColumnProperty.NotNull),
                                                       new Column("IsPrimaryEntity", DbType.Boolean, ColumnProperty.NotNull),
                                                       new Column("ParentEntityFqdn", DbType.String, ColumnProperty.Null)));

            // This runs as raw SQL after AddTable because the index needs the Fqdn column to
            // exist. The index is not declared unique, so many rows may share one Fqdn.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_Entity_Fqdn On Entity(Fqdn)"));

            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Entity", "Entity", new string[] { "EntityId" }));
            
        }
    }


    /// <summary>
    /// for removing the namespace id column from the entity table.
    /// </summary>
    [Migration(20151230175500)]
    public class RemoveNamespaceIdFieldEntityTable : Migration
    {

        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // This step depends on CreateEntityTable having run first. Its version,
            // 20151230175500, is above 20110101000002, so Migrator applies it later.
            ScriptExecuter.Try(() => this.Database.RemoveColumn("Entity", "NamespaceId"));
        }
    }
}
