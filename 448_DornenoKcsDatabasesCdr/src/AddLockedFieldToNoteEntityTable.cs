using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20181203152400)]
    public class AddLockedFieldToNoteEntityTable : Migration
    {
        /// <summary>
        /// Changes the database to the old version.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("NoteEntity", "Locked"));
        }

        /// <summary>
        /// Changes the database to the new version.
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' method we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // The "0" default covers new inserts; the update below also sets the value explicitly
            // on existing rows, in case a provider leaves them null.
            ScriptExecuter.Try(() => Database.AddColumn("NoteEntity", "Locked", DbType.Boolean, "0"));
            // Runs after AddColumn; if the column could not be added, this update fails too and
            // that failure is only logged.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Update NoteEntity set Locked = 0"));
        }
    }
}
