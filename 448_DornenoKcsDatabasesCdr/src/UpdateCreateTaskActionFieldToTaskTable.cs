using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Sets CreateTaskAction to 0 on every Task row, because the update has no where clause.
    /// </summary>
    [Migration(20111125151500)]
    public class UpdateCreateTaskActionFieldToTaskTable : Migration
    {
        #region IMigration Members

        public override void Down()
        {
        }

        public override void Up()
        {
            try
            {
                // A failure is swallowed silently, and the transaction is then never committed.
                Database.BeginTransaction();
                Database["SqlServer"].Update("Task", new string[] { "CreateTaskAction" }, new string[] { "0" });
                Database["MySql"].Update("Task", new string[] { "CreateTaskAction" }, new string[] { "0" });
                Database["Oracle"].Update("Task", new string[] { "CreateTaskAction" }, new string[] { "0" });
                Database.Commit();
            }
            catch
            {

            }
        }
        #endregion
    }
}
