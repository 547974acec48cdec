/*
 * Schema migration that adds a nullable string column ContactTypeSource, with no length given, to
 * ContactMoment in Up and removes it in Down. Both methods first set the database logger to
 * CdrDBLogger.NewCdrDBLogger and run the change through ScriptExecuter.Try.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20190410113500L)]
    public class AddContactTypeSourceFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "ContactTypeSource"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ContactTypeSource", DbType.String, ColumnProperty.Null));
        }
    }
}
