/*
 * Adds a nullable DateTime column StartDateTime to NoteEntity in Up and drops it in Down, setting
 * the CdrDBLogger logger before wrapping each schema call in ScriptExecuter.Try.
 */
using System;
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20190814130500)]
    public class AddFieldStartDateTimeToNoteEntityTable : Migration
    {
        /// <inheritdoc />
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("NoteEntity", "StartDateTime"));
        }

        /// <inheritdoc />
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Nullable, so existing rows need no default value.
            ScriptExecuter.Try(() => Database.AddColumn("NoteEntity", "StartDateTime", DbType.DateTime, ColumnProperty.Null));
        }
    }
}
