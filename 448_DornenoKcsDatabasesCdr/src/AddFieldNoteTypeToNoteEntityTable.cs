using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20120702164500)]
    public class AddFieldNoteTypeToNoteEntityTable : Migration
    {
        /// <summary>
        /// Changes the database to the old version.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("NoteEntity", "NoteType"));
        }

        /// <summary>
        /// Changes the database to the new version.
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' method we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Nullable so existing rows need no default; readers must handle a missing NoteType.
            ScriptExecuter.Try(() => Database.AddColumn("NoteEntity", "NoteType", DbType.Int16, ColumnProperty.Null));
        }
    }
}
