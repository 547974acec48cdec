/*
 * Runs one scan-tree operation for a document, read from XML job parameters: link, unlink, merge,
 * delete, node drop or on-demand processing. A ScanListManager does the actual work. Work checks
 * the parameters and calls ProcessScanPages once with the selected node keys. It turns the
 * "OK|..." or "ALERT|..." result into a pipe-separated StatusAdditionalInfo string of key=value
 * pairs for the front end. Progress from Item events and from the manager's callback both flow
 * through OnScanPageProgressChange, with WriteProgress mapping counts onto the 30 to 100 percent
 * range. BuildStatusURL derives the status file and operation ID from the document key and user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Decos.TorraDex;
using Dorneno.TorraDex;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Process the ScanPage, This is a replace fuction for all the Link/Unlink and other "ScanPages Functions".
    /// </summary>
    internal class
        DecosBackgroundProcessScanPageProcessor : DornenoBackgroundProcess
    {
        /// <summary>
        /// Cache for ToString, filled on its first successful call.
        /// </summary>
        private string m_sReportDescription = String.Empty;

        // 100% - 30%
        private const double START_PERCENTAGE = 30;

        //Every 25 pages a call is made to fire an event regarding the progress of the relinking of scans.
        private const Int32 SCANPAGES_BLOCKSIZE = 25;

        /// <summary>
        /// m_App is created here because Work, BuildStatusURL and ToString all use it and none of
        /// them creates it.
        /// </summary>
        public DecosBackgroundProcessScanPageProcessor()
            : base(false)
        {
            m_App = this.CreateDornenoApp(this.GetName());
            this.UseOperationIDAsProcessID = true;
            this.StoreProgressToFile = true;
        }

        public override void Work()
        {
            try
            {
                //We need to add this to fix the "NULL status files issue" 
                m_App.IsAdminApp = false;

                // Status ID's to display on the frontend
                StatusAdditionalInfo = String.Empty;
                SetStartTime();
                m_App.Item.OnProgressChanged += new Item.ProgressChanged(this.OnScanPageProgressChange);
                WriteToProfiler("Starting Scan link processor with parameters:" + Parameters, "Work");
                // Without parameters nothing runs, StatusAdditionalInfo stays empty and the job
                // still ends DONE at 100 percent.
                if ((this.Parameters.Length > 0)) 
                {
                    string sDocumentItemKey = DornenoGlobal.ConvertNullAndTrim(
                        GetParameterFromXml("DOCUMENTITEMKEY"));
                    string sAction = DornenoGlobal.ConvertNullAndTrim(
                        GetParameterFromXml("ACTION"));
                    string sTargetID = DornenoGlobal.ConvertNullAndTrim(
                        GetParameterFromXml("TARGETID"));
                    int totalPages = DornenoGlobal.ConvertNullToInt32(
                        GetParameterFromXml("TOTALPAGES"));
                    string sSelectedNodes = DornenoGlobal.ConvertNullAndTrim(
                        GetParameterFromXml("SELECTEDNODES"));

                    // The operation runs only with a non-empty selection, except SPROCESSONDEMAND,
                    // which needs none; otherwise only the output action and user context are
                    // appended below.
                    if ((sSelectedNodes.Length > 0) || (String.Compare(sAction, "SPROCESSONDEMAND", true) == 0))
                    {
                        bool success = true;
                        bool firstBlock = true;

                        string decosScanLinkResult = string.Empty;
                        string nodesSelected = String.Join("|", sSelectedNodes.Split('|'));

                        // Start of!
                        WriteProgress(1, sSelectedNodes.Split('|').Length);
                        // The result is "OK|" plus a link result, "ALERT|" plus an escaped
                        // message, or other text such as "Nothing to do" or an exception message;
                        // other text counts as success and keeps the original target ID.
                        string sResult = this.ProcessScanPages(sAction, sTargetID, nodesSelected, firstBlock, totalPages, sDocumentItemKey);

                        // A bare "OK" from merge, delete or on-demand does not start with "OK|",
                        // so the link result stays empty and the target ID is reported unchanged.
                        if (sResult.StartsWith("OK|"))
                        {
                            // Drops the "OK|" prefix, e.g. "OK|abc" gives "abc".
                            decosScanLinkResult = sResult.Substring(3, sResult.Length - 3);

                            // added this extra if to handle dropping of DSIs  F9558AVEZ
                            sTargetID = decosScanLinkResult;
                            if ((sTargetID.StartsWith("batch:")) && (sTargetID.IndexOf(".DSI") > 0))
                                sTargetID = sTargetID.Substring(6, sTargetID.IndexOf(".DSI") - 2);
                        }
                        else if (sResult.StartsWith("ALERT|"))
                        {
                            // The text after "ALERT|" is sent as the CLOSEME value with success
                            // set to false, so no ITEMKEY or SCANLINKRESULT is added.
                            StatusAdditionalInfo = "CLOSEME=" + DornenoGlobal.JSEscape(sResult.Substring(6, sResult.Length - 6)) + "|ERROR=0";
                            success = false;
                        }

                        firstBlock = false;

                        // A non-empty link result replaces the target ID reported below.
                        if (decosScanLinkResult.Length > 0)
                            sTargetID = decosScanLinkResult;

                        if (success)
                        {
                            StatusAdditionalInfo = "ITEMKEY=" + sDocumentItemKey + "|CLOSEME=1|ERROR=0";
                            // Pipes in the target ID become '~' because '|' separates the
                            // key=value pairs, e.g. "a|b" is sent as "a~b".
                            StatusAdditionalInfo = StatusAdditionalInfo +
                                "|SCANLINKRESULT=" + sTargetID.Replace("|", "~");
                        }
                    }

                    OutputAction = "REFRESHSCANTREE";
                    // The string ends like
                    // "...|OUTPUTACTION=REFRESHSCANTREE|USERCONTEXT=ACTION~SLINK"; with no
                    // selection it starts with the '|' separator.
                    StatusAdditionalInfo = StatusAdditionalInfo + "|" + "OUTPUTACTION=" + OutputAction;
                    StatusAdditionalInfo += "|USERCONTEXT=ACTION~" + sAction;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only traced here: the job still ends DONE at 100 percent and the
                // status does not carry the error.
                Trace.WriteLine(ex);
            }

            this.StatusPercentage = 100;
            this.Done = true;
            this.StatusText = "DONE";
        }

        /// <summary>
        /// Progress call back for the ScanListManager
        /// </summary>
        private bool WriteProgress(int iCurrent, int iTotal)
        {
            // SCANTREE_BUSY is a localized template whose %1 and %2 receive the current and total
            // counts.
            string sMessage = m_App.LoadString("SCANTREE_BUSY").Replace("%1", iCurrent.ToString()).Replace("%2", iTotal.ToString());
            // Maps progress onto 30 to 100: 1 of 4 gives 30 + 70/4 = 47.5, cast to 47, which
            // OnScanPageProgressChange shows as 48. The return value is always true.
            OnScanPageProgressChange((Int32)(START_PERCENTAGE + iCurrent * (100.0 - START_PERCENTAGE) / iTotal), sMessage);
            return true;
        }

        //Core functionality for the linking of two scan-selections using the parameters that where passed, that is, wheter it is a
        //link (drag and drop) or an unlink action.
        private string ProcessScanPages(
            string sAction,
            string sTargetID,
            string sSelection,
            bool bFirstBlock,
            int iTotalPages,
            string sDocumentItemKey
            )
        {
            try
            {
                // SOURCEID and CREATESCANCOPY are read here from the job parameters rather than
                // passed in by Work.
                string sSourceID = DornenoGlobal.ConvertNullAndTrim(GetParameterFromXml("SOURCEID"));
                bool createScanCopy = DornenoGlobal.ConvertNullToBool(GetParameterFromXml("CREATESCANCOPY"));

                // build array from itemkey1|itemkey2|itemkey3 ... -> selectedKeys[i] = itemkeyi
                string[] selectedKeys = new string[0];
                if ((sSelection != null) && (sSelection.Length > 0))
                    selectedKeys = sSelection.Split('|');

                ScanListManager scanlistmanager = new ScanListManager();
                scanlistmanager.DornenoApp = m_App;
                scanlistmanager.UserKey = m_App.User.UserName;
                scanlistmanager.ItemKey = sDocumentItemKey;
                scanlistmanager.SetProgressCallback(WriteProgress);

                List<string> linkedScans = new List<string>();
                List<string> linkedFiles = new List<string>();
                List<string> unlinkedScans = new List<string>();
                List<string> unlinkedFiles = new List<string>();
                // SortScanPages fills four lists from the selected keys, and each action below
                // uses the lists it needs.
                ScanListManager.SortScanPages(selectedKeys, ref linkedScans, ref linkedFiles, ref unlinkedScans, ref unlinkedFiles);

                string decosScanLinkResult = string.Empty;
                // Every case except NODEDROP returns from inside the switch. The drag-and-drop
                // code after it therefore runs only for NODEDROP, and only when source and target
                // IDs differ when compared case-insensitively.
                switch (sAction.ToUpper())
                {
                    case "NODEDROP":
                        {
                            // Check to see if the dropid is a fixed item
                            if (String.Compare(sSourceID, sTargetID, true) == 0)
                            {
                                return "Nothing to do";
                            }
                            break;
                        }
                    case "SLINK":
                        {
                            string sValidPath = scanlistmanager.ValidShortPath();

                            // A non-empty ValidShortPath result aborts the link and comes back to
                            // Work as an ALERT.
                            if (sValidPath.Length > 0)
                            {
                                return "ALERT|" + DornenoGlobal.JSEscape(sValidPath);
                            }

                            if (linkedScans.Count > 0)
                            {
                                decosScanLinkResult = scanlistmanager.ProcessLinkEvent(linkedScans.ToArray(), sTargetID);
                            }

                            if (unlinkedFiles.Count > 0)
                            {
                                string linkFileResult = scanlistmanager.ProcessLinkFileEvent(unlinkedFiles.ToArray());
                                // When both scans and files are linked, the scan link result wins;
                                // the file result is used only if the scan result is empty.
                                if (String.IsNullOrEmpty(decosScanLinkResult))
                                    decosScanLinkResult = linkFileResult;
                            }
                            return "OK|" + decosScanLinkResult;
                        }
                    case "SUNLINK":
                        {
                            // unlink any selected linked scans from their source DS(I/E)
                            decosScanLinkResult = scanlistmanager.ProcessUnlinkEvent(linkedFiles.ToArray(), iTotalPages, unlinkedScans.ToArray());
                            return "OK|" + decosScanLinkResult;
                        }
                    case "SMERGE":
                        {
                            // merge dropped linked scans with target batch
                            scanlistmanager.ProcessMergeBatchEvent(linkedScans.ToArray(), linkedFiles.ToArray());
                            return "OK";
                        }
                    case "SDELETE":
                        {
                            scanlistmanager.ProcessDeleteScansEvent(linkedScans.ToArray(), linkedFiles.ToArray(), unlinkedScans.ToArray(), unlinkedFiles.ToArray());
                            return "OK";
                        }
                    case "SPROCESSONDEMAND":
                        {
                            OnDemandScanQueue.RequestOnDemandScanProcess(m_App);
                            return "OK";
                        }
                    default:
                        {
                            // This text starts with neither "OK|" nor "ALERT|", so Work still
                            // reports success for an unknown action.
                            return "Invalid action specified: " + sAction;
                        }
                }

                // Set only on the NODEDROP path, just before ProcessDragDropEvent is called.
                scanlistmanager.CreateScanCopy = createScanCopy;

                if (linkedScans.Count > 0 || linkedFiles.Count > 0)
                {
                    decosScanLinkResult = scanlistmanager.ProcessDragDropEvent(
                        sSourceID,
                        sTargetID,
                        linkedScans.ToArray(),
                        linkedFiles.ToArray(),
                        bFirstBlock,
                        iTotalPages);
                }
                // When source and target lie in the same scan area, ProcessFileNodeDropEvent is
                // skipped.
                if (!FileNodeDropOnSameArea(sSourceID, sTargetID))
                {
                    // unlinkedScans goes in as the first list, whose entries get unlinked, and
                    // unlinkedFiles as the second, whose entries get linked; any drag-and-drop
                    // result is kept.
                    decosScanLinkResult = ProcessFileNodeDropEvent(scanlistmanager, unlinkedScans, unlinkedFiles, decosScanLinkResult);
                }

                return "OK|" + decosScanLinkResult;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // The message is returned without a prefix, so Work treats it as a success.
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns sNewTargetID unchanged unless it was empty and a file link produced a result;
        /// any null argument makes it do nothing. NodeDrop is set on the manager before the unlink
        /// call.
        /// </summary>
        private string ProcessFileNodeDropEvent(ScanListManager slm, List<string> lstLinkedFiles, List<string> lstUnLinkedFiles, string sNewTargetID)
        {
            if (slm != null && lstLinkedFiles != null && lstUnLinkedFiles != null)
            {
                if (lstUnLinkedFiles.Count > 0)
                {
                    string linkFileResult = slm.ProcessLinkFileEvent(lstUnLinkedFiles.ToArray());
                    if (String.IsNullOrEmpty(sNewTargetID))
                        sNewTargetID = linkFileResult;
                }
                if (lstLinkedFiles.Count > 0)
                {
                    slm.NodeDrop = true;
                    slm.ProcessUnlinkFileEvent(lstLinkedFiles.ToArray());
                }
            }
            return sNewTargetID;
        }

        /// <summary>
        /// Lower-cases both IDs and returns true when the drop stays within one area. For example,
        /// source "root_root_files_1" with target "root_root_files_2" gives true, as does an
        /// unlinked-files source dropped on a ".dsi" target. Empty IDs or an exception give false.
        /// </summary>
        private bool FileNodeDropOnSameArea(string sSourceID, string sTargetID)
        {
            bool noSpecialActionNeeded = false;
            try
            {
                if (!string.IsNullOrEmpty(sSourceID) && !string.IsNullOrEmpty(sTargetID))
                {
                    sSourceID = sSourceID.ToLower();
                    sTargetID = sTargetID.ToLower();

                    bool dropOnUnlinkedScansArea = sSourceID.StartsWith("root_root_unlinkedfiles") && (sTargetID.StartsWith("root_root_unlinkedfiles") || sTargetID.IndexOf("dstunlinkedscantreecontainercell") >= 0 || sTargetID.IndexOf(".dsi") > 0);
                    bool dropOnLinkedScansArea = sSourceID.StartsWith("root_root_files_") && (sTargetID.StartsWith("root_root_files_") || sTargetID.IndexOf("dstlinkedscantreecontainercell") >= 0 || sTargetID.IndexOf("root_scans") > 0);

                    noSpecialActionNeeded = dropOnUnlinkedScansArea || dropOnLinkedScansArea;

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return noSpecialActionNeeded;
        }

        private void OnScanPageProgressChange(int iProgress, string sStatus)
        {
            Trace.WriteLine("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus);
            WriteToProfiler("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus, "OnScanPageProgrssChange");
            // An empty status keeps the previous message and text and changes only the percentage.
            if (sStatus.Length > 0)
            {
                this.StatusMessage = DornenoGlobal.JSEscape(sStatus);
                this.StatusText = sStatus;
            }

            // Clamped to 99 so the +1 below never takes the percentage past 100; the trace lines
            // above log the unclamped value plus one.
            if (iProgress > 99)
            {
                iProgress = 99; // keept as is!
            }
            this.StatusPercentage = iProgress + 1;
        }
        public override string GetName()
        {
            return "BACKGROUNDSERVICE_SCANLINKPROCESSOR";
        }


        /// <summary>
        /// Builds the status URL.
        /// </summary>
        public override string BuildStatusURL()
        {
            try
            {
                this.m_App.User.LoadUserData(User);
                string sDocumenItemKey = GetParameterFromXml("DOCUMENTITEMKEY");
                StatusFilePath = this.m_App.Item.GetStatusFilePath(sDocumenItemKey, "DOCUMENT");
                StatusURL = this.m_App.Item.GetStatusFileHTMLURL(sDocumenItemKey);
                // The operation ID joins the document key and the user, e.g. "K1-user1".
                OperationID = sDocumenItemKey + "-" + User;
                //Make sure that the previous status file is deleted.
                if (DornenoFSO.FileExists(StatusFilePath))
                {
                    DornenoFSO.DeleteFile(StatusFilePath);
                }
            }
            catch (Exception ex)
            {
                // On failure the exception is traced and StatusURL is returned as it was.
                Trace.WriteLine(ex.ToString());
            }
            return StatusURL;
        }

        public override string ToString()
        {
            try
            {
                // Built once from the ACTION and TOTALPAGES parameters, e.g. the base text
                // followed by " [SLINK: 12 pages]", and reused on later calls.
                if (m_sReportDescription.Length == 0)
                {
                    string sAction = DornenoGlobal.ConvertNullAndTrim(GetParameterFromXml("ACTION"));
                    int totalPages = (int) DornenoGlobal.ConvertNullToInt32(GetParameterFromXml("TOTALPAGES"));
                    m_sReportDescription = base.ToString() + " [" + sAction + ": " + totalPages.ToString() + " pages]";
                }

                if (m_sReportDescription.Length > 0) return m_sReportDescription;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            // Reached only when reading the parameters threw, since a built description is never
            // empty.
            return base.ToString();
        }
    }
}
