/*
 * Adds a nullable SubjectFreeText string column of size 8500 to ContactMoment; Down does nothing,
 * so a rollback keeps the column.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20150715125000)]
	public class AddSubjectFreeTextFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "SubjectFreeText", DbType.String, 8500, ColumnProperty.Null));
        }
    }
}
