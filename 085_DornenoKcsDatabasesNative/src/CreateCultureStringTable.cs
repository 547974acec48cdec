/*
 * Creates the CultureString table of localized texts. Each row maps a StringId and a LanguageId of
 * up to 20 characters to a required Description of up to 8500 characters. Up builds the table,
 * then the primary key on CultureStringId, then a unique constraint, each in its own
 * ScriptExecuter.Try call. Down drops the table. ScriptExecuter is written with its full namespace
 * because this file does not import that namespace.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000006L)]
    public class CreateCultureStringTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("CultureString");
            });

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                Database.AddTable("CultureString",
                                   new Column("CultureStringId", DbType.String, 32, ColumnProperty.NotNull),
                                   new Column("StringId", DbType.String, ColumnProperty.NotNull),
                                   new Column("LanguageId", DbType.String, 20, ColumnProperty.NotNull),
                                   new Column("Description", DbType.String, 8500, ColumnProperty.NotNull));
            });

            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_CultureString", "CultureString", new string[] { "CultureStringId" });
            });

            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                // Allows one description per string and language. A second row with the same
                // StringId and LanguageId pair is rejected even if it has a new CultureStringId.
                Database.AddUniqueConstraint("UK_CultureString", "CultureString", new string[] { "StringId", "LanguageId" });
            });
        }
    }
}
