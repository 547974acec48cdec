/*
 * Creates, fills and edits Excel report workbooks that live either as files under a configured
 * root folder or as database blobs, chosen by Config.DatabaseFileStorageEnabled. AddNewExcelReport
 * copies a blank template into storage after a daily usage check. ViewExcelReport, AddReport and
 * RemoveReport share one pattern: in database mode the blob is written to a temp file, opened
 * through DornenoOfficeOpenXMLExcelReport, changed, closed, and read back into the blob only on
 * success, and the temp file is deleted in a finally block. GetLinkedReportKeys prefers keys
 * already linked to the report item and otherwise extracts and links them from the workbook. Every
 * method catches exceptions and writes them to Trace instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using GaltaNiaGeneral = Dorneno.GaltaNias.OGaltaNia;

namespace Dorneno.WorksheetReport
{
	/// <summary>
	/// Summary description for ExcelReportMain.
	/// </summary>
	public class ExcelReportMain
    {
        #region Data Members
        /// <summary>
        /// Supplies configuration, daily usage and item progress to every method; the parameterless
        /// constructor leaves it null, so Application must be set before any method is called,
        /// since each method dereferences it.
        /// </summary>
        private App m_App = null;
        /// <summary>
        /// Replaced by each method that opens a workbook, so it only ever refers to the most
        /// recently opened report; on the normal path each method closes it with
        /// CloseSpreadsheetDocument before returning.
        /// </summary>
        private Dorneno.WorksheetReport.DornenoOfficeOpenXMLExcelReport workbook;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ExcelReportMain()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ExcelReportMain(App app)
        {
            m_App = app;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Application.
        /// </summary>
        public App Application
        {
            get { return m_App; }
            set { m_App = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Add new Excel report.
        /// </summary>
        /// <param name="sBlankExcelReportFileName">Blank Excel report file name</param>
        /// <param name="sExcelReportName">Excel report name.</param>
        /// <param name="sExcelReportKey">Excel report item key.</param>
        /// <returns>Excel report FileDib.</returns>
        public string AddNewExcelReport(string sBlankExcelReportFileName, string sExcelReportName, string sExcelReportKey)
        {
            // Stays empty if either name is empty or usage is refused, and also in database mode
            // when the template could not be read into the blob, so an empty result means no
            // usable report file name.
            string sExcelReportFileName = string.Empty;
            try
            {
                // Null arguments throw here, are traced by the catch, and the method returns an
                // empty string.
                if (sBlankExcelReportFileName.Length > 0 && sExcelReportName.Length > 0)
                {
                    // The template's byte length is the amount charged against daily usage, both
                    // when checking and when recording, so the two calls must receive the same
                    // value.
                    long lFileLength = DornenoFSO.FileLength(sBlankExcelReportFileName);
                    if (m_App.DailyUsage.IsUsageAllowed(Dorneno.EvdaBex.DornenoDailyUsage.UsageAction.CreateNewTaskCard, lFileLength))
                    {
                        // The template's extension is appended to the cleaned name, so a blank
                        // ".xlsx" template yields a ".xlsx" report name.
                        sExcelReportName = DornenoGlobal.StripIlligalDirChars(sExcelReportName) + Path.GetExtension(sBlankExcelReportFileName);
                        if (Application.Config.DatabaseFileStorageEnabled)
                        {
                            // A new blob item is created under a freshly generated UID; if the
                            // lookup does not yield an IGaltaNiaBlob, the cast gives null and the
                            // next line throws into the catch.
                            IGaltaNiaBlob _TmpGaltaNiaBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.DornenoGetUID(), Application, "BLOB") as IGaltaNiaBlob;
                            if (_TmpGaltaNiaBlob.NewItem(sExcelReportKey, "BLOB"))
                            {
                                _TmpGaltaNiaBlob.ItemDataRow["SUBJECT2"] = sExcelReportName;
                                _TmpGaltaNiaBlob.ItemDataRow["BOL9"] = "0";
                                // The blob's file name is returned only when the template was read
                                // into the blob's default content, but the item is committed
                                // either way.
                                if (_TmpGaltaNiaBlob.DatabaseBlob.ReadFromDiskToDefault(sBlankExcelReportFileName))
                                {
                                    sExcelReportFileName = _TmpGaltaNiaBlob.FileName;
                                }
                                _TmpGaltaNiaBlob.Commit();
                            }
                        }
                        else
                        {
                            // In file mode the target path is built under Config.DotRoot, and at
                            // the end only its bare file name is returned to the caller.
                            sExcelReportFileName = DornenoGlobal.CorrectTargetFile(m_App.Config.DotRoot, sExcelReportName, false, null);
                            DornenoFSO.CopyFile(sBlankExcelReportFileName, sExcelReportFileName);
                            // Setting Normal clears attributes such as read-only that the copy may
                            // carry over from the template, so later edits can write to the file.
                            File.SetAttributes(sExcelReportFileName, FileAttributes.Normal);
                            sExcelReportFileName = Path.GetFileName(sExcelReportFileName);
                        }
                        // Usage is recorded whenever the check passed, including when the blob
                        // item could not be created.
                        m_App.DailyUsage.UpdateDailyUsage(Dorneno.EvdaBex.DornenoDailyUsage.UsageAction.CreateNewTaskCard, lFileLength);
                    }
                    else
                    {
                        sExcelReportFileName = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sExcelReportFileName;
        }

        /// <summary>
        /// View/Render Excel report in Excel client
        /// </summary>
        /// <param name="sReportKey">Report item key displayed in Excel report</param>
        /// <param name="sFileNameOrDibKey">Excel report file name including path or Excel report item key.</param>
        public void ViewExcelReport(string sReportKey, string sFileNameOrDibKey)
        {
            // Null until a temp path is known; the finally block deletes only a non-empty path, so
            // an unparsable key leaves nothing to remove.
            string sTempFileName = null;
            try
            {
                if (sFileNameOrDibKey.Length > 0 && sReportKey.Length > 0)
                {
                    IGaltaNiaBlob itemBlog = null;
                    if (Application.Config.DatabaseFileStorageEnabled)
                    {
                        // Filename contain a DIB key
                        string[] sUcn = sFileNameOrDibKey.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                        // The blob key is the second path segment; on Windows "DIB\K1" and
                        // "\DIB\K1" both split into "DIB" and "K1", giving key "K1". With fewer
                        // than two segments no temp file is written and sTempFileName stays null.
                        if (sUcn != null && sUcn.Length > 1)
                        {
                            string sKey = sUcn[1];
                            itemBlog = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "BLOB") as IGaltaNiaBlob;
                            // The temp name joins TempPath and the key, then appends a timestamp
                            // string and the blob's extension.
                            sTempFileName = DornenoGlobal.AssemblePath(Application.Config.TempPath, sKey) + DornenoGlobal.TimestampString() + itemBlog.Extension;
                            itemBlog.DatabaseBlob.WriteDefaultToDisk(sTempFileName);
                        }
                    }
                    else
                    {
                        // In file mode the caller's file is edited in place; the finally block
                        // deletes files only in database mode, so this file is kept.
                        sTempFileName = sFileNameOrDibKey;
                    }
                    if (DornenoFSO.FileExists(sTempFileName))
                    {
                        workbook = new Dorneno.WorksheetReport.DornenoOfficeOpenXMLExcelReport(sReportKey, sTempFileName, this.Application);
                        // Fetch Report Keys Format
                        m_App.Item.Status = "XL_RPT_FETCH_RPT_KEYS";
                        m_App.Item.SetProgress(10);
                        // Report keys are read from the worksheet named "TEMPLATE" and then passed
                        // straight to output generation.
                        List<string> lsReport = workbook.ExtractReportKeys("TEMPLATE");
                        bool result = this.workbook.GenerateReportOutput(lsReport);
                        // The document is closed before the temp file is read back, so the blob
                        // receives the file as saved.
                        workbook.CloseSpreadsheetDocument();
                        if (result)
                        {
                            if (m_App.Config.DatabaseFileStorageEnabled)
                            {
                                // Unlike AddReport and RemoveReport, the result is stored through
                                // the current file version's default representation rather than
                                // ReadFromDiskToDefault.
                                itemBlog.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.ReadFromDisk(sTempFileName);
                            }
                        }
                        // The saving status and 98 percent progress are set whether or not
                        // generation succeeded.
                        m_App.Item.Status = "XL_RPT_SAVING_WORKBOOK";
                        m_App.Item.SetProgress(98);
                    }
                    else
                    {
                        Trace.WriteLine("File not found: " + sTempFileName);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                // Runs after success, failure or an exception, and deletes only the temp copy made
                // in database mode.
                if (Application.Config.DatabaseFileStorageEnabled)
                {
                    // Remove temporarily generated Excel report
                    if (sTempFileName != null && sTempFileName.Length > 0)
                    {
                        DornenoFSO.DeleteFile(sTempFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Add new report from selection.
        /// </summary>
        /// <param name="sExcelReportKey">Excel report item key.</param>
        /// <param name="sFileNameOrDibKey">Excel report file name including path or Excel report item key.</param>
        /// <param name="asNewReportKey">New report to be added.</param>
        /// <returns>TRUE if succeeded FALSE if failed</returns>
        public bool AddReport(string sExcelReportKey, string sFileNameOrDibKey, string[] asNewReportKey)
        {
            bool bResult = false;
            string sTempFileName = null;
            try
            {
                // Only the file argument is checked here, whereas ViewExcelReport also requires a
                // non-empty report key.
                if (sFileNameOrDibKey.Length > 0)
                {
                    IGaltaNiaBlob itemBlog = null;
                    if (Application.Config.DatabaseFileStorageEnabled)
                    {
                        // Filename contain a DIB key
                        string[] sUcn = sFileNameOrDibKey.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                        if (sUcn != null && sUcn.Length > 1)
                        {
                            string sKey = sUcn[1];
                            itemBlog = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "BLOB") as IGaltaNiaBlob;
                            sTempFileName = DornenoGlobal.AssemblePath(Application.Config.TempPath, sKey) + DornenoGlobal.TimestampString() + itemBlog.Extension;
                            itemBlog.DatabaseBlob.WriteDefaultToDisk(sTempFileName);
                        }
                    }
                    else
                    {
                        sTempFileName = sFileNameOrDibKey;
                    }
                    if (DornenoFSO.FileExists(sTempFileName))
                    {
                        workbook = new DornenoOfficeOpenXMLExcelReport(sExcelReportKey, sTempFileName, this.Application);
                        bResult = workbook.AddReport(asNewReportKey);
                        if (bResult)
                        {
                            // Shared strings are updated only after a successful add and before
                            // closing, so the saved file holds them.
                            workbook.UpdateSharedString();
                        }
                        workbook.CloseSpreadsheetDocument();
                        if (bResult)
                        {
                            if (m_App.Config.DatabaseFileStorageEnabled)
                            {
                                // On failure nothing is read back, so the blob keeps its earlier
                                // content and the changed temp copy is discarded by the finally
                                // block.
                                itemBlog.DatabaseBlob.ReadFromDiskToDefault(sTempFileName);
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("File not found: " + sTempFileName);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                if (Application.Config.DatabaseFileStorageEnabled)
                {
                    // Remove temporarily generated Excel report
                    if (sTempFileName != null && sTempFileName.Length > 0)
                    {
                        DornenoFSO.DeleteFile(sTempFileName);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Remove existing report from selection.
        /// </summary>
        /// <param name="sExcelReportKey">Excel report item key.</param>
        /// <param name="sFileNameOrDibKey">Excel report file name including path or Excel report item key.</param>
        /// <param name="asRemoveReportKey">Report to be removed.</param>
        /// <returns>TRUE if succeeded FALSE if failed</returns>
        public bool RemoveReport(string sExcelReportKey, string sFileNameOrDibKey, string[] asRemoveReportKey)
        {
            bool bResult = false;
            string sTempFileName = null;
            try
            {
                if (sFileNameOrDibKey.Length > 0)
                {
                    IGaltaNiaBlob itemBlog = null;
                    if (Application.Config.DatabaseFileStorageEnabled)
                    {
                        // Filename contain a DIB key
                        string[] sUcn = sFileNameOrDibKey.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                        if (sUcn != null && sUcn.Length > 1)
                        {
                            string sKey = sUcn[1];
                            itemBlog = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "BLOB") as IGaltaNiaBlob;
                            sTempFileName = DornenoGlobal.AssemblePath(Application.Config.TempPath, sKey) + DornenoGlobal.TimestampString() + itemBlog.Extension;
                            itemBlog.DatabaseBlob.WriteDefaultToDisk(sTempFileName);
                        }
                    }
                    else
                    {
                        sTempFileName = sFileNameOrDibKey;
                    }
                    if (DornenoFSO.FileExists(sTempFileName))
                    {
                        workbook = new DornenoOfficeOpenXMLExcelReport(sExcelReportKey, sTempFileName, this.Application);
                        // No shared string update follows a removal, unlike AddReport.
                        bResult = workbook.RemoveReport(asRemoveReportKey);
                        workbook.CloseSpreadsheetDocument();
                        if (bResult)
                        {
                            if (m_App.Config.DatabaseFileStorageEnabled)
                            {
                                // As in AddReport, the edited temp file replaces the blob's
                                // default content only when the removal succeeded.
                                itemBlog.DatabaseBlob.ReadFromDiskToDefault(sTempFileName);
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("File not found: " + sTempFileName);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                if (Application.Config.DatabaseFileStorageEnabled)
                {
                    // Remove temporarily generated Excel report
                    if (sTempFileName != null && sTempFileName.Length > 0)
                    {
                        DornenoFSO.DeleteFile(sTempFileName);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Get linked report keys.
        /// </summary>
        /// <param name="sExcelReportKey">Exce reportl item key.</param>
        /// <param name="sFileName">File name.</param>
        /// <returns>List of report item keys.</returns>
        public List<string> GetLinkedReportKeys(string sExcelReportKey, string sFileName)
        {
            List<string> lsReportKeyList = null;
            try
            {
                // Wraps the Excel report item by key so its relations can be read and new links
                // added.
                GaltaNiaGeneral galtaNiaGeneral = new GaltaNiaGeneral(sExcelReportKey, m_App);
                // Fetches the keys of REPORT items related through EXCELREPORTREPORT; any
                // non-empty result is returned at once and the workbook is never opened.
                string[] sKeys = galtaNiaGeneral.GetRelItemKeys("REPORT", "EXCELREPORTREPORT", true);
                if (sKeys != null && sKeys.Length > 0)
                {
                    lsReportKeyList = new List<string>(sKeys);
                    return lsReportKeyList;
                }
                else if (sKeys == null || sKeys != null && sKeys.Length == 0)
                {
                    // Here sFileName is used directly as a disk path with no blob lookup; an empty
                    // name returns null.
                    if (sFileName.Length > 0)
                    {
                        if (DornenoFSO.FileExists(sFileName))
                        {
                            workbook = new DornenoOfficeOpenXMLExcelReport(sExcelReportKey, sFileName, m_App);
                            // Keys come from the "TEMPLATE" worksheet, the same sheet
                            // ViewExcelReport reads.
                            lsReportKeyList = workbook.ExtractReportKeys("TEMPLATE");
                            workbook.CloseSpreadsheetDocument();
                            if (lsReportKeyList != null)
                            {
                                // Link all report keys
                                foreach (string sKey in lsReportKeyList)
                                {
                                    // Each extracted key is linked after the document is closed,
                                    // so the next call finds them through the relation instead of
                                    // reopening the file.
                                    galtaNiaGeneral.LinkItemByKey(sKey, "EXCELREPORTREPORT", false, "REPORT");
                                }
                            }
                        }
                        else if (Path.GetFileName(sFileName).Length > 0)
                        {
                            Trace.WriteLine("File not found: " + sFileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            // Null when there are no linked keys and no readable file, or when extraction yields
            // no list.
            return lsReportKeyList;
        }
        #endregion
    }
}
