using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20160209125000)]
    public class AddFieldTitleToNoteEntityTable : Migration
    {
        /// <summary>
        /// Changes the database to the old version.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("NoteEntity", "Title"));
        }

        /// <summary>
        /// Changes the database to the new version.
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' method we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Nullable with a 1000 character limit; existing notes keep a null Title.
            ScriptExecuter.Try(() => Database.AddColumn("NoteEntity", "Title", DbType.String, 1000, ColumnProperty.Null));
        }
    }
}
