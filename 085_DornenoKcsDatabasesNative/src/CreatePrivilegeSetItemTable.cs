/*
 * Migration that creates PrivilegeSetItem, which links a privilege to a privilege set. A row can
 * also carry an optional entity, an Allow flag and an optional validity window. Up builds the
 * table, then adds the primary key and then three foreign keys, each as a separate Try step. Down
 * drops the whole table, and with it any columns later migrations added.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version …023 follows CreatePrivilegeTable (…021) and CreatePrivilegeSetTable (…022), so both
    /// referenced tables exist before the keys are added.
    /// </summary>
    [Migration(20110101000023)]
    public class CreatePrivilegeSetItemTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("PrivilegeSetItem");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
                // Ids are 32-character strings. EntityId, ValidFrom and ValidTo are nullable, so
                // an item can apply without an entity and without a time limit.
                Database.AddTable("PrivilegeSetItem",
                  new Column("PrivilegeSetItemId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("PrivilegeId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("PrivilegeSetId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("EntityId", DbType.String, 32, ColumnProperty.Null),
                  new Column("Allow", DbType.Boolean, ColumnProperty.NotNull),
                  new Column("ValidFrom", DbType.DateTime, ColumnProperty.Null),
                  new Column("ValidTo", DbType.DateTime, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                // The key is added after the table step because it needs the column to exist.
                Database.AddPrimaryKey("PK_PrivilegeSetItem", "PrivilegeSetItem", "PrivilegeSetItemId");
            });

            ScriptExecuter.Try(delegate()
            {
                // NoAction means deleting a Privilege row that items still reference is refused,
                // not cascaded.
                Database.AddForeignKey("FK_PSI_PrivilegeId", "PrivilegeSetItem", "PrivilegeId", "Privilege", "PrivilegeId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddForeignKey("FK_PSI_PrivilegeSetId", "PrivilegeSetItem", "PrivilegeSetId", "PrivilegeSet", "PrivilegeSetId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

            ScriptExecuter.Try(delegate()
            {
                // The Entity table must already exist for this key; rows with a null EntityId are
                // not checked against it.
                Database.AddForeignKey("FK_PSI_EntityId", "PrivilegeSetItem", "EntityId", "Entity", "EntityId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

        }
    }
}
