/*
 * Migration that seeds one Department row and one Employee row with fixed ids. The department's
 * ManagerId is the employee, and the employee belongs to that department. Up first scans
 * Department for the fixed id, then inserts both rows inside a transaction. Unlike the other
 * migrations, it sets no CDR logger and uses no ScriptExecuter.Try.
 */
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110307000001)]
    public class DefaultEntry : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Rows that already exist are skipped, so running Up again does not stop the
            // migration run. Any other failure is rolled back and rethrown.
            using (var reader = Database.Select("DepartmentId", "Department"))
            {
                while (reader.Read())
                {
                    // The id check ignores case, so a stored lower-case copy of the id also counts
                    // as present. An empty Department table goes on to the inserts.
                    if (string.Equals(reader.GetString(0), "6007529E1EA99840B5B410485BC635D0", System.StringComparison.OrdinalIgnoreCase))
                        return;
                }
            }
            try
            {
                Database.BeginTransaction();
                // Each provider indexer runs only for the active database, so only one Department
                // insert and one Employee insert take effect. Each value array follows
                // DepartmentColumns or EmployeeColumns position by position.
                Database["SqlServer"].Insert("Department", DepartmentColumns, new string[] { "6007529E1EA99840B5B410485BC635D0", "KCS Admin", "ac47b52f48d749168362245833f47307" });
                Database["SqlServer"].Insert("Employee", EmployeeColumns, new string[] { "ac47b52f48d749168362245833f47307", null, "ac47b52f48d749168362245833f47307", "6007529E1EA99840B5B410485BC635D0", null });
                Database["MySql"].Insert("Department", DepartmentColumns, new string[] { "6007529E1EA99840B5B410485BC635D0", "KCS Admin", "ac47b52f48d749168362245833f47307" });
                Database["MySql"].Insert("Employee", EmployeeColumns, new string[] { "ac47b52f48d749168362245833f47307", null, "ac47b52f48d749168362245833f47307", "6007529E1EA99840B5B410485BC635D0", null });
                Database["Oracle"].Insert("Department", DepartmentColumns, new string[] { "6007529E1EA99840B5B410485BC635D0", "KCS Admin", "ac47b52f48d749168362245833f47307" });
                Database["Oracle"].Insert("Employee", EmployeeColumns, new string[] { "ac47b52f48d749168362245833f47307", null, "ac47b52f48d749168362245833f47307", "6007529E1EA99840B5B410485BC635D0", null });
                // Commit is never reached when an insert throws. The catch block rolls back.
                Database.Commit();
            }
            catch
            {
                Database.Rollback();
                throw;
            }
        }

        /// <summary>
        /// The order must match the Employee value arrays, which set PersonId and ManagerId to null
        /// and LoginUserId equal to EmployeeId.
        /// </summary>
        private string[] EmployeeColumns = new string[] { "EmployeeId", "PersonId", "LoginUserId", "DepartmentId", "ManagerId" };

        private string[] DepartmentColumns = new string[] { "DepartmentId", "Name", "ManagerId" };
    }
}
