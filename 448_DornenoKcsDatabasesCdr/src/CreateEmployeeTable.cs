/*
 * Creates the Employee table, which links an employee to a required department and to optional
 * person, login user and manager ids, and removes it on rollback. Up makes three separate Try
 * calls in a fixed order: the table, then its primary key, then a foreign key from DepartmentId to
 * Department.DepartmentId.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using System.Data;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20110101000033)]
    public class CreateEmployeeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("Employee");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                Database.AddTable("Employee",
                    new Column("EmployeeId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("PersonId", DbType.String, 32, ColumnProperty.Null),
                    new Column("LoginUserId", DbType.String, 64, ColumnProperty.Null),
                    new Column("DepartmentId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("ManagerId", DbType.String, 32, ColumnProperty.Null));
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_Employee", "Employee", new[] { "EmployeeId" }); });
            // Department comes from migration 20110101000030, which runs before this one, and its
            // DepartmentId is also String 32. With NoAction the database refuses to delete or
            // rekey a department that employees still reference instead of cascading the change.
            ScriptExecuter.Try(delegate { Database.AddForeignKey("FK_Employee_DepartmentId", "Employee", "DepartmentId", "Department", "DepartmentId", Migrator.Framework.ForeignKeyConstraint.NoAction); });
        }
    }
}
