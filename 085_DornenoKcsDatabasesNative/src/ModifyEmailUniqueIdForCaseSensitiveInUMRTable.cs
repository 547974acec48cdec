using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{

    // This will modify the column to be case sensitive. Is for the case where a UMR row with a uniqueId that can be
    // present in more than 1 row. This triggered an issue in the migration for case sensitive DBs due to the unique constraint.
    [Migration(20160613125900)]
    public class ModifyEmailUniqueIdForCaseSensitiveInUMRTable : Migration
    {
        public override void Down()
        {

        }

        /// <summary>
        /// Only SQL Server is changed. The steps must run in order: drop the constraint, alter the
        /// column, then re-add the constraint.
        /// </summary>
        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            // SQL Server will not alter a column while a unique constraint depends on it, so the
            // constraint is dropped first.
            ScriptExecuter.Try(() => Database["SqlServer"].ExecuteNonQuery("ALTER TABLE UserMailRelationship DROP CONSTRAINT UK_EmailUniqueId"));

            // CS_AS makes comparisons case-sensitive, so ids that differ only by letter case no
            // longer collide under the unique constraint.
            ScriptExecuter.Try(() => Database["SqlServer"].ExecuteNonQuery("ALTER TABLE UserMailRelationship ALTER COLUMN EmailUniqueId VARCHAR(800) COLLATE SQL_Latin1_General_CP1_CS_AS"));

            ScriptExecuter.Try(() => Database["SqlServer"].ExecuteNonQuery("ALTER TABLE UserMailRelationship ADD CONSTRAINT UK_EmailUniqueId UNIQUE (EmailUniqueId)"));

        }
    }
}
