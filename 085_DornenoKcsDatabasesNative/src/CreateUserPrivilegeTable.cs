/*
 * Migration that creates UserPrivilege, which grants or denies a single privilege to a user. A row
 * can be narrowed to an entity and a ValidFrom/ValidTo window. Up creates the table, the primary
 * key and foreign keys to Privilege and Entity in that order; Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version …024 follows Privilege (…021), which this table references.
    /// </summary>
    [Migration(20110101000024)]
    public class CreateUserPrivilegeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("UserPrivilege");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
                // Allow is required. ValidFrom and ValidTo are both nullable, so a grant may be
                // open-ended on either side.
                Database.AddTable("UserPrivilege",
                  new Column("UserPrivilegeId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("PrivilegeId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                  new Column("EntityId", DbType.String, 32, ColumnProperty.Null),
                  new Column("Allow", DbType.Boolean, ColumnProperty.NotNull),
                  new Column("ValidFrom", DbType.DateTime, ColumnProperty.Null),
                  new Column("ValidTo", DbType.DateTime, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddPrimaryKey("PK_UserPrivilege", "UserPrivilege", "UserPrivilegeId");
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddForeignKey("FK_UserPrivilege_PrivilegeId", "UserPrivilege", "PrivilegeId", "Privilege", "PrivilegeId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

            ScriptExecuter.Try(delegate()
            {
                // A null EntityId is not checked against Entity; a non-null one must match an
                // existing row.
                Database.AddForeignKey("FK_UserPrivilege_EntityId", "UserPrivilege", "EntityId", "Entity", "EntityId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });
        }
    }
}
