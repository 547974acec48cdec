/*
 * Gives every Task row a ReferenceNumber counting up from 1, in the order the select returns the
 * rows; the select sets no ordering. The table is copied into memory through
 * UpdateNotificationEntries.DataReaderToDataSet, and the reader is disposed before any write. The
 * updates run in one transaction, which is begun only when there are rows. Any error is logged,
 * rolled back and rethrown.
 */
using System;
using Migrator.Framework;
using System.Data;
using System.Globalization;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20120315160500)]
    public class UpdateReferenceNumberFieldToTaskTable : Migration
    {
        #region IMigration Members

        public override void Down()
        {
        }


        public override void Up()
        {
            // Before the Task table is created (20160101000000), as on a new database, there is
            // nothing to number.
            if (!Database.TableExists("Task"))
            {
                return;
            }
            try
            {
                DataSet dsTask = null;
                string where;
                using (IDataReader dreader = Database.Select("*", "Task"))
                {
                    dsTask = (DataSet)UpdateNotificationEntries.DataReaderToDataSet(dreader);
                }
                int index = 1;
                // An empty table ends Up here with no transaction and no writes.
                if (dsTask != null && dsTask.Tables != null && dsTask.Tables.Count > 0 && dsTask.Tables[0].Rows != null && dsTask.Tables[0].Rows.Count > 0)
                {
                    Database.BeginTransaction();
                    foreach (DataRow dr in dsTask.Tables[0].Rows)
                    {
                        where = "TaskId='" +
                                            dr["TaskId"].ToString().Replace("'", "''") +
                                            "'";
                        // Quotes in the TaskId are doubled, so an id ab'c gives the condition
                        // TaskId='ab''c'. The third row, for example, gets the string "3".
                        Database["SqlServer"].Update("Task", new string[] { "ReferenceNumber" }, new string[] { index.ToString(CultureInfo.InvariantCulture) }, where);
                        Database["MySql"].Update("Task", new string[] { "ReferenceNumber" }, new string[] { index.ToString(CultureInfo.InvariantCulture) }, where);
                        Database["Oracle"].Update("Task", new string[] { "ReferenceNumber" }, new string[] { index.ToString(CultureInfo.InvariantCulture) }, where);
                        // The counter goes up once per row, not once per provider, since only one
                        // provider view acts.
                        index++;
                    }
                    Database.Commit();
                }
            }
            catch (Exception ex)
            {
                Database.Logger = CdrDBLogger.NewCdrDBLogger;
                Database.Logger.Exception(ex.Message, ex);
                Database.Rollback();
                throw;
            }
        }
        #endregion
    }
}
