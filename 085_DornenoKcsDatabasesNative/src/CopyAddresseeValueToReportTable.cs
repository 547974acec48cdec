/*
 * Moves addressee e-mails from the ReportAddressee table into the Addressees column of Report.
 * Every ReportAddressee row is read into a DataSet and grouped by ReportId into one
 * semicolon-joined string. Each report's string is then written with its own filtered Update, and
 * all of these updates run in one transaction. The transactionOpen flag records whether an error
 * came after BeginTransaction, and that decides between rollback-and-rethrow and logging only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20150730120500 )]
    public class CopyAddresseeValueToReportTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            DataSet dataSet = null;
            bool transactionOpen = false;

            try
            {
                // The reader is disposed as soon as it is converted, so from here on the rows
                // exist only in the DataSet.
                using (IDataReader ids = Database.Select("*", "ReportAddressee"))
                {
                    dataSet = DataReaderToDataSetConverter.DataReaderToDataSet(ids);
                }

                // If there are no rows, no transaction is opened and nothing is written.
                if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows != null
                    && dataSet.Tables[0].Rows.Count > 0)
                {
                    Database.BeginTransaction();
                    transactionOpen = true;

                    // Example: rows (R1, a@x), (R1, b@x) and (R2, c@x) give R1 → "a@x;b@x" and R2
                    // → "c@x", and within a key the order follows the read order.
                    Dictionary<string, string> dictionary = new Dictionary<string, string>();
                    foreach(DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        string reportId = dataRow["ReportId"].ToString();
                        if (dictionary.ContainsKey( reportId ))
                        {
                            dictionary[reportId] = dictionary[reportId] + ";" + dataRow["Email"].ToString();
                        }
                        else
                        {
                            dictionary.Add( reportId, dataRow["Email"].ToString() );
                        }
                    }

                    if (dictionary.Count > 0)
                    {
                        foreach(KeyValuePair<string, string> keyValuePair in dictionary)
                        {
                            // Single quotes in the id are doubled so the id stays inside the
                            // filter's string literal; for example, ab'c becomes ReportId='ab''c'.
                            string queryFilter = "ReportId='" + keyValuePair.Key.Replace( "'", "''" ) + "'";
                            // A joined list longer than the column size may fail; the catch logs
                            // the error, rolls back and rethrows.
                            Database.Update("Report", new string[] { "Addressees" }, new string[] { keyValuePair.Value }, queryFilter );
                        }
                    }

                    Database.Commit();
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged; a failed update rolls back the open transaction and
                // is rethrown. A failed read (no ReportAddressee table, as on a new database) is only logged.
                Database.Logger = NativeDBLogger.NewNativeDBLogger;
                Database.Logger.Exception( ex.Message, ex );
                if (transactionOpen)
                {
                    Database.Rollback();
                    throw;
                }
            }
            finally
            {
                // The DataSet stays null only when the read failed; otherwise it is disposed
                // whether or not the updates succeeded.
                if (dataSet != null)
                {
                    dataSet.Dispose();
                }
            }
        }
    }
}
