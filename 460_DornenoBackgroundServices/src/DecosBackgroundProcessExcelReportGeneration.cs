/*
 * Generates an Excel report in the background and gives the client a DDC URL to open it.
 * BuildStatusURL runs when the request starts: it creates the app, parses the XML in Parameters
 * for the report key, and sets the status file, status URL and operation ID. Work reuses that
 * parsed document and key and reads the file name, action and report name. It then computes the
 * output path with GenerateOutputFilePath, runs ExcelReportMain on it and builds the open URL.
 * When the path stays empty, nothing is generated and the failure status is set. Progress events
 * from the app's item are relayed to the status message and percentage.
 */
using System;
using System.Xml;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

using Dorneno.WorksheetReport;

namespace Dorneno.BackgroundServices
{
    public class DecosBackgroundProcessExcelReportGeneration : DornenoBackgroundProcess
    {
        /// <summary>
        /// Report item key, read from the first element's ITEM_KEY attribute; when BuildStatusURL
        /// has already set it, Work keeps that value.
        /// </summary>
        private string m_sKey = string.Empty;

        /// <summary>
        /// Parsed Parameters, shared with BuildStatusURL; Work parses them only while this is still
        /// null.
        /// </summary>
        private XmlDocument m_xd;

        /// <summary>
        /// Cached description for ToString, built once the key is known.
        /// </summary>
        private string m_sReportDescription = string.Empty;

        public DecosBackgroundProcessExcelReportGeneration()
            : base(false)
        {
            // Progress is stored to a file and the operation ID serves as the process ID;
            // BuildStatusURL sets that ID to key-user.
            StoreProgressToFile = true;
            UseOperationIDAsProcessID = true;
        }

        /// <summary>
        /// Creates an m_App instance.
        /// </summary>
        private void CreateApp()
        {
            // An app made by an earlier call is reused, but the app parameters are applied again
            // on every call.
            if (this.m_App == null)
            {
                m_App = CreateDornenoApp(this.GetName());
            }

            SetDornenoAppParameters();
        }

        public override void Work()
        {
            string sAction = string.Empty;
            string sFileName = string.Empty;
            string sReportName = string.Empty;
            string sOutputDirectory = string.Empty;
            string sOutputFilename = string.Empty;
            string sOutputPath = string.Empty;
            // Stays true unless the report is produced; if it is still true after the main block,
            // the failure status is set.
            bool error = true;

            try
            {
                Trace.WriteLine("DecosBackgroundProcessExcelReportGeneration: Started work method.");
                SetStartTime();

                // Create the app instance
                CreateApp();

                if (m_App != null && Parameters.Length > 0)
                {
                    // Extract data from the document provided in the Parameters string
                    if (m_xd == null)
                    {
                        m_xd = new XmlDocument();
                        m_xd.LoadXml(Parameters);
                    }
                    // The report data is expected as attributes on the first child of the first
                    // node; a missing attribute throws and is only traced.
                    if (m_xd.ChildNodes.Count > 0 && m_xd.ChildNodes[0].ChildNodes.Count > 0 && m_xd.ChildNodes[0].ChildNodes[0].Attributes.Count > 0)
                    {
                        if (m_sKey.Length == 0)
                        {
                            m_sKey = m_xd.ChildNodes[0].ChildNodes[0].Attributes["ITEM_KEY"].Value;
                        }

                        sFileName = m_xd.ChildNodes[0].ChildNodes[0].Attributes["FILE_NAME"].Value;
                        sAction = m_xd.ChildNodes[0].ChildNodes[0].Attributes["ACTION"].Value;
                        sReportName = m_xd.ChildNodes[0].ChildNodes[0].Attributes["EXCELRPT_NAME"].Value;

                        // Detail such as "Sales-SHOW" for a report named Sales with action SHOW.
                        this.ActionDetail = sReportName + "-" + sAction;

                        // Determine the target file path
                        if (sFileName.Length > 0 && sAction.Length > 0)
                        {
                            // An empty file name or action leaves the path empty, which skips
                            // generation.
                            sOutputPath = this.GenerateOutputFilePath(sAction, sFileName);
                        }

                        // Generate Excel report
                        if (m_sKey.Length > 0 && sOutputPath.Length > 0)
                        {
                            sOutputFilename = System.IO.Path.GetFileName(sOutputPath);
                            sOutputDirectory = DornenoFSO.GetDirectoryName(sOutputPath);

                            ExcelReportMain mng = new ExcelReportMain(m_App);
                            // Item progress from the app is relayed to the status while the report
                            // is generated.
                            m_App.Item.OnProgressChanged += new Dorneno.DornenoApp.Item.ProgressChanged(OnGenerateExcelReport);
                            if (mng != null)
                            {
                                System.Diagnostics.Trace.WriteLine("DecosBackgroundProcessExcelReportGeneration: Processing...");
                                mng.ViewExcelReport(m_sKey, sOutputPath);
                            }
                            error = false;
                            this.StatusText = "DONE";
                            this.OutputAction = "OPENURLWITHDDC";
                            // The directory is converted to its short form before it goes into the
                            // URL, and the access token covers that same short directory plus the
                            // file name.
                            m_App.Config.ToShortDornenoPath(ref sOutputDirectory, false);
                            string url = "DecosDC.ddc?DDCAction=open&FilePath=" + sOutputDirectory + "&FileName=" + DornenoGlobal.UrlEncode(sOutputFilename);
                            // EDIT opens the file writable and SHOW adds ReadOnly=1; other actions
                            // get neither flag, and every URL ends with &decos.ddc.
                            if (string.Compare(sAction, "EDIT", true) == 0)
                            {
                                url += "&ExcelReportAction=EDIT";
                            }
                            else if (string.Compare(sAction, "SHOW", true) == 0)
                            {
                                url += "&ReadOnly=1&ExcelReportAction=SHOW";
                            }

                            url += "&AccessToken=" + this.GetAccessToken(DornenoGlobal.AssemblePath(sOutputDirectory, sOutputFilename));
                            this.Output = url + "&decos.ddc";
                            // Pipe-separated key=value pairs; CLOSEME=1 is sent on both success
                            // and failure.
                            this.StatusAdditionalInfo = "CLOSEME=1|OUTPUTACTION=" + this.OutputAction + "|OUTPUTURL=" + this.Output + "|ITEMKEY=" + this.m_sKey;
                        }
                    }
                }

                if (error)
                {
                    this.StatusAdditionalInfo = "CLOSEME=1|ERROR=1";
                    this.StatusText = "REPORT_GENERATING_FAILED";
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                // Always runs: it sets 100% and Done and pushes the final status text through the
                // progress handler.
                this.StatusPercentage = 100;
                this.Done = true;
                this.OnGenerateExcelReport(100, this.StatusText);
                Trace.WriteLine("DecosBackgroundProcessExcelReportGeneration: End work method.");
            }
        }

        /// <summary>
        /// Generates the output file path.
        /// </summary>
        /// <param name="sAction">Excel report action.</param>
        /// <param name="sFileName">File name part of the path.</param>
        /// <returns>Output file path.</returns>
        private string GenerateOutputFilePath(string sAction, string sFileName)
        {
            // Only EDIT and SHOW (case-insensitive) yield a path. Any other action, or a file
            // outside DotRoot under legacy storage, returns an empty path, and Work then reports
            // failure.
            string sOutputPath = string.Empty;
            // Set output path depending on the action
            try
            {
                if (string.Compare(sAction, "EDIT", true) == 0)
                {
                    // Excel report will be generated to existing report file
                    // Use the file name as given for database-based file storage, and a path under the template root for legacy file storage.
                    if (m_App.Config.DatabaseFileStorageEnabled)
                    {
                        sOutputPath = sFileName;
                    }
                    else if (IsInsideFolder(m_App.Config.DotRoot, sFileName))
                    {
                        sOutputPath = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sFileName);
                    }
                }
                else if (string.Compare(sAction, "SHOW", true) == 0)
                {
                    // Excel report will be generated to a temporary file for read-only mode
                    if (m_App.Config.DatabaseFileStorageEnabled)
                    {
                        sOutputPath = sFileName;
                    }
                    else if (IsInsideFolder(m_App.Config.DotRoot, sFileName))
                    {
                        // Copy the report file to temp location (under common path), so that the filename can have a timestamp
                        DateTime tNow = DateTime.Now;
                        // Day, hour, minute and second, two digits each: the 5th at 14:03:09 gives
                        // 05140309, so rep.xlsx becomes rep-05140309.xlsx.
                        string sDateAdd = tNow.Day.ToString("00") + tNow.Hour.ToString("00")
                            + tNow.Minute.ToString("00") + tNow.Second.ToString("00");

                        // Filename unique to user and time
                        string sTempFile = System.IO.Path.GetFileNameWithoutExtension(sFileName) + "-" + sDateAdd + System.IO.Path.GetExtension(sFileName);

                        // Create directory under merge folder to store the temp file
                        string sTempDirPath = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.CommonPath, "~MERGE"), User);
                        // The copy goes to ~MERGE\<User> under the common path, which is created
                        // when absent; SHOW then works on this copy rather than the template.
                        if (!DornenoFSO.DirectoryExists(sTempDirPath))
                        {
                            DornenoFSO.CreateDirectory(sTempDirPath);
                        }

                        // Set source and destination paths for copy
                        string sTempFilePath = DornenoGlobal.AssemblePath(sTempDirPath, sTempFile);

                        // Do the copy
                        DornenoFSO.CopyFile(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sFileName), sTempFilePath);
                        sOutputPath = sTempFilePath;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sOutputPath;
        }

        /// <summary>
        /// Resolves the relative path against the base and checks, ignoring case, that the
        /// normalized result stays under it. Stripping leading slashes keeps the path from becoming
        /// rooted, and the trailing separator stops C:\dotx from passing as inside C:\dot. For
        /// example, base C:\dot with ..\x.xlsx resolves to C:\x.xlsx and returns false. An empty
        /// base means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string sBaseFolder, string sRelativePath)
        {
            string sBase = System.IO.Path.GetFullPath(string.IsNullOrEmpty(sBaseFolder) ? "." : sBaseFolder);
            if (!sBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                sBase += System.IO.Path.DirectorySeparatorChar;
            }
            string sFull = System.IO.Path.GetFullPath(System.IO.Path.Combine(sBase, sRelativePath.TrimStart('\\', '/')));
            return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets the status message first, then the percentage.
        /// </summary>
        private void OnGenerateExcelReport(int iProgress, string sStatus)
        {
            this.SetStatusMessage(sStatus);
            this.StatusPercentage = iProgress;
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_EXCELREPORT";
        }

        /// <summary>
        /// Always re-parses Parameters and overwrites m_xd and m_sKey; on failure the current
        /// StatusURL is returned unchanged.
        /// </summary>
        public override string BuildStatusURL()
        {
            //This method is used to build the status url in a startsec request.
            try
            {
                CreateApp();

                m_App.User.LoadUserData(this.User);

                m_xd = new XmlDocument();
                m_xd.LoadXml(Parameters);
                m_sKey = m_xd.ChildNodes[0].ChildNodes[0].Attributes["ITEM_KEY"].Value;

                DornenoRpt.DornenoRpt x = new DornenoRpt.DornenoRpt(m_App);
                x.Key = m_sKey;

                this.StatusFilePath = x.StatusFilePath;
                this.StatusURL = x.StatusHTMLURL;
                // For key K1 and user U the operation ID is K1-U.
                this.OperationID = m_sKey + "-" + User;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
            return this.StatusURL;
        }

        public override string ToString()
        {
            try
            {
                // Builds the description once by appending the report item's TEXT1 in brackets; on
                // any error the base string is returned.
                if (m_sReportDescription.Length == 0 && m_sKey.Length > 0)
                {
                    DornenoRpt.DornenoRpt x = new DornenoRpt.DornenoRpt(m_App);
                    x.Key = m_sKey;

                    m_sReportDescription = base.ToString()
                        + " [" + DornenoGlobal.ConvertNullAndTrim(x.ReportItem.ItemDataRow["TEXT1"]) + "]";
                }

                if (m_sReportDescription.Length > 0)
                {
                    return m_sReportDescription;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return base.ToString();
        }
    }
}
