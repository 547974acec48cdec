/*
 * Drops six employee-related tables that exist and cannot be undone. Each removal is guarded by
 * TableExists, so on a database where a table was never created or is already gone, that table is
 * skipped and RemoveTable is not called. The Employee and Department tables are not in the list
 * and remain.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20151230153500)]
    public class DeleteEmployeeTables : Migration
    {
        /// <summary>
        /// Down does nothing, so rolling back past this migration leaves these tables absent.
        /// </summary>
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Tables are removed in the order written. If foreign keys link them, the referencing
            // tables must stay ahead of the tables they reference.
            if (Database.TableExists("Contract")) ScriptExecuter.Try(delegate { Database.RemoveTable("Contract"); });
            if (Database.TableExists("JobTitleResponsibilityRelation")) ScriptExecuter.Try(delegate { Database.RemoveTable("JobTitleResponsibilityRelation"); });
            if (Database.TableExists("JobTitle")) ScriptExecuter.Try(delegate { Database.RemoveTable("JobTitle"); });
            if (Database.TableExists("JobResponsibility")) ScriptExecuter.Try(delegate { Database.RemoveTable("JobResponsibility"); });
            if (Database.TableExists("EmployeeSkill")) ScriptExecuter.Try(delegate { Database.RemoveTable("EmployeeSkill"); });
            if (Database.TableExists("EmployeeObject")) ScriptExecuter.Try(delegate { Database.RemoveTable("EmployeeObject"); });
        }
    }
}
