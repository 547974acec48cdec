/*
 * Migration that creates index IDX_MomObjRls_ContactMomentId on
 * MomentObjectRelationship.ContactMomentId with raw SQL sent to the active provider. Down leaves
 * the index in place.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20160215190500)]
    public class AddIndexContactMomentIdToMomentObjectRelationship : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_MomObjRls_ContactMomentId On MomentObjectRelationship(ContactMomentId)"));
        }
    }
}
