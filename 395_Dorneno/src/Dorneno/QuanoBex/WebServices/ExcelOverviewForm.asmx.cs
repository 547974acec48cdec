/*
 * Serves browser-side callers that manage Excel report items: creating the item, saving its name
 * and creating its workbook file, deleting it, reading its details, listing linked and
 * not-yet-linked overviews, and adding or removing overview links. Each public method first
 * authorizes the token with QuanoBexGlobal.InitAndAuthorizeApp, which fills m_App by reference.
 * The work then goes through GaltaNiaGeneral item records, ExcelReportMain or direct queries on
 * the ITEM table. Exceptions are written to Trace and turned into a default result (empty string,
 * null array entries or false). m_oExcelReport is cached per service instance, and three methods
 * act only while it is still null.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Collections.Generic;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.WorksheetReport;
using System.Diagnostics;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// ScriptService lets client script call these web methods as well as SOAP clients.
    /// </summary>
    [WebService(Namespace = "http://www.dorneno.example/QuanoBex/WebServices")]
    [System.Web.Script.Services.ScriptService]
    public class ExcelOverviewFormService : WebService
    {
        /// <summary>
        /// Filled by reference in QuanoBexGlobal.InitAndAuthorizeApp; stays null until a call on
        /// this instance authorizes. GetLinkedOverviews skips authorization when it is already set.
        /// </summary>
        private App m_App = null;
        /// <summary>
        /// Created on demand. GetLinkedOverviews, AddReports and RemoveReports do their work only
        /// while this is null. Once SaveExcelOverview or one of them has set it on the same
        /// instance, later calls of those three return an empty string or false.
        /// </summary>
        private ExcelReportMain m_oExcelReport = null;

        /// <summary>
        /// Returns a token derived from the caller's remote IP address; no authorization is done
        /// here.
        /// </summary>
        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        /// <summary>
        /// Passes m_App by reference so that a successful authorization leaves it initialized for
        /// later calls on this instance.
        /// </summary>
        private bool InitAndAuthorizeApp(String sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Rejects paths that resolve outside sRoot. GetFullPath resolves ".." segments before the
        /// comparison, which ignores case. For example, with root C:\data, C:\data\x.xlsx gives
        /// true, while C:\data\..\other\x.xlsx (which becomes C:\other\x.xlsx) and
        /// C:\database\x.xlsx give false. A null or empty root is treated as the current directory.
        /// </summary>
        private static bool IsPathInsideRoot(String sRoot, String sPath)
        {
            // Trailing separators are trimmed from both values, so "C:\data\" and "C:\data"
            // compare as equal roots.
            char[] acSeparators = new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
            String sFullRoot = System.IO.Path.GetFullPath(String.IsNullOrEmpty(sRoot) ? "." : sRoot).TrimEnd(acSeparators);
            String sFullPath = System.IO.Path.GetFullPath(sPath).TrimEnd(acSeparators);
            // The root must be followed by a separator so that a sibling folder that only shares a
            // prefix, such as C:\database against C:\data, does not pass.
            return sFullPath.Equals(sFullRoot, StringComparison.OrdinalIgnoreCase)
                || sFullPath.StartsWith(sFullRoot + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the new item's key. It returns an empty string when authorization fails, when
        /// NewItem reports failure or when an exception is thrown before the key is read.
        /// </summary>
        [WebMethod]
        public String NewExcelOverview(String sToken)
        {
            String sExcelReportKey = String.Empty;
            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context))
                {
                    // Create the new item record.
                    GaltaNiaGeneral oGaltaNia = new GaltaNiaGeneral();
                    oGaltaNia.Application = this.m_App;

                    // ItemKey is read only when NewItem reports success.
                    if (oGaltaNia.NewItem("RPTEXCEL", "EXCELREPORT"))
                    { 
                        // The key is stored before the rights are set. If
                        // SetDefaultAdminLevelRights throws, the catch still returns this key for
                        // an item that already exists.
                        sExcelReportKey = oGaltaNia.ItemKey;

                        // Grant admin level access to group Admins when applicable.
                        m_App.ItemAdminLevel.SetDefaultAdminLevelRights(oGaltaNia.ItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sExcelReportKey;
        }


        ///<summary>
        /// Add or update an excel overview record
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public String SaveExcelOverview(String sToken, String sExcelReportKey, String sXml)
        {
            // The result is the stored file name (SUBJECT1), "FAILED|" plus the usage message, or
            // an empty string. An empty string comes back for an unchanged or unreadable document,
            // failed authorization or an exception.
            String sReturn = string.Empty;

            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context))
                {
                    // Create XmlDocument.
                    XmlDocument oXml = DornenoGlobal.CreateXmlDocument(sXml, true, true);
                    // Both the parsed document and its root element must exist; otherwise nothing
                    // is saved.
                    if (oXml != null && oXml.DocumentElement != null)
                    {
                        XmlAttribute oAttrChanged = oXml.DocumentElement.Attributes["changed"];
                        // Only a root carrying changed="1" is saved. Any other value, or a missing
                        // attribute, leaves the record untouched and returns an empty string.
                        if (oAttrChanged != null && oAttrChanged.Value == "1")
                        {
                            GaltaNiaGeneral oGaltaNia = new GaltaNiaGeneral(sExcelReportKey, this.m_App);

                            XmlNode oItem = oXml.DocumentElement;
                            String sExcelOverviewName = String.Empty;
                            // Only direct children of the root are examined, and only
                            // EXCEL_OVERVIEW_NAME is used; other elements are ignored. With
                            // several name elements, the last one wins for TEXT1.
                            foreach (XmlNode oNode in oItem)
                            {
                                if (oNode.Name == "EXCEL_OVERVIEW_NAME")
                                {
                                    sExcelOverviewName = oNode.InnerText;
                                    oGaltaNia.ItemDataRow["TEXT1"] = sExcelOverviewName;

                                    // Add excel overview when SUBJECT1 (file name) is empty.
                                    if (DornenoGlobal.ConvertNullAndTrim(oGaltaNia.ItemDataRow["SUBJECT1"]).Length == 0)
                                    {
                                        this.m_oExcelReport = new ExcelReportMain(this.m_App);
                                        if (m_oExcelReport != null)
                                        {
                                            // The new workbook is based on Include\EvdaBex.xlsx
                                            // under the application's physical path, and the value
                                            // AddNewExcelReport returns becomes the item's
                                            // SUBJECT1.
                                            oGaltaNia.ItemDataRow["SUBJECT1"] = m_oExcelReport.AddNewExcelReport(DornenoGlobal.AssemblePath(Context.Request.PhysicalApplicationPath, "\\Include\\EvdaBex.xlsx"), sExcelOverviewName, sExcelReportKey);
                                        }
                                    }
                                }
                            }
                            // Commit runs even when no EXCEL_OVERVIEW_NAME element was found, so a
                            // changed="1" document with no name still commits the item.
                            oGaltaNia.Commit();

                            // The usage status is checked after Commit, so a "FAILED|" result
                            // comes back for a record that has already been written.
                            if (m_App.DailyUsage.Status != DailyUsageStatus.Ok)
                            {
                                // Usage check failed.
                                sReturn = "FAILED|" + m_App.DailyUsage.StatusMessage;
                                return sReturn;
                            }

                            // Returning SUBJECT1 tells the caller which file name is now attached,
                            // including one just created above.
                            sReturn = DornenoGlobal.ConvertNullAndTrim(oGaltaNia.ItemDataRow["SUBJECT1"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sReturn;
        }


        ///<summary>
        /// Delete an excel overview record
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public bool DeleteExcelOverview(String sToken, String sItemKey)
        {
            // Stays false on failed authorization or any exception; it becomes true once every
            // step below has run, whatever DeleteItem itself reports.
            bool bDeleted = false;
            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context))
                {
                    GaltaNiaGeneral oItem = new GaltaNiaGeneral(sItemKey, this.m_App);
                    oItem.DeleteItem();

                    // SUBJECT1 is read from the in-memory data row after DeleteItem, so the file
                    // name is still available for the usage update and the file removal.
                    String sPath = DornenoGlobal.ConvertNullAndTrim(oItem.ItemDataRow["SUBJECT1"]);
                    if (sPath.Length > 0)
                    {
                        // SUBJECT1 holds a path relative to Config.DotRoot; it is made absolute
                        // before the length is measured.
                        sPath = DornenoGlobal.AssemblePath(this.m_App.Config.DotRoot, sPath);

                        // Decrease Daily usage when excel report file is stored in a physical file.
                        DornenoDailyUsage oDornenoDailyUsage = new DornenoDailyUsage(this.m_App);
                        // The file length is measured here, before the optional delete below;
                        // reversing the order would lose the size to subtract from daily usage.
                        oDornenoDailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.DeleteDocument, DornenoFSO.FileLength(sPath));
                    }

                    // The physical file is removed only when Config.DeleteFiles is on; otherwise
                    // only the record and the usage figure change.
                    if (this.m_App.Config.DeleteFiles)
                    { 
                        // Delete physical file connected to the item record.
                        DornenoFSO.DeleteFile(sPath);
                    }

                    bDeleted = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bDeleted;
        }

        ///<summary>
        /// Get the name, file name and linked overviews of an excel overview record
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public String[] GetExcelOverviewInfo(String sToken, String sItemKey)
        {
            // Slot 0 is the name (TEXT1), slot 1 the file name (SUBJECT1) and slot 2 the
            // linked-overviews XML. All three stay null when authorization fails, the item is
            // missing or deleted, or an exception occurs.
            String[] asInfo = new String[3];
            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context))
                {
                    // The SqlEncode output is inserted without extra quotes. Rows marked
                    // ITEM_DELETED are excluded.
                    String sSql = "SELECT TEXT1, SUBJECT1 FROM ITEM WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sItemKey) + " AND ITEM_DELETED IS NULL";
                    DataRow oRow = m_App.DataConn.SqlFirstRow(sSql, Dorneno.DornenoApp.Db.Index.Key);
                    if (oRow != null)
                    {
                        asInfo[0] = DornenoGlobal.ConvertNullAndTrim(oRow["TEXT1"]);
                        asInfo[1] = DornenoGlobal.ConvertNullAndTrim(oRow["SUBJECT1"]);
                        // m_App is already set at this point, so GetLinkedOverviews skips its own
                        // authorization step.
                        asInfo[2] = GetLinkedOverviews(sToken, sItemKey, asInfo[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return asInfo;
        }

        ///<summary>
        /// Gets all overviews that are linked to the excel report with the given key.
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public String GetLinkedOverviews(String sToken, String sItemKey, String sFileName)
        {
            // Returns the linked overview rows (ITEM_KEY, TEXT1, ordered by TEXT1) as XML from
            // DataTableToXml. It returns an empty string when no keys or rows are found, when the
            // file path falls outside DotRoot, or on any failure.
            String strResult = String.Empty;
            try
            {
                // Authorizes only when m_App is still null, which lets GetExcelOverviewInfo call
                // this method in-process after it has authorized.
                if (m_App == null)
                {
                    if (!QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context))
                    {
                        return String.Empty;
                    }
                }

                if (m_oExcelReport == null && m_App != null)
                {
                    this.m_oExcelReport = new ExcelReportMain(this.m_App);

                    if (m_oExcelReport != null)
                    {
                        // sFileName arrives relative to DotRoot. After joining, IsPathInsideRoot
                        // rejects names such as "..\x.xlsx" that resolve outside the root.
                        sFileName = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sFileName);
                        if (!IsPathInsideRoot(m_App.Config.DotRoot, sFileName))
                        {
                            return String.Empty;
                        }

                        List<String> oList = m_oExcelReport.GetLinkedReportKeys(sItemKey, sFileName);
                        if (oList != null && oList.Count > 0)
                        {
                            // '%KEY%' is a placeholder that is replaced below according to how
                            // many keys were found.
                            String sSql = "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE ITEM_KEY='%KEY%' AND ITEM_DELETED IS NULL ORDER BY TEXT1";

                            String sSqlexpr = String.Empty;
                            // With keys A and B, "='%KEY%'" including the "=" becomes " IN
                            // (encA,encB) ". With one key, only "'%KEY%'" is replaced, giving
                            // ITEM_KEY=encA. Each key goes through SqlEncode first.
                            if (oList.Count > 1)
                            {
                                String[] asKeys = oList.ToArray();
                                for (int i = 0; i < asKeys.Length; i++)
                                {
                                    asKeys[i] = m_App.DataConn.SqlEncode(asKeys[i]);
                                }
                                sSqlexpr = " IN (" + String.Join(",", asKeys) + ") ";
                                sSql = sSql.Replace("='%KEY%'", sSqlexpr);
                            }
                            else if (oList.Count == 1)
                            {
                                sSqlexpr = m_App.DataConn.SqlEncode(oList[0]);
                                sSql = sSql.Replace("'%KEY%'", sSqlexpr);
                            }

                            DataSet ds = new DataSet("ITEM");
                            m_App.DataConn.SqlQuery(sSql, ds, "ITEM", Dorneno.DornenoApp.Db.Index.Key);
                            // An empty result set leaves strResult empty rather than returning an
                            // empty XML table.
                            if (ds.Tables.Count > 0 && ds.Tables["ITEM"].Rows.Count > 0)
                            {
                                strResult = QuanoBexGlobal.DataTableToXml(ds.Tables["ITEM"]);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return strResult;
        }

        ///<summary>
        /// Gets all overviews that are NOT yet linked to the report with the given key.
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public String GetAllNotYetLinkedOverviews(String sToken, String sLinkedOverviewXml)
        {
            // Returns the full OVERVIEWS list, sorted by TEXT1, as XML, minus any ITEM_KEY found
            // under rows/row in sLinkedOverviewXml. An empty input returns the unfiltered list. A
            // null input throws on Length and is caught, giving an empty string.
            String strResult = String.Empty;
            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context))
                {
                    DataTable dt = DornenoListProvider.CreateListProvider("OVERVIEWS", m_App, "TEXT1", String.Empty, String.Empty, String.Empty).GetData();

                    // Filter datatable on overviews that are not yet linked to the excel report.
                    if (sLinkedOverviewXml.Length > 0)
                    {
                        // Create XmlDocument.
                        XmlDocument oXml = DornenoGlobal.CreateXmlDocument(sLinkedOverviewXml, true, true);
                        if (oXml != null)
                        {
                            XmlNodeList oNodes = oXml.SelectNodes("//rows/row/ITEM_KEY");
                            if (oNodes.Count > 0)
                            {
                                String sExpr = String.Empty;
                                // With keys K1 and K2 the loop builds "ITEM_KEY NOT IN
                                // ('K1','K2','". Dropping the last two characters and adding ")"
                                // gives "ITEM_KEY NOT IN ('K1','K2')".
                                if (oNodes.Count > 1)
                                {
                                    sExpr = "ITEM_KEY NOT IN ('";
                                    foreach (XmlNode oNode in oNodes)
                                    {
                                        sExpr += oNode.InnerText + "','";
                                    }
                                    sExpr = sExpr.Substring(0, sExpr.Length - 2) + ")";
                                }
                                else
                                {
                                    // A single key uses an inequality test instead of a
                                    // one-element list, for example ITEM_KEY <> 'K1'.
                                    sExpr = "ITEM_KEY <> '" + oNodes[0].InnerText + "'";
                                }
                                

                                // ToTable copies only the rows the filter leaves visible, so the
                                // XML below contains just the unlinked overviews.
                                dt.DefaultView.RowFilter = sExpr;
                                dt = dt.DefaultView.ToTable();
                            }
                        }
                    }

                    return QuanoBexGlobal.DataTableToXml(dt);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return strResult;
        }

        ///<summary>
        /// Add report
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public bool AddReports(String sToken, string sExcelReportKey, string sFileNameOrDibKey, string[] asReportKeys)
        {
            // Returns ExcelReportMain.AddReport's result, or false when authorization fails,
            // m_oExcelReport already exists, the path check fails or an exception occurs.
            bool bResult = false;

            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context) && this.m_oExcelReport == null && this.m_App != null)
                {
                    this.m_oExcelReport = new ExcelReportMain(this.m_App);
                    // Without database file storage, the parameter is a path relative to DotRoot
                    // and is resolved and checked against the root. With database storage it is
                    // passed to AddReport unchanged.
                    if (!this.m_App.Config.DatabaseFileStorageEnabled)
                    { 
                        sFileNameOrDibKey = DornenoGlobal.AssemblePath(this.m_App.Config.DotRoot, sFileNameOrDibKey);
                        if (!IsPathInsideRoot(this.m_App.Config.DotRoot, sFileNameOrDibKey))
                        {
                            return false;
                        }
                    }
                    bResult = m_oExcelReport.AddReport(sExcelReportKey, sFileNameOrDibKey, asReportKeys);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        ///<summary>
        /// Remove report link
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public bool RemoveReports(String sToken, string sExcelReportKey, string sFileNameOrDibKey, string[] asReportKeys)
        {
            // Mirrors AddReports but calls RemoveReport; the same rules apply to m_oExcelReport
            // and to the path check.
            bool bResult = false;

            try
            {
                if (QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context) && this.m_oExcelReport == null && this.m_App != null)
                {
                    this.m_oExcelReport = new ExcelReportMain(this.m_App);
                    // The path is resolved and checked only when files live on disk; otherwise the
                    // value goes through as given.
                    if (!this.m_App.Config.DatabaseFileStorageEnabled)
                    { 
                        sFileNameOrDibKey = DornenoGlobal.AssemblePath(this.m_App.Config.DotRoot, sFileNameOrDibKey);
                        if (!IsPathInsideRoot(this.m_App.Config.DotRoot, sFileNameOrDibKey))
                        {
                            return false;
                        }
                    }
                    bResult = this.m_oExcelReport.RemoveReport(sExcelReportKey, sFileNameOrDibKey, asReportKeys);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }
    }
}
