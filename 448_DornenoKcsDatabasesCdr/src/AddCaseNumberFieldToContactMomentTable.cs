/*
 * Adds a nullable CaseNumber string column, with no size given, to ContactMoment; Down has no
 * reverse step.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150928185200)]
	public class AddCaseNumberFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
        }
        
        public override void Up()
        {
            // The logger is set before the call so that the change is written through the CDR
            // script logs.
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "CaseNumber", DbType.String, ColumnProperty.Null));
        }
    }
}
