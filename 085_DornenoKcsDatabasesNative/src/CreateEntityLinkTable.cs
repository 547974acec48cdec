/*
 * Migration 20111109134500 creates the EntityLink table, whose rows join two EntityLinkDetail rows
 * through SourceId and TargetId. It then adds a primary key and one foreign key for each end. Down
 * drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20111109134500)]
    public  class CreateEntityLinkTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("EntityLink"));

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            // SourceId and TargetId are 32 characters, the same length as the EntityLinkDetailId
            // column they point to.
            ScriptExecuter.Try(() => Database.AddTable("EntityLink",
                                                       new Column("EntityLinkId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("SourceId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("TargetId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("CreatedById", DbType.String, 64, ColumnProperty.Null),
                                                       new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null)));
          
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_EntityLink", "EntityLink", new string[] { "EntityLinkId" }));

            // Both foreign keys need EntityLinkDetail to exist already. Its migration number,
            // 20111108133500, is lower than this one, so it runs first. NoAction means a detail
            // row that is still referenced here cannot be deleted.
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_EL_SourceId", "EntityLink", "SourceId", "EntityLinkDetail", "EntityLinkDetailId", Migrator.Framework.ForeignKeyConstraint.NoAction));

            ScriptExecuter.Try(() => Database.AddForeignKey("FK_EL_TargetId", "EntityLink", "TargetId", "EntityLinkDetail", "EntityLinkDetailId", Migrator.Framework.ForeignKeyConstraint.NoAction));

        }
    }
}
