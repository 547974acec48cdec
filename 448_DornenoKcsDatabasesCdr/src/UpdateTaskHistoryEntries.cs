/*
 * Fills TaskHistory.CreatedById in two passes inside one transaction. First, for each Task row,
 * its history rows with Status 1 get the task's CreatedBy. Then every history row with Status 4
 * gets its own HandlerId. Each pass first copies its rows into memory with
 * UpdateNotificationEntries.DataReaderToDataSet and closes the reader before writing. Any failure
 * is rolled back and rethrown.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110505183100)]
    public class UpdateTaskHistoryEntries : Migration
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
            IDataReader dreader = null;
            try
            {                    
                dreader = Database.Select("*", "Task");
                string where;
                DataSet dsTask = UpdateNotificationEntries.DataReaderToDataSet(dreader);
                if (dreader != null)
                {
                    dreader.Close();
                    dreader.Dispose();
                }
                // The transaction starts only after the first copy is taken; the second select
                // below runs inside it.
                Database.BeginTransaction();
                //Updating the TaskHistory entries for All the Threads Except ReOpen
                foreach (DataRow dr in dsTask.Tables[0].Rows)
                {
                    where = "TaskId='" +
                                        dr["TaskId"].ToString().Replace("'", "''") +
                                        "' And Status=1";
                    // Each TaskId, with quotes doubled, gives a condition such as TaskId='abc' And
                    // Status=1. A DBNull CreatedBy becomes an empty string.
                    Database["SqlServer"].Update("TaskHistory", new string[] { "CreatedById" }, new string[] { dr["CreatedBy"].ToString() }, where);
                    Database["MySql"].Update("TaskHistory", new string[] { "CreatedById" }, new string[] { dr["CreatedBy"].ToString() }, where);
                    Database["Oracle"].Update("TaskHistory", new string[] { "CreatedById" }, new string[] { dr["CreatedBy"].ToString() }, where);
                }
                //Updating the TaskHistory entries ReOpen Histories for Already ReOpen Happened Task
                dreader = Database.Select("*", "TaskHistory", "Status=4");
                // Status 4 rows are disjoint from the Status 1 rows written above, so the second
                // pass does not undo the first.
                dsTask = UpdateNotificationEntries.DataReaderToDataSet(dreader);
                if (dreader != null)
                {
                    dreader.Close();
                    dreader.Dispose();
                }
                foreach (DataRow dr in dsTask.Tables[0].Rows)
                {
                    where = "TaskHistoryId='" +
                                        dr["TaskHistoryId"].ToString().Replace("'", "''") +
                                        "'";

                    // Each row is matched by its TaskHistoryId, and the value written is the row's
                    // own HandlerId.
                    Database["SqlServer"].Update("TaskHistory", new string[] { "CreatedById" }, new string[] { dr["HandlerId"].ToString() }, where);
                    Database["MySql"].Update("TaskHistory", new string[] { "CreatedById" }, new string[] { dr["HandlerId"].ToString() }, where);
                    Database["Oracle"].Update("TaskHistory", new string[] { "CreatedById" }, new string[] { dr["HandlerId"].ToString() }, where);
                }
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
