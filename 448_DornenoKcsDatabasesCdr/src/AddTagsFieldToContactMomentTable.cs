/*
 * Migration that adds a nullable Tags string column, capped at 500 characters, to ContactMoment.
 * Down removes the column together with any values stored in it.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20190830115500)]
    public class AddTagsFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "Tags"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "Tags", DbType.String, 500, ColumnProperty.Null));
        }
    }
}
