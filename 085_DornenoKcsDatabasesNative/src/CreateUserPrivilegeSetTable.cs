/*
 * Migration that creates UserPrivilegeSet, assigning a privilege set to a user. The user id is a
 * 64-character string and the set id is 32 characters. Up adds the primary key and a NoAction
 * foreign key to PrivilegeSet in separate steps; Down drops the table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version …025 comes after PrivilegeSet (…022), which the foreign key needs.
    /// </summary>
    [Migration(20110101000025)]
    public class CreateUserPrivilegeSetTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("UserPrivilegeSet");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
                // UserId has no foreign key here, so any 64-character value is accepted.
                Database.AddTable("UserPrivilegeSet",
                  new Column("UserPrivilegeSetId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                  new Column("PrivilegeSetId", DbType.String, 32, ColumnProperty.NotNull)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddPrimaryKey("PK_UserPrivilegeSet", "UserPrivilegeSet", "UserPrivilegeSetId");
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddForeignKey("FK_UPS_PrivilegeSetId", "UserPrivilegeSet", "PrivilegeSetId", "PrivilegeSet", "PrivilegeSetId", Migrator.Framework.ForeignKeyConstraint.NoAction);
            });
        }
    }
}
