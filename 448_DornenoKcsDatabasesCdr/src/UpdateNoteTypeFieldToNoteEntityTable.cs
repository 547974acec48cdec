/*
 * Sets NoteType to 0 on every NoteEntity row in one transaction. The Update has no where clause,
 * and the same call goes through each provider view, so only the running database executes it.
 */
using Migrator.Framework;


namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20120702165000)]
    public class UpdateNoteTypeFieldToNoteEntityTable : Migration
    {
        #region IMigration Members

        public override void Down()
        {
        }

        
        public override void Up()
        {
            try
            {
                // An exception anywhere is rethrown by the catch, so a failure is reported
                // to the migration runner.
                Database.BeginTransaction();
                // A second run changes nothing, since every row already holds 0.
                Database["SqlServer"].Update("NoteEntity", new string[] { "NoteType" }, new string[] { "0" });
                Database["MySql"].Update("NoteEntity", new string[] { "NoteType" }, new string[] { "0" });
                Database["Oracle"].Update("NoteEntity", new string[] { "NoteType" }, new string[] { "0" });
                Database.Commit();
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
