/*
 * Migration that creates index IDX_MOR_ContactObjectId on MomentObjectRelationship.ContactObjectId
 * with raw SQL sent to the active provider. Down does not drop it.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20140325000001)]
    public class CreateIndexOnMomentObjectRelationshipTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_MOR_ContactObjectId On MomentObjectRelationship(ContactObjectId)"));
        }
    }
}
