/*
 * Migration that creates ContactObject with a 32-character ContactObjectId primary key, a required
 * 64-character ObjectId, a required ObjectType with no length given, and an index on ObjectId.
 * Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110101000010)]
    public class CreateContactObjectTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("ContactObject"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("ContactObject",
                    new Column("ContactObjectId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("ObjectId", DbType.String, 64, ColumnProperty.NotNull),
                    new Column("ObjectType", DbType.String, ColumnProperty.NotNull)
                )
            );

            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_ContactObject", "ContactObject", "ContactObjectId"));
            // This is raw SQL, so it runs on any provider. Migration 20151117104500 later widens
            // ObjectId to 800 characters, and this index stays in place.
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("Create Index IDX_ContactObject_ObjectId On ContactObject(ObjectId)"));
        }
    }
}
