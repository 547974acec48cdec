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
            // Before the Task table is created (20160101000000), as on a new database, there is
            // nothing to update.
            if (!Database.TableExists("Task"))
            {
                return;
            }
            try
            {
                // A failure rolls back the transaction and is passed on to the caller.
                Database.BeginTransaction();
                Database["SqlServer"].Update("Task", new string[] { "CreateTaskAction" }, new string[] { "0" });
                Database["MySql"].Update("Task", new string[] { "CreateTaskAction" }, new string[] { "0" });
                Database["Oracle"].Update("Task", new string[] { "CreateTaskAction" }, new string[] { "0" });
                Database.Commit();
            }
            catch
            {
                Database.Rollback();
                throw;
            }
        }
        #endregion
    }
}
