/*
 * Creates the UserInfo table, which stores each user's log-on type, last log-on time, image path
 * and department name under a 32-character UserInfoId. Up creates the table and then adds its
 * primary key, because the key can only be placed on an existing table. Down drops the table. Its
 * version 20110101000017 runs before CreateUsersTable (…018), whose rows carry a UserInfoId.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000017L)]
    public class CreateAdminUsersTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("UserInfo");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                // UserId is 64 characters, matching Users.UserId, but no foreign key links the two
                // tables. ImagePath gets the provider's default string size because no length is
                // given.
                Database.AddTable("UserInfo",
                                   new Column("UserInfoId", DbType.String, 32, ColumnProperty.NotNull),
                                   new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                                   new Column("LogOnType", DbType.Int32, ColumnProperty.NotNull),
                                   new Column("LastLogOnDateTime", DbType.DateTime, ColumnProperty.Null),
                                   new Column("ImagePath", DbType.String, ColumnProperty.Null),
                                   new Column("DepartmentName", DbType.String, 200, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_UserInfo", "UserInfo", new string[] { "UserInfoId" });
            });
        }
    }
}
