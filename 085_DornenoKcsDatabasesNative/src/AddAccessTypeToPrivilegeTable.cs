/*
 * Migration that adds a nullable Int16 AccessType column to Privilege on the way up and drops it
 * on the way down. Up backfills every existing row with 0. Both directions first point
 * Database.Logger at the shared native logger.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20180809193000)]
    public class AddAccessTypeToPrivilegeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.RemoveColumn("Privilege", "AccessType");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate ()
            {
                Database.AddColumn("Privilege", "AccessType", DbType.Int16, ColumnProperty.Null);
            });
            ScriptExecuter.Try(delegate ()
            {
                // This must run after the AddColumn step, because the column has to exist first;
                // rows inserted later get no value from this migration.
                Database.ExecuteNonQuery("UPDATE Privilege SET AccessType = 0");
            });
        }
    }
}
