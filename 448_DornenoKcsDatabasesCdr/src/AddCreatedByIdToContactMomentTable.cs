/*
 * Adds a nullable CreatedById string column, limited to 64 characters, to ContactMoment; Down does
 * nothing.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20170323125000)]
	public class AddCreatedByIdToContactMomentTable : Migration
    {
        public override void Down()
        {
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Same 64-character size as the UserId column of ContactHandler.
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "CreatedById", DbType.String, 64, ColumnProperty.Null));
        }
    }
}
