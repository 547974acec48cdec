/*
 * Migration that adds a nullable RoleId string column of at most 64 characters to ContactMoment.
 * Down has no body, so a rollback keeps the column.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20210105124501)]
    public class AddRoleIdFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "RoleId", DbType.String, 64, ColumnProperty.Null));
        }
    }
}
