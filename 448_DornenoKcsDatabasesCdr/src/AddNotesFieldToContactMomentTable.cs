/*
 * Adds a nullable Notes string column of size 8500 to ContactMoment; Down is empty, so the column
 * stays after a rollback.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20141120102100)]
	public class AddNotesFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "Notes", DbType.String, 8500, ColumnProperty.Null));
        }		
    }
}
