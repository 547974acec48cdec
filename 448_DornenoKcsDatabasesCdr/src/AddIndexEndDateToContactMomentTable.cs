/*
 * Migration that creates index IDX_ContactMoment_EndDate on the EndDate column of ContactMoment
 * with a raw CREATE INDEX statement. Down does nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20220204200400)]
    public class AddIndexEndDateToContactMomentTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_ContactMoment_EndDate On ContactMoment(EndDate)"));
        }
    }
}
