/*
 * Runs one bulk action, chosen by ActionDetail, in the background and publishes how the browser
 * should follow up. BuildStatusURL takes the first pipe-separated parameter as the item key for
 * the status file, URL and OperationID. Work then obtains the action from
 * PritaNor.GetBulkActionForType, hands it the split parameters and executes it. For print, sign
 * and merge actions it also builds a DornenoDc URL as Output. The action result goes into a global
 * memo under a new UID, and that key travels in StatusAdditionalInfo. The background request
 * record is then stamped as processed or failed.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.Signing.Common;
using Dorneno.SigningService.Client;

namespace Dorneno.BackgroundServices
{
    #region "Classes"

    public class DornenoBackgroundProcessBulkAction : DornenoBackgroundProcess
    {
        private string m_sItemKey = string.Empty;
        /// <summary>
        /// The running action, kept as a field so the progress handler can forward an abort request
        /// to it.
        /// </summary>
        private IPritaNor BulkAction;

        #region "Constructor"

        public DornenoBackgroundProcessBulkAction()
            : base(true)
        {
            // Created in the constructor because BuildStatusURL calls m_App.User before Work runs.
            m_App = CreateDornenoApp(GetName());
            base.StoreProgressToFile = true;
            base.UseOperationIDAsProcessID = true;
        }

        #endregion

        #region "Override Public Methods"

        override public void Work()
        {
            try
            {
                SetStartTime();
                m_App.User = new DornenoUser(m_App, User);
                // By default the status tells the client to close the window; a SENDHTMLMAILING
                // run without preview replaces this with the escaped action result.
                string sHideWindow = "1";

                BulkAction = PritaNor.GetBulkActionForType(ActionDetail, m_App, StandardParameters.BgRequestKey);

                if (Parameters.Length > 0)
                {
                    bool showHtmlMailingPreview = false;
                    BulkAction.Parameters = Parameters.Split('|');
                    BulkAction.OnProgressChanged += new PritaNor.ProgressChanged(BulkAction_OnProgressChanged);
                    BulkAction.ExecuteAction();

                    switch (ActionDetail)
                    {
                        case "SENDHTMLMAILING":
                            // Parameter index 6 holds the preview flag, so this action needs at
                            // least seven pipe-separated parameters.
                            showHtmlMailingPreview = DornenoGlobal.ConvertNullToBool(BulkAction.Parameters[6]);
                            if (showHtmlMailingPreview)
                            {
                                OutputAction = "OPENURLBYSTREAM";
                            }
                            else
                            {
                                sHideWindow = DornenoGlobal.JSEscape(BulkAction.BulkActionResult);
                            }
                            break;
                        case "PRINTRECORDS":
                            OutputAction = "OPENURLWITHDDC";
                            // Both selection keys and the report key go into the URL, and the
                            // access token is computed over the same three keys concatenated in
                            // that order. The tick makes each URL unique.
                            Output = "DornenoDc.ddc?DDCACTION=BULKPRINT&BSK=" + ((IPritaNorPrintRecords)BulkAction).BlobItemSelectionKey + "&MISK=" + ((IPritaNorPrintRecords)BulkAction).MetaDataSelectionKey + "&tick=" + DateTime.Now.Ticks.ToString();
                            Output += "&DataSource=" + ((IPritaNorPrintRecords)BulkAction).ReportKey;
                            Output += "&AccessToken=" + GetAccessToken(((IPritaNorPrintRecords)BulkAction).BlobItemSelectionKey + ((IPritaNorPrintRecords)BulkAction).MetaDataSelectionKey + ((IPritaNorPrintRecords)BulkAction).ReportKey);
                            break;
                        case "SIGNDIGITALLY":
                            OutputAction = "OPENURLWITHDDC";
                            string sBSK = string.Empty;
                            // Without a blob selection BSK stays empty, and the token is then
                            // computed over the report key alone.
                            if (((IPritaNorSignRecords)BulkAction).BlobItemSelection != null)
                            {
                                sBSK = ((IPritaNorSignRecords)BulkAction).BlobItemSelection.ItemKey;
                            }
                            Output = "DornenoDc.ddc?DDCACTION=SIGNBATCH&BSK=" + sBSK;
                            Output += "&DataSource=" + ((IPritaNorSignRecords)BulkAction).ReportKey;
                            Output += "&DigitalSignFile=" + DornenoGlobal.UrlEncode(((IPritaNorSignRecords)BulkAction).DigitalSignFile.path);
                            Output += "&AccessToken=" + GetAccessToken(sBSK + ((IPritaNorSignRecords)BulkAction).ReportKey);
                            Output += "&tick=" + DateTime.Now.Ticks.ToString();
                            break;
                        case "MERGEFILESFROMCASEOVERVIEW":
                            // The merge action reports the merged file path through Status. Status
                            // is reset to "Done" afterwards, so the ERROR check below sees a
                            // normal status instead of a path.
                            if (BulkAction.Status.IndexOf("~Merge", StringComparison.InvariantCultureIgnoreCase) >= 0)
                            {
                                string sMergedFilePath = BulkAction.Status;
                                Output = "DornenoDC.ddc?DDCAction=open&FilePath=" + DornenoGlobal.UrlEncode(Path.GetDirectoryName(sMergedFilePath)) + "&FileName=" + DornenoGlobal.UrlEncode(Path.GetFileName(sMergedFilePath)) + "&tick=" + DateTime.Now.Ticks.ToString();
                                Output += "&AccessToken=" + GetAccessToken(sMergedFilePath);
                                Output += "&tick=" + DateTime.Now.Ticks.ToString();
                                OutputAction = "OPENURLWITHDDC";

                                BulkAction.Status = "Done";
                            }
                            break;
                    } // switch (ActionDetail)

                    // A fresh UID per run keys the stored result; only this key is passed in
                    // BULKACTIONRESULT.
                    string sKey = DornenoGlobal.DornenoGetUID();
                    m_App.Config.SetGlobalMemo(sKey, BulkAction.BulkActionResult, false);

                    StatusAdditionalInfo = "CLOSEME=" + sHideWindow + "|ACTIONTYPE=" + DornenoGlobal.ConvertNullAndTrim(ActionDetail);
                    StatusAdditionalInfo += "|OUTPUTACTION=" + OutputAction;
                    StatusAdditionalInfo += "|OUTPUTURL=" + Output + "|ITEMKEY=" + m_sItemKey + "|BULKACTIONRESULT=" + sKey;

                    if (string.Compare(ActionDetail, "SENDHTMLMAILING", true) == 0)
                    {
                        StatusAdditionalInfo += "|SHOWHTMLMAILINGPREVIEW=" + showHtmlMailingPreview.ToString() + "|TEMPLATEID=" + BulkAction.Parameters[1];
                        StatusAdditionalInfo += "|MAILPREVIEWFILEGUID=" + ((OPritaNorSendHtmlMailing)BulkAction).MailPreviewFileGUID;
                    }

                    // A Status of "ERROR", in any letter case, adds ERROR=1 and reports the failed
                    // message at 100%.
                    if (string.Compare(BulkAction.Status, "ERROR", true) == 0)
                    {
                        StatusAdditionalInfo += "|ERROR=1";
                        BulkAction_OnProgressChanged(100, m_App.LoadString("BULKACTION_FAILED"));
                    }
                } //if (Parameters.Length > 0)

                StatusText = "Done";
                StatusPercentage = 100;
                Done = true;
                Dorneno.DornenoApp.BgRequest.SetProcessedTimestamp(App, StandardParameters.BgRequestKey);

                // Done is already set at this point, so the pause only delays Work's return.
                Thread.Sleep(2000);
            }
            catch (Exception e)
            {
                // On an exception the status info is reduced to CLOSEME=1, and the request is
                // stamped as failed.
                StatusAdditionalInfo = "CLOSEME=1";
                BulkAction_OnProgressChanged(100, m_App.LoadString("BULKACTION_FAILED"));
                Trace.WriteLine(e);
                Dorneno.DornenoApp.BgRequest.SetFailedTimestamp(App, StandardParameters.BgRequestKey);
            }
        }

        void BulkAction_OnProgressChanged(int iStatus, string sStatus) 
        {
            StatusPercentage = iStatus;
            // Only all-upper-case statuses are treated as resource keys. For example,
            // "BULKACTION_FAILED" is translated, while "Done" is shown as given, and a key without
            // a translation is kept.
            if (m_App != null && sStatus == sStatus.ToUpper())
            {
                string sTranslation = m_App.LoadString(sStatus);
                if (!string.IsNullOrEmpty(sTranslation))
                {
                    sStatus = sTranslation;
                }
            }
            StatusText = sStatus;
            StatusMessage = DornenoGlobal.JSEscape(sStatus);


            // The abort flag reaches the action only when a progress event arrives.
            if (ShouldAbort && BulkAction != null)
            {
                BulkAction.ShouldAbort = true;
            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_BULKACTION";
        }

        public override string BuildStatusURL() 
        {
            try
            {
                m_App.User.LoadUserData(this.User);

                // The first parameter is the item key; empty Parameters splits into one empty
                // string, giving an empty key.
                m_sItemKey = DornenoGlobal.ConvertNullAndTrim(Parameters.Split('|')[0]);

                StatusFilePath = m_App.Item.GetStatusFilePath(m_sItemKey);
                StatusURL = m_App.Item.GetStatusFileHTMLURL(m_sItemKey);
                OperationID = m_sItemKey + "-" + User;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }

            return StatusURL;
        }

        /// <summary>
        /// Appends the action type, for example "... [PRINTRECORDS]", so instances can be told
        /// apart.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " [" + ActionDetail + "]";
        }

        #endregion
    };
}
#endregion
