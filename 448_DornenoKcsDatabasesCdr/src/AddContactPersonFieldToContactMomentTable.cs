/*
 * Adds a nullable ContactPerson string column to ContactMoment on Up and removes it on Down; each
 * direction first points Database.Logger at the shared CDR logger.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20130530191500)]
    public class AddContactPersonFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "ContactPerson"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Nullable, so existing rows need no value when the column is added.
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ContactPerson", DbType.String, ColumnProperty.Null));
        }
    }
}
