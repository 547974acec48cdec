/*
 * Migration that adds a nullable ObjectSource string column of length 255 to UserGroupPrivilege.
 * Down has no steps, so rolling back past this version leaves the column in place.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20140912211000)]
    public class AddObjectSourceFieldToUserGroupPrivilegeTable : Migration
    {
        public override void Down()
        {
            //Not implemented
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
            Database.AddColumn("UserGroupPrivilege", "ObjectSource", DbType.String, 255, ColumnProperty.Null);
            });
        }
    }
}
