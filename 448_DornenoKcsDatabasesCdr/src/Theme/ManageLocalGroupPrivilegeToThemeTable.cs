/*
 * Adds a nullable ManageLocalGroupPrivilege string column of up to 2000 characters to Theme on Up
 * and removes it on Down. Each change runs through ScriptExecuter.Try, so any exception is
 * discarded.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Theme
{
    [Migration(20191122160500)]
    public class ManageLocalGroupPrivilegeToThemeTable : Migration
    {
        public override void Down()
        {
            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("Theme", "ManageLocalGroupPrivilege");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Theme", "ManageLocalGroupPrivilege", DbType.String, 2000, ColumnProperty.Null);
            });
        }
    }
}
