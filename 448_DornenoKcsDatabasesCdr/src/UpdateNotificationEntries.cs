/*
 * Moves the DepartmentId of each notification message into a NotificationMessageHandler row, then
 * drops NotificationMessage.DepartmentId. Up reads the whole NotificationMessage table into memory
 * with DataReaderToDataSet and releases the reader. Inside one transaction it inserts a handler
 * row for every message with PublishTo 1, then removes the column and commits. DataReaderToDataSet
 * is also used by the Task migrations in this namespace to take such in-memory copies.
 */
using System.Data;
using Migrator.Framework;
using System;
using Dorneno.Kcs.Databases;
using Dorneno.Kcs.Databases.Logger;
using System.Globalization;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20122505140000)]
    public class UpdateNotificationEntries : Migration
    {
        #region IMigration Members

        public override void Down()
        {
        }


        public override void Up()
        {
            DataSet dsUsers = null;
            try
            {
                IDataReader dreader = null;
                // The copy is taken before the column is dropped below, so the loop can still read
                // DepartmentId.
                dreader = Database.Select("*", "NotificationMessage");
                dsUsers = (DataSet)DataReaderToDataSet(dreader);
                if (dreader != null)
                {
                    // The reader is released before the transaction begins and the inserts run.
                    dreader.Dispose();
                }
                Database.BeginTransaction();
                //To add department handlers
                string id;
                foreach (DataRow dr in dsUsers.Tables[0].Rows)
                {
                    // A DBNull PublishTo makes Convert.ToInt16 throw, which leaves Up before the
                    // commit.
                    if (Convert.ToInt16(dr["PublishTo"], CultureInfo.InvariantCulture) == 1)
                    {
                        // A GUID's 36-character text minus its four hyphens leaves 32 hex
                        // characters, the width of the 32-character id columns elsewhere in this
                        // schema.
                        id = Guid.NewGuid().ToString().Replace("-", string.Empty);

                        // The same id goes to all three provider views, and only the running
                        // database performs its insert. A DBNull DepartmentId becomes an empty
                        // HandlerId string.
                        Database["SqlServer"].Insert("NotificationMessageHandler",
                            new string[] { "NotificationMessageHandlerId", "NotificationMessageId", "HandlerId", "HandlerType" },
                            new string[] { id, dr["NotificationMessageId"].ToString(), dr["DepartmentId"].ToString(), "1" });

                        Database["MySql"].Insert("NotificationMessageHandler",
                            new string[] { "NotificationMessageHandlerId", "NotificationMessageId", "HandlerId", "HandlerType" },
                            new string[] { id, dr["NotificationMessageId"].ToString(), dr["DepartmentId"].ToString(), "1" });

                        Database["Oracle"].Insert("NotificationMessageHandler",
                            new string[] { "NotificationMessageHandlerId", "NotificationMessageId", "HandlerId", "HandlerType" },
                            new string[] { id, dr["NotificationMessageId"].ToString(), dr["DepartmentId"].ToString(), "1" });
                    }
                }
                //To Remove the DepartmentId Column
                Database.Logger = CdrDBLogger.NewCdrDBLogger;
                ScriptExecuter.Try(

                          delegate
                          {
                              Database.RemoveColumn("NotificationMessage", "DepartmentId");
                          }
              );
                Database.Commit();
            }
            finally
            {
                if(dsUsers != null)
                {
                    dsUsers.Dispose();
                }
            }
        }

        #endregion
        /// <summary>
        /// Copies every remaining row of reader into a new single-table DataSet, naming and typing
        /// the columns from the reader. One values array is refilled for each row, and LoadDataRow
        /// with true marks the loaded rows unchanged. The reader is read to its end but not closed
        /// here; callers close it.
        /// </summary>
        internal static DataSet DataReaderToDataSet(IDataReader reader)
        {
            DataTable schemaTable;
            schemaTable = new DataTable();
            schemaTable.Locale = CultureInfo.InvariantCulture;
            int count = reader.FieldCount;
            for (int i = 0; i < count; ++i)
            {
                schemaTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
            }

            schemaTable.BeginLoadData();
            object[] values = new object[count];
            while (reader.Read())
            {
                reader.GetValues(values);
                schemaTable.LoadDataRow(values, true);
            }
            schemaTable.EndLoadData();
            DataSet resultDs = new DataSet();
            resultDs.Locale = CultureInfo.InvariantCulture;
            resultDs.Tables.Add(schemaTable);
            if (schemaTable != null)
                schemaTable.Dispose();
            return resultDs;
        }
    }
}
