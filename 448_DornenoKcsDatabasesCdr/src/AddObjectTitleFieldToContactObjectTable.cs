/*
 * Migration that adds a nullable ObjectTitle string column of 512 characters to ContactObject, and
 * Down drops it again.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20240223104500L)]
    public class AddObjectTitleFieldToContactObjectTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactObject", "ObjectTitle"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Migration 20240702151000 later widens this column to 2000 characters.
            ScriptExecuter.Try(() => Database.AddColumn("ContactObject", "ObjectTitle", DbType.String, 512, ColumnProperty.Null));
        }
    }
}
