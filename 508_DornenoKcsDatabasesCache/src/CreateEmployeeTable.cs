/*
 * Creates the Employee table of the cache database, with its primary key and a foreign key to
 * Department, and drops it on Down. Up runs three scripts in order: the table, then PK_Employee on
 * EmployeeId, then FK_Employee_Department. Department must already exist, which its lower
 * migration version ensures. Later migrations add DateOfBirth, SkillsJson and Location, and widen
 * WorkingHours.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140624230200)]
    public class CreateEmployeeTable : Migration
    {
        #region IMigration implementation

        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            // Dropping the table also drops its own key constraints, and Department is left in
            // place.
            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("Employee"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger; 

            ScriptExecuter.Try(new ExecuteScript(delegate 
            {
                // Only EmployeeId is NotNull; every other column may be null. Sized columns cap
                // text at 256, 32 or 8500 characters, while unsized ones take the provider's
                // default string size. UpdateWorkingHoursFieldToEmployeeTable later gives
                // WorkingHours an explicit size of 1000.
                this.Database.AddTable(
                    "Employee",
                    new Column("EmployeeId", DbType.String, 256, ColumnProperty.NotNull),
                    new Column("DepartmentId", DbType.String, property: ColumnProperty.Null),
                    new Column("PersonId", DbType.String, 256, property: ColumnProperty.Null),
                    new Column("LogonUserId", DbType.String, property: ColumnProperty.Null),
                    new Column("LogonUserName", DbType.String, 256, property: ColumnProperty.Null),
                    new Column("FirstName", DbType.String, property: ColumnProperty.Null),
                    new Column("Surname", DbType.String, 256, property: ColumnProperty.Null),
                    new Column("Prefix", DbType.String, 32, property: ColumnProperty.Null),
                    new Column("Initials", DbType.String, 32, property: ColumnProperty.Null),
                    new Column("RoomNumber", DbType.String, 32, property: ColumnProperty.Null),
                    new Column("WorkingHours", DbType.String, property: ColumnProperty.Null),
                    new Column("PictureData", DbType.String, property: ColumnProperty.Null),
                    new Column("FunctionData", DbType.String, property: ColumnProperty.Null),
                    new Column("ExtensionNumber", DbType.String, 32, property: ColumnProperty.Null),
                    new Column("DepartmentAddr", DbType.String, property: ColumnProperty.Null),
                    new Column("ClusterAbbr", DbType.String, property: ColumnProperty.Null),
                    new Column("ClusterName", DbType.String, property: ColumnProperty.Null),
                    new Column("Note", DbType.String, 8500, property: ColumnProperty.Null),
                    new Column("Place", DbType.String, property: ColumnProperty.Null),
                    new Column("Province", DbType.String, property: ColumnProperty.Null),
                    new Column("RelatedEntityFqdn", DbType.String, property: ColumnProperty.Null),
                    new Column("EmailAddress", DbType.String, property: ColumnProperty.Null),
                    new Column("PhoneNumbers", DbType.String, property: ColumnProperty.Null),
                    new Column("MobileNumbers", DbType.String, property: ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, property: ColumnProperty.Null)
                    );
            }));

            // The key needs the NotNull EmployeeId column created by the script above.
            ScriptExecuter.Try(new ExecuteScript(delegate 
            { 
                this.Database.AddPrimaryKey("PK_Employee", "Employee", new[] { "EmployeeId" });
            }));

            ScriptExecuter.Try(new ExecuteScript(delegate
            {
                // Each Employee.DepartmentId must either match a Department.DepartmentId or be
                // null. With NoAction, the database refuses to delete or change a Department key
                // that employees still reference instead of cascading the change.
                this.Database.AddForeignKey(
                    "FK_Employee_Department",
                    "Employee",
                    "DepartmentId",
                    "Department",
                    "DepartmentId",
                    Migrator.Framework.ForeignKeyConstraint.NoAction);
            }));
        }

        #endregion
    }
}
