/*
 * Makes NoteEntity.Description accept null, with one statement per database engine. MySQL and SQL
 * Server get a ChangeColumn that keeps the 8500-length string type, while Oracle gets raw ALTER
 * TABLE SQL.
 */
using System;
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20160505190600)]
    public class ChangeDescriptionFieldToNullableInNoteEntityTable : Migration
    {
        /// <inheritdoc />
        public override void Down()
        {
        }

        /// <inheritdoc />
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Each indexer call names one provider, so only the statement for the running engine
            // applies.
            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("NoteEntity", new Column("Description", DbType.String, 8500, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("NoteEntity", new Column("Description", DbType.String, 8500, ColumnProperty.Null)));
            // An Oracle MODIFY with only null changes nullability without restating the type.
            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE NoteEntity MODIFY Description null"));
        }
    }
}
