using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20111003132500)]
    public class CreateNoteTable : Migration
    {
        /// <summary>
        /// Change Database to Old Version
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Removing NoteEntity while NotificationMessage still references it can fail on the
            // foreign key; that error is only logged.
            ScriptExecuter.Try(() => Database.RemoveTable("NoteEntity"));
        }

        /// <summary>
        /// Change Database to New Version
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Description is created NOT NULL here and made nullable by a later migration;
            // ParentId is nullable so that top-level notes can have no parent.
            ScriptExecuter.Try(() => Database.AddTable("NoteEntity",
                new Column("NoteEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ParentId", DbType.String, 32, ColumnProperty.Null),
                new Column("Description", DbType.String, 8500, ColumnProperty.NotNull),
                new Column("Status", DbType.Int16, ColumnProperty.NotNull),
                new Column("CreatedBy", DbType.String, 64, ColumnProperty.NotNull),
                new Column("OnDateTime", DbType.DateTime, ColumnProperty.Null)));

            // Must run after AddTable; NotificationMessage later adds a foreign key onto this key,
            // so it has to exist first.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_NoteEntity", "NoteEntity", new string[] { "NoteEntityId" }));
        }
    }
}
