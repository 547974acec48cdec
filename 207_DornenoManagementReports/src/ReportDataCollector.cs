/*
 * Fetches the case items a report works on. Generate calls either CollectData, which fills RawData
 * with folder items under the given books, or CollectDepartmentData, which also filters on the
 * department column and fills DepartmentData. Both select rows whose DOCUMENT_DATE or DATE5 falls
 * between the report's StartDate and the end of its EndDate day. For the case-type report,
 * CollectData also reads the book's legal and service due terms into the report.
 */
using System;
using System.Data;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.ManagementReports
{
    public class ReportDataCollector
    {
        /// <summary>
        /// Must be set before either collect method runs, because both read the App, the dates and
        /// the file name from it.
        /// </summary>
        public ReportBase Report { get; set; }

        DataSet m_dsRawData;
        public DataSet RawData
        {
            get { return m_dsRawData; }
        }

        DataSet m_DepartmentData;
        public DataSet DepartmentData
        {
            get { return m_DepartmentData; }
        }

        /// <summary>
        /// sCaseTypeBookKeys is inserted unchanged into the IN list and into the due-date query, so
        /// it must already be SQL text; a single quoted key, as CaseTypeReport supplies, fits both.
        /// </summary>
        public bool CollectData(string sCaseTypeBookKeys)
        {
            try
            {
                // Document dates end before EndDate plus one day, so the whole end day is
                // included; intake dates end at EndDate plus one day as well.
                string szSqlString = "SELECT " + Report.App.Item.ItemFields +
                " FROM ITEM WHERE IT_PARENT_KEY IN (" + sCaseTypeBookKeys
                                    + ") AND ITEMTYPE_KEY = 'FOLDER' AND ITEM_DELETED IS NULL AND "
                                    + "((DOCUMENT_DATE >= " + Report.App.DataConn.SqlEncode(Report.StartDate) + " AND DOCUMENT_DATE < " + Report.App.DataConn.SqlEncode(Report.EndDate.AddDays(1)) + ") OR "
                                    + "(DATE5 >= " + Report.App.DataConn.SqlEncode(Report.StartDate) + " AND DATE5 < " + Report.App.DataConn.SqlEncode(Report.EndDate.AddDays(1)) + "))";

                // A fresh DataSet on each call replaces any earlier result, so RawData reflects
                // only the last successful query.
                m_dsRawData = new DataSet();
                

               Report.App.DataConn.SqlQuery(szSqlString, m_dsRawData, "ITEM",
               DornenoApp.Db.Index.ITEM_PK);
                // Success means a table came back, even with no rows. With the default EndDate of
                // DateTime.MaxValue, AddDays(1) above throws before any query runs, and the catch
                // returns false.
                bool bRetVal = (m_dsRawData.Tables.Count > 0);
                if (bRetVal)
                {
                    Trace.WriteLine(String.Format("Found {0} cases to include in the report", m_dsRawData.Tables[0].Rows.Count.ToString()));
                }
                if (bRetVal && string.Compare(Report.ReportFileName, "CaseTypeReport.trdx") == 0)
                {
                    // execute a query to extract the due date and due date offset here
                    string szDueDatesQuery = "SELECT NUM1 AS LEGAL , NUM2 AS SERVICE FROM ITEM I, ITEMREL R WHERE I.ITEM_KEY = R.CHILD_KEY AND R.CHILD_TYPE = 'BOOKDATA' AND R.PARENT_KEY = " + sCaseTypeBookKeys + " AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL;";
                    // The hint directs the database to the ITEMREL parent index for alias R.
                    szDueDatesQuery = Report.App.DataConn.AddIndexHint(szDueDatesQuery, Index.IDX_ITEMREL_PAR, "R");
                    DataSet dueDatesDs = new DataSet();
                    // Only the first matching book-data row is used; without one, both terms keep
                    // their earlier values, 0 unless set before.
                    DataRow dataRow = Report.App.DataConn.SqlFirstRow(szDueDatesQuery);
                    if (dataRow != null)
                    {
                        var rp = Report as CaseTypeReport;
                        rp.ServiceDueTerm = DornenoGlobal.ConvertNullToInt32(dataRow["SERVICE"]);
                        rp.LegalDueTerm = DornenoGlobal.ConvertNullToInt32(dataRow["LEGAL"]);
                    }
                }
                return bRetVal;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }
        public bool CollectDepartmentData(string sCaseTypeBookKeys, string sDepartmentName)
        {
            try
            {
                // The department name is upper-cased, its quotes are doubled, and it is matched as
                // a substring: Sales gives LIKE '%SALES%', which also matches PRESALES. A null
                // name throws in ToUpper, and the method returns false.
                string szSqlString = "SELECT " + Report.App.Item.ItemFields +
                                    " FROM ITEM WHERE IT_PARENT_KEY IN (" + sCaseTypeBookKeys + ") AND " + Report.App.DataConn.UpperWhenNeeded("DEPARTMENT")
                                    + " LIKE " + "'%" + sDepartmentName.ToUpper().Replace("'", "''") + "%' AND ITEMTYPE_KEY = 'FOLDER' AND ITEM_DELETED IS NULL AND "
                                    + "((DOCUMENT_DATE >= " + Report.App.DataConn.SqlEncode(Report.StartDate) + " AND DOCUMENT_DATE < " + Report.App.DataConn.SqlEncode(Report.EndDate.AddDays(1)) + ") OR "
                                    + "(DATE5 >= " + Report.App.DataConn.SqlEncode(Report.StartDate) + " AND DATE5 < " + Report.App.DataConn.SqlEncode(Report.EndDate.AddDays(1)) + "))";

                m_DepartmentData = new DataSet();
                Report.App.DataConn.SqlQuery(szSqlString, m_DepartmentData, "ITEM",
                Index.ITEM_PK);

                // As in CollectData, a returned table counts as success whatever its row count.
                return (m_DepartmentData.Tables.Count > 0);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }
    }
}
