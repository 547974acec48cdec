/*
 * Migration that widens ContactObject.ObjectId from 64 characters, as set when the table was
 * created, to 800. It uses ChangeColumn on MySQL and SQL Server and a raw MODIFY to NVARCHAR2(800)
 * on Oracle.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20151117104500)]
    public class ModifyObjectIdFieldInContactObjectTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("ContactObject", new Column("ObjectId", DbType.String, 800)));
            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("ContactObject", new Column("ObjectId", DbType.String, 800)));
            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE ContactObject MODIFY ObjectId NVARCHAR2(800)"));
        }
    }
}
