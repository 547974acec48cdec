/*
 * Migration 20151117120500 widens UserMailRelationship.EmailUniqueId to 800 characters. There is
 * one call per provider, and only the call for the active provider takes effect.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    // Changes the EmailUniqueId length to 800.
    [Migration(20151117120500)]
    public class ModifyEmailUniqueIdInUMRTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("UserMailRelationship", new Column("EmailUniqueId", DbType.String, 800)));

            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("UserMailRelationship", new Column("EmailUniqueId", DbType.String, 800)));

            // Oracle gets a raw ALTER TABLE to NVARCHAR2(800) instead of ChangeColumn, so all
            // three paths end at the same 800-character length.
            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE UserMailRelationship MODIFY EmailUniqueId NVARCHAR2(800)"));
            
        }
    }
}
