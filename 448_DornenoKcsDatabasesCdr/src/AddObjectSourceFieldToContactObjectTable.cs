/*
 * Migration that adds a nullable string column ObjectSource, with no length given, to
 * ContactObject in Up and removes it in Down. It sets the CDR logger before each change.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20130516104500)]
    public class AddObjectSourceFieldToContactObjectTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactObject", "ObjectSource"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactObject", "ObjectSource", DbType.String, ColumnProperty.Null));
        }
    }
}
