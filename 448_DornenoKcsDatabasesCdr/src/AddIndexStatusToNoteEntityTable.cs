using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20160215190600)]
    public class AddIndexStatusToNoteEntityTable : Migration
    {
        /// <summary>
        /// Changes the database to the old version.
        /// </summary>
        public override void Down()
        {
        }

        /// <summary>
        /// Changes the database to the new version.
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' method we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Raw SQL is used, so the same statement runs on every provider; Down does not drop
            // the index, so repeating Up fails and that failure is only logged.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_NoteEntity_Status On NoteEntity(Status)"));
        }
    }
}
