/*
 * Migration that creates UserGroupPrivilegeSet, assigning a privilege set to a user group. The
 * group id is a 64-character string and the set id is 32 characters. Up adds the primary key and a
 * NoAction foreign key to PrivilegeSet in separate steps; Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version …027 is the last of the 2011 privilege migrations, after PrivilegeSet (…022) which
    /// it references.
    /// </summary>
    [Migration(20110101000027)]
    public class CreateUserGroupPrivilegeSetTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("UserGroupPrivilegeSet");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
                // UserGroupId has no foreign key, so its values are not checked against any table
                // here.
                Database.AddTable("UserGroupPrivilegeSet",
                  new Column("UserGroupPrivilegeSetId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("UserGroupId", DbType.String, 64, ColumnProperty.NotNull),
                  new Column("PrivilegeSetId", DbType.String, 32, ColumnProperty.NotNull)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddPrimaryKey("PK_UserGroupPrivilegeSet", "UserGroupPrivilegeSet", "UserGroupPrivilegeSetId");
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddForeignKey("FK_UGPS_PrivilegeSetId", "UserGroupPrivilegeSet", "PrivilegeSetId", "PrivilegeSet", "PrivilegeSetId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });
        }
    }
}
