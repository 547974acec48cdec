/*
 * Migration that creates UserGroupPrivilege, which grants or denies a single privilege to a user
 * group. A row can be narrowed to an entity and a ValidFrom/ValidTo window. Up creates the table,
 * the primary key and foreign keys to Privilege and Entity in that order; Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version …026 runs after Privilege (…021), which the foreign key below needs.
    /// </summary>
    [Migration(20110101000026)]
    public class CreateUserGroupPrivilegeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("UserGroupPrivilege");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
                // This has the same shape as UserPrivilege except that UserGroupId replaces
                // UserId; both ids are 64 characters wide, unlike the 32-character privilege ids.
                Database.AddTable("UserGroupPrivilege",
                  new Column("UserGroupPrivilegeId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("PrivilegeId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("UserGroupId", DbType.String, 64, ColumnProperty.NotNull),
                  new Column("EntityId", DbType.String, 32, ColumnProperty.Null),
                  new Column("Allow", DbType.Boolean, ColumnProperty.NotNull),
                  new Column("ValidFrom", DbType.DateTime, ColumnProperty.Null),
                  new Column("ValidTo", DbType.DateTime, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddPrimaryKey("PK_UserGroupPrivilege", "UserGroupPrivilege", "UserGroupPrivilegeId");
            });

            ScriptExecuter.Try(delegate()
            {
                // NoAction keeps Privilege rows from being deleted while group grants reference
                // them.
                Database.AddForeignKey("FK_UGP_PrivilegeId", "UserGroupPrivilege", "PrivilegeId", "Privilege", "PrivilegeId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

            ScriptExecuter.Try(delegate()
            {
                // The Entity table must already exist. A null EntityId skips this check.
                Database.AddForeignKey("FK_UGP_EntityId", "UserGroupPrivilege", "EntityId", "Entity", "EntityId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });

        }
    }
}
