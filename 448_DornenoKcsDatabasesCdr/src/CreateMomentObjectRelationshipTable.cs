/*
 * Migration that creates MomentObjectRelationship, a two-column table that links ContactMomentId
 * to ContactObjectId. It adds a foreign key from each column to its parent table, and Down drops
 * the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110101000013)]
    public class CreateMomentObjectRelationshipTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("MomentObjectRelationship"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("MomentObjectRelationship",
                new Column("ContactMomentId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ContactObjectId", DbType.String, 32, ColumnProperty.NotNull)
                )
            );
            // ContactMoment and ContactObject must both exist when these run, and version
            // 20110101000013 follows CreateContactObjectTable's 20110101000010. The table has no
            // primary key, so a duplicate pair of ids is not rejected.
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_MomObjRls_ContactMomentId", "MomentObjectRelationship", "ContactMomentId", "ContactMoment", "ContactMomentId"));
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_MomObjRls_ContactObjectId", "MomentObjectRelationship", "ContactObjectId", "ContactObject", "ContactObjectId"));
        }
    }
}
