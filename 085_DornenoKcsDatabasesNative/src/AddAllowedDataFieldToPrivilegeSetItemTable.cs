/*
 * Migration that adds a nullable AllowedData string column of length 2000 to PrivilegeSetItem in
 * Up and removes it in Down. Each direction first sets the shared native logger.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version 20180813181000 puts this first of the three AllowedData migrations.
    /// </summary>
    [Migration(20180813181000)]
    public class AddAllowedDataFieldToPrivilegeSetItemTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("PrivilegeSetItem", "AllowedData");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("PrivilegeSetItem", "AllowedData", DbType.String, 2000, ColumnProperty.Null);
            });
        }
    }
}
