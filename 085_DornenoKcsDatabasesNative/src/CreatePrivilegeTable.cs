/*
 * Migration that creates the Privilege table. It holds a 32-character id, Int16 PrivilegeType and
 * Operation codes, optional name and description keys, and an optional EntityId. Up adds the
 * primary key and a foreign key to Entity in later Try steps; Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Lowest version of the privilege migrations, so Privilege exists before the set, user and
    /// group tables reference it.
    /// </summary>
    [Migration(20110101000021)]
    public class CreatePrivilegeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("Privilege");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(delegate()
            {
                // PrivilegeType and Operation are required Int16 values. NameKey and
                // DescriptionKey are unsized nullable strings.
                Database.AddTable("Privilege",
                  new Column("PrivilegeId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("PrivilegeType", DbType.Int16, ColumnProperty.NotNull),
                  new Column("NameKey", DbType.String, ColumnProperty.Null),
                  new Column("DescriptionKey", DbType.String, ColumnProperty.Null),
                  new Column("Operation", DbType.Int16, ColumnProperty.NotNull),
                  new Column("EntityId", DbType.String, 32, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddPrimaryKey("PK_Privilege", "Privilege", "PrivilegeId");
            });

            ScriptExecuter.Try(delegate()
            {
                // Uses NoAction, so deleting an Entity still referenced here is refused. Rows with
                // a null EntityId are not checked.
                Database.AddForeignKey("FK_Privilege_EntityId", "Privilege", "EntityId", "Entity", "EntityId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

        }
    }
}
