/*
 * Migration that adds a nullable AllowedData string column of length 2000 to UserGroupPrivilege in
 * Up and removes it in Down. Each direction first sets the shared native logger.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version 20180813182000 runs between the PrivilegeSetItem (…181000) and UserPrivilege
    /// (…183000) AllowedData migrations.
    /// </summary>
    [Migration(20180813182000)]
    public class AddAllowedDataFieldToUserGroupPrivilegeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("UserGroupPrivilege", "AllowedData");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("UserGroupPrivilege", "AllowedData", DbType.String, 2000, ColumnProperty.Null);
            });
        }
    }
}
