/*
 * Creates the Department table with a 32-character DepartmentId key, an optional Name and an
 * optional 32-character ManagerId, and drops it on rollback. Both directions first set
 * Database.Logger to a new CdrDBLogger and then pass each schema step as a delegate to
 * ScriptExecuter.Try.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using System.Data;
    using Dorneno.Kcs.Databases.Logger;

    /// <summary>
    /// Version 20110101000030 is lower than CreateEmployeeTable's 20110101000033, so this table
    /// exists before Employee adds its foreign key to it.
    /// </summary>
    [Migration(20110101000030)]
    public class CreateDepartmentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("Department");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                Database.AddTable("Department",
                    new Column("DepartmentId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("Name", DbType.String, ColumnProperty.Null),
                    new Column("ManagerId", DbType.String, 32, ColumnProperty.Null));
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_Department", "Department", new[] { "DepartmentId" }); });
        }
    }
}
