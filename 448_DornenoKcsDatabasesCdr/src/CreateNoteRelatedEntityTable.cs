using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20111003133500)]
    public class CreateNoteRelatedEntityTable : Migration
    {
        /// <summary>
        /// Change Database to Old Version
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("NoteRelatedEntity"));
        }

        /// <summary>
        /// Change Database to New Version
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // EntityId, ContentType and ObjectSource have no size, so their length is the
            // provider's default string length.
            ScriptExecuter.Try(() => Database.AddTable("NoteRelatedEntity",
                new Column("NoteRelatedEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("NoteEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("EntityId", DbType.String, ColumnProperty.Null),
                new Column("ContentType", DbType.String, ColumnProperty.NotNull),
                new Column("ObjectData", DbType.String, 8500, ColumnProperty.Null),
                new Column("ObjectSource", DbType.String, ColumnProperty.NotNull)));

            // NoteEntityId links to NoteEntity, but no foreign key is created, so the database
            // does not enforce that the note exists.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_NoteRelatedEntity", "NoteRelatedEntity", new string[] { "NoteRelatedEntityId" }));
        }
    }
}
