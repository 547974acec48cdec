/*
 * Adds a nullable string column AssignedMailbox to the ContactMoment table; Down makes no schema
 * change.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20170124125000)]
	public class AddAssignedMailboxFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
        }
        
        public override void Up()
        {
            // Routes this migration's logging to the shared CDR logger before the column change
            // runs.
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "AssignedMailbox", DbType.String, ColumnProperty.Null));
        }
    }
}
