/*
 * Creates the Department table, keyed on DepartmentId, and drops it on Down. Its version is lower
 * than CreateEmployeeTable's, so Department and its key exist before FK_Employee_Department
 * references them. A nested migration adds an IsDeleted flag.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140624230000)]
    public class CreateDepartmentTable : Migration
    {
        public override void Down()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;
            ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.RemoveTable("Department"); }));
        }

        public override void Up()
        {
            this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(new ExecuteScript(delegate
            {
                this.Database.AddTable(
                    "Department",
                    new Column("DepartmentId", DbType.String, property: ColumnProperty.NotNull),
                    new Column("Name", DbType.String, property: ColumnProperty.Null),
                    new Column("Email", DbType.String, property: ColumnProperty.Null)
                    );
            }));

            ScriptExecuter.Try(new ExecuteScript(delegate
            {
                this.Database.AddPrimaryKey("PK_Department", "Department", new[] { "DepartmentId" });
            }));
        }

        /// <summary>
        /// Adds a Boolean IsDeleted column with a default of "0". Down is empty, so rolling back
        /// keeps the column.
        /// </summary>
        [Migration(20250703060602)]
        public class AddIsDeletedFieldToDepartmentTable : Migration
        {
            public override void Down()
            {
            }

            public override void Up()
            {
                this.Database.Logger = CacheDBLogger.NewCacheDBLogger;

                ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.AddColumn("Department", "IsDeleted", DbType.Boolean, "0"); }));
                // The update has no filter, so every existing Department row is explicitly set to
                // "0", whatever the column add left in it.
                ScriptExecuter.Try(new ExecuteScript(delegate { this.Database.Update("Department", new[] { "IsDeleted" }, new[] { "0" }); }));
            }
        }
    }
}
