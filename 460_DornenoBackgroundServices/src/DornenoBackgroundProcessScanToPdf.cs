/*
 * Runs a background job that makes sure a scanned blob has a PDF and tells the client how to open
 * it. The constructor creates the application object, so both BuildStatusURL and Work can use it.
 * BuildStatusURL sets the status file, status URL and OperationID from the BLOBKEY parameter. Work
 * reads BLOBKEY and HASDDC, then either waits for a conversion marked by a ".creating" file or
 * converts the blob itself. It then writes a pipe-separated StatusAdditionalInfo with item key,
 * close and error flags, output action and URL, while progress flows through
 * OnConvertfileProgressChanged into the status fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices
{
    class DornenoBackgroundProcessScanToPdf : DornenoBackgroundProcess
    {
        public DornenoBackgroundProcessScanToPdf()
            : base()
        {
            this.StoreProgressToFile = true;
            this.UseOperationIDAsProcessID = true;

            m_App = this.CreateDornenoApp(GetName());
        }

        public override void Work()
        {
            string sDirectoryName;

            try
            {
                m_App.IsAdminApp = false;

                this.StatusAdditionalInfo = string.Empty;
                this.SetStartTime();
                DornenoBackgroundProcess.WriteToProfiler("Starting convert scan to pdf with parameters:" + Parameters, "Work");

                if (this.Parameters.Length > 0)
                {
                    string sBlobKey = DornenoGlobal.ConvertNullAndTrim(this.GetParameterFromXml("BLOBKEY"));
                    bool bHasDDC = DornenoGlobal.ConvertNullToBool(this.GetParameterFromXml("HASDDC"));
                    // Without a blob key nothing is converted and StatusAdditionalInfo stays
                    // empty; the job still ends at 100 percent and Done.
                    if (sBlobKey.Length > 0)
                    {
                        // Subscribed before ToPDF so progress reported by the item layer during
                        // conversion reaches the status fields.
                        m_App.Item.OnProgressChanged += new DornenoApp.Item.ProgressChanged(OnConvertfileProgressChanged);
                        IGaltaNiaBlob idiBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_App, "BLOB") as IGaltaNiaBlob;
                        // A missing blob, or one that is not a scan, produces no output and no
                        // error flag; Work just finishes.
                        if (idiBlob != null
                            && idiBlob.IsScan)
                        {
                            string sFileName = idiBlob.FileName;
                            string sFileInProgress = sFileName + ".creating";
                            // A ".creating" file next to the target means that file is still being
                            // written, so this job waits for it instead of converting.
                            if (File.Exists(sFileInProgress))
                            {
                                // Progress starts at 30 and rises by one per second up to 89, so
                                // the first tick reports 30, shown as 31 after the handler adds
                                // one. The loop ends only when the marker file is gone.
                                int iThisPercent = 30;
                                while (File.Exists(sFileInProgress))
                                {
                                    Thread.Sleep(1000);
                                    if (iThisPercent < 90)
                                    {
                                        OnConvertfileProgressChanged(iThisPercent++, m_App.LoadString("SCANPDF_WAIT_MSG"));
                                    }
                                }
                                OnConvertfileProgressChanged(90, m_App.LoadString("SCANPDF_WAIT_MSG"));
                            }
                            else
                            {
                                // Only this branch uses the file name returned by the conversion;
                                // the waiting branch keeps the blob's own FileName.
                                sFileName = idiBlob.ToPDF();
                            }

                            StatusAdditionalInfo = "ITEMKEY=" + idiBlob.ItemKey
                                + "|CLOSEME=1" //close the progress window
                                + "|ERROR=0"; //indicates that no error occured

                            // Directory and bare name are split because the DDC URL carries them
                            // as separate, URL-encoded parameters.
                            sDirectoryName = DornenoFSO.GetDirectoryName(sFileName);
                            sFileName = System.IO.Path.GetFileName(sFileName);

                            m_App.Config.ToShortDornenoPath(ref sDirectoryName, false);

                            if (bHasDDC)
                            {
                                OutputAction = "OPENURLWITHDDC";
                                // The tick value makes each generated URL distinct per call.
                                this.Output = "DornenoDC.ddc?DDCAction=open&FilePath=" + DornenoGlobal.UrlEncode(sDirectoryName) + "&FileName=" + DornenoGlobal.UrlEncode(sFileName) + "&tick=" + System.DateTime.Now.Ticks.ToString();
                                // The access token is computed for the short directory and file
                                // name joined back together.
                                this.Output += "&AccessToken=" + GetAccessToken(DornenoGlobal.AssemblePath(sDirectoryName, sFileName));
                            }
                            else
                            {
                                OutputAction = "OPENFILEUSINGSTREAM";
                                // Without DDC the client streams the blob by its key.
                                this.Output = "BlobItem.aspx?I=" + sBlobKey + "&tick=" + System.DateTime.Now.Ticks.ToString();
                            }

                            StatusAdditionalInfo += "|OUTPUTACTION=" + OutputAction;
                            StatusAdditionalInfo += "|OUTPUTURL=" + Output;
                        }
                    }
                    else
                    {
                        DornenoBackgroundProcess.WriteToProfiler("Blob key not found in given XML:" + Parameters, "Work");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                StatusMessage = DornenoGlobal.JSEscape(ex.Message);
                StatusText = ex.Message;
                // Replaces whatever info was built so far, so the client sees only the error flag.
                StatusAdditionalInfo = "ERROR=1"; //indicates that an error occured
            }

            // Set whether or not an error occurred.
            this.StatusPercentage = 100;
            this.Done = true;
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_SCANTOPDF";
        }

        private void OnConvertfileProgressChanged(int iProgress, string sStatus)
        {
            System.Diagnostics.Trace.WriteLine("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus);
            DornenoBackgroundProcess.WriteToProfiler("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus, "OnOpenfileProgressChanged");
            // An empty status keeps the previous message and text.
            if (sStatus.Length > 0)
            {
                StatusMessage = DornenoGlobal.JSEscape(sStatus);
                StatusText = sStatus;
            }
            // Logged and stored values add one to the incoming progress and cap at 100: 99 or more
            // gives 100, and 30 gives 31.
            if (iProgress > 99)
            {
                iProgress = 99;
            }
            StatusPercentage = iProgress + 1;
        }

        public override string BuildStatusURL()
        {
            string sBlobKey;

            try
            {
                m_App.User.LoadUserData(User);

                sBlobKey = GetParameterFromXml("BLOBKEY");

                this.StatusFilePath = m_App.Item.GetStatusFilePath(sBlobKey, "BLOB");
                this.StatusURL = m_App.Item.GetStatusFileHTMLURL(sBlobKey);
                this.OperationID = sBlobKey + "-" + User;
                if (DornenoFSO.FileExists(StatusFilePath))
                {
                    // Deleting an existing status file keeps a leftover file from an earlier run
                    // from being read as this run's status.
                    DornenoFSO.DeleteFile(StatusFilePath);
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced; the method still returns StatusURL, which may be unset.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            return this.StatusURL;
        }
    }
}
