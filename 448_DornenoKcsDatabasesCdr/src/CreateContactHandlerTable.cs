/*
 * Creates ContactHandler with a 32-character ContactHandlerId primary key and a required
 * 64-character UserId; Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// This version is below CreateContactMomentTable's, so ContactHandler exists before
    /// ContactMoment's foreign key refers to it.
    /// </summary>
    [Migration(20110101000011)]
	public class CreateContactHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("ContactHandler"));
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("ContactHandler", 
                new Column("ContactHandlerId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("UserId", DbType.String, 64, ColumnProperty.NotNull)
			));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_ContactHandler", "ContactHandler", "ContactHandlerId"));
        }
    }
}
