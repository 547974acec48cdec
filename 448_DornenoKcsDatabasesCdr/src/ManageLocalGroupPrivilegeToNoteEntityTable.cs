/*
 * Adds a nullable 2000-length string column ManageLocalGroupPrivilege to NoteEntity in Up and
 * removes it in Down. Each call is wrapped in ScriptExecuter.Try.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20191206160500L)]
    public class ManageLocalGroupPrivilegeToNoteEntityTable : Migration
    {
        public override void Down()
        {
            ScriptExecuter.Try(() => Database.RemoveColumn("NoteEntity", "ManageLocalGroupPrivilege"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Nullable, so rows already in NoteEntity need no value.
            ScriptExecuter.Try(() => Database.AddColumn("NoteEntity", "ManageLocalGroupPrivilege", DbType.String, 2000, ColumnProperty.Null));
        }
    }
}
