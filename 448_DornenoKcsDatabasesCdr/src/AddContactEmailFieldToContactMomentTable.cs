/*
 * Adds a nullable ContactEmail string column to ContactMoment on Up and removes it again on Down,
 * so this migration can be rolled back.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150128173500)]
    public class AddContactEmailFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            // Both directions set the shared CDR logger first, so a rollback is logged in the same
            // files as the upgrade.
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "ContactEmail"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ContactEmail", DbType.String, ColumnProperty.Null));
        }
    }
}
