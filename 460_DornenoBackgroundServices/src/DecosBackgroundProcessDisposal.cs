/*
 * Runs one action on a destruction list in the background: generation, approval, confirmation,
 * export, destruction, cancellation, deletion or signing. Work reads ItemKey and Action from
 * Parameters, loads the list and relays its progress events into the status fields. It makes sure
 * the list is generated for the actions that need it, performs the action in a first switch and
 * sets the client-facing output in a second. Every action except SIGN completes inside Work. SIGN
 * starts a file watcher and an eight-hour timer, and Work then sleeps until the watcher's handler,
 * after reading the status file and the signed PDF, or the timer marks the process done.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Collections;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using Dorneno.ManagementReports;
using Dorneno.ADFS;
using System.Timers;
using System.Collections.Generic;

namespace Dorneno.BackgroundServices
{
    public class DecosBackgroundProcessDisposal : DornenoBackgroundProcess
    {
        /// <summary>
        /// Suffix for GetName; while it is empty, GetName returns the bare service name.
        /// </summary>
        private string m_sAction = string.Empty;
        
        /// <summary>
        /// The destruction list being worked on; set in Work and used afterwards by the abort check
        /// and the signing handlers.
        /// </summary>
        private IGaltaNiaDestructionList m_itDisposal;
        
        /// <summary>
        /// Watches for the status file written when signing finishes; it is only created for SIGN,
        /// and once it is set Work keeps waiting.
        /// </summary>
        private FileSystemWatcher m_oWatcher;

        /// <summary>
        /// Bounds the wait for signing; when it fires, the process is finished without any
        /// signature processing.
        /// </summary>
        private System.Timers.Timer m_tmrPDFSignProcessRemoveTimer;



        public DecosBackgroundProcessDisposal() : base(true)
        { }

        /// <summary>
        /// On each read, when the base reports an abort, this asks the client to refresh its parent
        /// and has the list remove the copies tied to this request.
        /// </summary>
        public override bool ShouldAbort
        {
            get
            {
                if (base.ShouldAbort)
                {
                    this.OutputAction = "REFRESHPARENT";
                    if (m_itDisposal != null)
                    {
                        m_itDisposal.RemoveCopiesOnAbort(StandardParameters.BgRequestKey);
                    }
                }
                return false;
            }
        }

        public override void Work()
        {
            bool bSuccess = true;
            try
            {
                //To work this needs an decos app
                m_App = CreateDornenoApp(this.GetName());
                m_App.IsAdminApp = true;     // Make sure we have full privs
                m_App.User = new DornenoUser(m_App, this.User);
                m_App.SetFormatLanguage(m_App.User.Language);

                SetStartTime();

                WriteToProfiler("[Disposal] Parameters: " + Parameters, "Work");

                // Marks the request as being worked on; SetProcessedTimestamp at the end marks it
                // processed for every action other than SIGN.
                BgRequest.SetWorkingTimestamp(m_App, StandardParameters.BgRequestKey);
                m_App.Config.ClientIP = StandardParameters.ClientIP;

                // Get list and item info from parameters string
                string sItemKey;
                // ExtractParameter takes a named value out of Parameters and returns the remaining
                // string, so each call strips one value.
                Parameters = ExtractParameter(Parameters, "ItemKey", out sItemKey);

                string sAction;
                Parameters = ExtractParameter(Parameters, "Action", out sAction);

                // Nothing is done when either value is missing or empty.
                if (sItemKey == null || sItemKey.Length == 0 || sAction == null || sAction == "")
                { return; }

                // The loaded item is cast to the destruction-list interface; its progress event
                // feeds OnDestructionListProgressChange for the whole run.
                m_itDisposal = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                m_itDisposal.onDestructionListProgressChange += new DestructionListProgressChange(OnDestructionListProgressChange);
                string signedPdfFileKey = string.Empty;

                // Progress data is tied to the request only when a request key exists.
                if (!string.IsNullOrEmpty(this.StandardParameters.BgRequestKey))
                {
                    m_itDisposal.SetBgRequestKeyAndProgressData(this.StandardParameters.BgRequestKey);
                }

                // Reset list if re-generating, approving or confirming
                if (sAction == "APPROVE" || sAction == "CONFIRM" || sAction == "EXPORT" || sAction == "DISPOSE")
                {
                    // Here a failed generation is only traced: the action still goes ahead on
                    // whatever the list holds, and the timestamp is set either way.
                    if (!m_itDisposal.ListIsGenerated())
                    {
                        int iGenStatus = m_itDisposal.GenerateList();
                        if (iGenStatus < 0)
                        {
                            Trace.WriteLine(string.Format("Generating disposal list '{0}' failed: {1}", sItemKey, iGenStatus));
                        }
                        m_itDisposal.SetTimestamp();
                    }
                }
                // Abort is checked between stages; returning here skips the action and the
                // completion block below.
                if (this.ShouldAbort)
                { return; }

                switch (sAction)
                {
                    case "RGENERATE":
                    case "GENERATE":
                    case "APPROVE":
                        {
                            // The list is not regenerated when its status value exceeds 80, and
                            // bSuccess stays true, so the existing list is used as the result.
                            if ((int)m_itDisposal.Status > 80)
                            {
                                break;
                            }

                            // A negative result marks failure, which later turns GENERATE's final
                            // status into REPORT_EMPTY.
                            int iGenStatus = m_itDisposal.GenerateList();
                            if (iGenStatus < 0)
                            {
                                Trace.WriteLine(string.Format("Generating disposal list '{0}' failed: {1}", sItemKey, iGenStatus));
                                bSuccess = false;
                            }
                            m_itDisposal.SetTimestamp();
                            break;
                        }
                    case "CONFIRM":
                        {
                            // Confirm returns the key of the signed PDF file, which the second
                            // switch puts into the navigation URL.
                            signedPdfFileKey = m_itDisposal.Confirm(this.StandardParameters.BgRequestKey);

                            // Items are confirmed only when a signed PDF key came back, the status
                            // value is at most 10 and no abort is pending.
                            if (string.IsNullOrEmpty(signedPdfFileKey) ||
                                (int)m_itDisposal.Status > 10 ||
                                this.ShouldAbort)
                            {
                                break;
                            }
                            int confirmed = m_itDisposal.ConfirmListItems(this.StandardParameters.BgRequestKey);
                            // A non-negative result counts as success; a negative one is only
                            // traced.
                            if (confirmed >= 0)
                            {
                                break;
                            }
                            Trace.WriteLine(string.Format("Confirming disposal list '{0}' failed: {1} items were already processed", sItemKey, confirmed));

                            break;
                        }

                    case "EXPORT":
                        {
                            m_itDisposal.PerformExport(this.StandardParameters.BgRequestKey);
                            break;
                        }
                    case "DISPOSE":
                        {
                            // The user's data is loaded again right before destruction runs under
                            // this user.
                            m_App.User.LoadUserData(this.User);
                            m_itDisposal.PerformDestruction(this.StandardParameters.BgRequestKey);
                            break;
                        }
                    case "CANCEL":
                    case "UNDO":
                        {
                            m_itDisposal.Cancel(this.StandardParameters.BgRequestKey);
                            break;
                        }
                    case "DELETE":
                        {
                            m_itDisposal.DeleteItem();
                            break;
                        }
                    case "SIGN":
                        {
                            // Signing only starts the watcher here; completion happens in
                            // m_oWatcher_Changed or in the timer handler.
                            InitFileSystemWatcher();
                            break;
                        }
                    default:
                        {
                            Trace.WriteLine("Invalid action: " + sAction);
                            break;
                        }
                }
                if (this.ShouldAbort)
                { return; }

                // This second switch turns the result into what the client does next: open a file,
                // navigate or refresh. Actions without a case here leave the output unchanged.
                switch (sAction)
                {
                    case "RGENERATE":
                        {
                            // A saved list path takes precedence over the computed path when it is
                            // set.
                            string sOutputPath = m_itDisposal.SavedRetainList != null ? m_itDisposal.SavedRetainList : m_itDisposal.RetainListPath;

                            // When the file can't be opened directly, the client gets a DDC URL
                            // instead. It carries a timestamped name, the file name under the
                            // DESTRUCTIONLISTROOT alias and an access token for that same aliased
                            // path.
                            if (!this.OpenOutputFileWithoutDDC(sOutputPath, true))
                            {
                                this.OutputAction = "OPENURLWITHDDC";
                                this.Output = "Decos-" + DornenoGlobal.TimestampString() + ".ddc?DDCAction=open&FilePath=DESTRUCTIONLISTROOT&FileName=" + System.IO.Path.GetFileName(sOutputPath)
                                    + "&AccessToken=" + this.GetAccessToken(DornenoGlobal.AssemblePath("DESTRUCTIONLISTROOT", System.IO.Path.GetFileName(sOutputPath)));
                            }
                            break;
                        }
                    case "GENERATE":
                        {
                            if (bSuccess)
                            {
                                string sOutputPath = m_itDisposal.SavedDestructionList != null ? m_itDisposal.SavedDestructionList : m_itDisposal.DestructionListPath;

                                if (!this.OpenOutputFileWithoutDDC(sOutputPath, true))
                                {
                                    this.OutputAction = "OPENURLWITHDDC";
                                    this.Output = "Decos-" + DornenoGlobal.TimestampString() + ".ddc?DDCAction=open&FilePath=DESTRUCTIONLISTROOT&FileName=" + System.IO.Path.GetFileName(sOutputPath)
                                        + "&AccessToken=" + this.GetAccessToken(DornenoGlobal.AssemblePath("DESTRUCTIONLISTROOT", System.IO.Path.GetFileName(sOutputPath)));
                                }
                            }
                            else
                            {
                                // REPORT_EMPTY remains the final text, because "Done" is written
                                // below only on success.
                                this.StatusText = "REPORT_EMPTY";
                            }
                            break;
                        }

                    case "CONFIRM":
                        {
                            this.OutputAction = "NAVIGATETO";
                            // Navigates to the list page for the signed PDF key, in the
                            // active-list view.
                            this.Output = string.Format("DestructionList.aspx?ITEM_KEY={0}&DlType=ACTIVE", signedPdfFileKey);
                            break;
                        }
                    case "APPROVE":
                    case "DELETE":
                        {
                            this.OutputAction = "REFRESHPARENT";
                            break;
                        }
                    case "DISPOSE":
                    case "EXPORT":
                        {
                            this.OutputAction = "NAVIGATETO";
                            //activite list the items that have been destroyed
                            this.Output = string.Format("DestructionList.aspx?ITEM_KEY={0}&DlType=DESTROYED", m_itDisposal.ItemKey);
                            break;
                        }

                    default:
                        {
                            Trace.WriteLine("Invalid action: " + sAction);
                            break;
                        }

                }
                // Every action except SIGN (compared case-insensitively) finishes here with 100%,
                // Done and the processed timestamp.
                if (string.Compare(sAction, "SIGN", true) != 0)
                {
                    this.StatusPercentage = 100;
                    if (bSuccess)
                    {
                        StatusText = "Done";
                    }
                    Done = true;
                    Dorneno.DornenoApp.BgRequest.SetProcessedTimestamp(m_App, this.StandardParameters.BgRequestKey);
                }

                //A sign request doesn't end here, it'll re-attach to this object once the DDCSign.exe has finished
                if (m_oWatcher != null)
                {
                    // Polls every 5 seconds; Done is set by m_oWatcher_Changed or by the timer
                    // handler, each running on its own thread.
                    while (!Done && !ShouldAbort)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are only traced; Done keeps whatever value it had.
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Makes a timestamped copy beside an existing file, after deleting earlier copies, and
        /// returns the copy's path; a missing file returns the input path unchanged. For
        /// D:\L\list.pdf the pattern is D:\L\{0}-list.pdf, so D:\L\*-list.pdf is deleted and the
        /// copy goes to D:\L\&lt;timestamp&gt;-list.pdf.
        /// </summary>
        private string NewCopy(string sFilePath)
        {
            string sFile=sFilePath;
            if (System.IO.File.Exists(sFile)) 
            {
                string sNewFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sFilePath), "{0}-" + System.IO.Path.GetFileName(sFilePath));
                //First do a recursive delete of all previous versions.
                System.IO.DornenoFso.DeleteFile(string.Format(sNewFilePath, '*'));
                //Now create a new copy
                sFilePath = string.Format(sNewFilePath, DornenoGlobal.TimestampString());
                System.IO.File.Copy(sFile, sFilePath);
            }
            return sFilePath;
        }

        /// <summary>
        /// Relays the list's progress events into this process's percentage and status text.
        /// </summary>
        private void OnDestructionListProgressChange(int iProgress, string sStatus)
        {
            this.StatusPercentage = iProgress;
            this.StatusText = sStatus;
        }

        /// <summary>
        /// Last write time of the list's PDF, as reported by DornenoFSO.
        /// </summary>
        private DateTime GetPdfTimestamp()
        {
            return EvdaBex.DornenoFSO.GetLastWriteTime(m_itDisposal.DestructionListPdf);
        }

        public override string GetName()
        {
            if (this.m_sAction.Length == 0)
            {
                return "BACKGROUNDSERVICE_DISPOSAL";
            }
            else
            {
                return "BACKGROUNDSERVICE_DISPOSAL_" + this.m_sAction;
            }
        }

        #region Sign
        /// <summary>
        /// Values parsed from the Status entry of the status file; Enum.TryParse accepts either the
        /// names or numbers such as 1 and -1.
        /// </summary>
        public enum SignStatus
        {
            None = 0,
            Success = 1,
            Failed = -1
        }

        /// <summary>
        /// The filter matches only &lt;ItemKey&gt;.status.ini in the destruction list root. If
        /// constructing the watcher throws, the exception is traced, m_oWatcher stays null and Work
        /// does not wait.
        /// </summary>
        private void InitFileSystemWatcher()
        {
            try 
            {
                m_oWatcher = new FileSystemWatcher(this.m_App.Config.DestructionListRoot, m_itDisposal.ItemKey + ".status.ini");
                m_oWatcher.Changed += new FileSystemEventHandler(m_oWatcher_Changed);
                m_oWatcher.EnableRaisingEvents = true;

                //After 8 hours remove the watcher, delete the LantaLia entry and update the status text to Done.
                m_tmrPDFSignProcessRemoveTimer = new System.Timers.Timer(2.88E+07);
                m_tmrPDFSignProcessRemoveTimer.Elapsed += new ElapsedEventHandler(m_tmrPDFSignProcessRemoveTimer_Elapsed);
                m_tmrPDFSignProcessRemoveTimer.Enabled = true;

                Trace.WriteLine("FileSystemWatcher initialized...");
                StatusPercentage = 25;
            }
            catch(Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Ends a signing wait that got no status change in time: it sets Done so Work's loop
        /// exits, removes the process from the service and releases the timer.
        /// </summary>
        private void m_tmrPDFSignProcessRemoveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                StatusPercentage = 100;
                this.StatusText = "Done";
                Done = true;
                this.RemoveFromBackgroundService();
                DisposePDFSignProcessTimer();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The field is null after disposal, so a second call from the watcher path or the timer
        /// path does nothing.
        /// </summary>
        private void DisposePDFSignProcessTimer()
        {
            if (m_tmrPDFSignProcessRemoveTimer != null)
            {
                m_tmrPDFSignProcessRemoveTimer.Stop();
                m_tmrPDFSignProcessRemoveTimer.Dispose();
                m_tmrPDFSignProcessRemoveTimer = null;
            }
        }

        private void m_oWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Complete the background process when DDCSign.exe has finished its task
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                // Disabled events mean an earlier notification is being handled or has been
                // handled. A later notification skips the processing but still completes the
                // process below.
                if (m_oWatcher != null && m_oWatcher.EnableRaisingEvents)
                {
                    Trace.WriteLine("Found new signed file through FileSystemWatcher: " + e.FullPath);

                    try
                    {
                        // We (may) fire twice, so switch off watching first
                        m_oWatcher.EnableRaisingEvents = false;

                        // ParseStatusIni deletes the file and reports whether signing succeeded;
                        // only on success is the signed PDF read.
                        if (ParseStatusIni(e.FullPath))
                        {
                            StatusPercentage = 35;

                            // When the status file exists, it should also mean a new PDF should be available (created by DDCSign.exe)
                            string[] signerNames = this.GetDigitalSignatures(m_itDisposal.DestructionListPdf);

                            StatusPercentage = 50;

                            // Signature names are handed to the list only when at least one
                            // verified signature was found.
                            if (signerNames.Length > 0)
                            {
                                m_itDisposal.ProcessDigitalSignatures(signerNames);

                                OutputAction = "REFRESHPARENT";
                            }
                            StatusPercentage = 80;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                }

                // Reached for every Changed event, whatever the parse result and even after an
                // exception.
                StatusPercentage = 100;
                this.StatusText = "Done";
                Done = true;
                DisposePDFSignProcessTimer();
            }
        }

        /// <summary>
        /// Reads Status and FailureReason from the DDCSign section, traces any non-success, deletes
        /// the file and returns true only for Success. A Status that does not parse gets no trace
        /// and returns false. A numeric value outside the enum, such as 2, does parse and lands in
        /// the default branch.
        /// </summary>
        private bool ParseStatusIni(string sPath)
        {
            bool success = false;
            IniFile oFile = new IniFile(sPath, "DDCSign");
            string sStatus = oFile.IniReadValue("Status");
            string sFailureReason = oFile.IniReadValue("FailureReason");
            SignStatus status = SignStatus.None;
            if (Enum.TryParse<SignStatus>(sStatus, true, out status))
            {
                switch (status)
                {
                    case SignStatus.Success:
                        {
                            // DDCSign completed successfully by the user, continue processing the newly signed PDF file
                            success = true;
                            break;
                        }
                    case SignStatus.Failed:
                        {
                            if (string.IsNullOrEmpty(sFailureReason))
                            {
                                Trace.WriteLine("DDCSign was cancelled by the user, or failed without a reason");
                            }
                            else
                            {
                                Trace.WriteLine("DDCSign failed to sign the PDF file: " + sFailureReason, "Warning");
                            }
                            break;
                        }

                    case SignStatus.None:
                        {
                            Trace.WriteLine("DDCSign didn't do anything?");
                            break;
                        }
                    default:
                        {
                            Trace.WriteLine("DDCSign reported an unsupported status code: " + status.ToString(), "Warning");
                            break;
                        }
                }
            }

            // The file is deleted whatever the status; an exception from reading or deleting
            // reaches the caller's catch.
            System.IO.File.Delete(sPath);
            return success;
        }

        /// <summary>
        /// Returns one name per signature field whose signature matches the signed content; any
        /// error yields the names collected so far, possibly an empty array.
        /// </summary>
        private string[] GetDigitalSignatures(string sFilePath)
        {
            ArrayList alSignerNames = new ArrayList();
            try
            {
                // iTextSharp opens the PDF, and each named signature field is verified on its own.
                AcroFields oAcroFields = new PdfReader(sFilePath).AcroFields;
                IList<string> lstSignatureNames = oAcroFields.GetSignatureNames();
                for (int i = 0; i < lstSignatureNames.Count; i++)
                {
                    string sSignatureName = (string)lstSignatureNames[i];
                    if (sSignatureName != null)
                    {
                        PdfPkcs7 pdfpkcs7 = oAcroFields.VerifySignature(sSignatureName);
                        // A signature whose digest no longer matches the signed content names no signer.
                        if (!pdfpkcs7.Verify())
                        {
                            continue;
                        }
                        // The signer name comes from the signature itself, with the certificate's
                        // CN as the fallback when it is empty.
                        string sSignerName = pdfpkcs7.SignName;
                        if (string.IsNullOrEmpty(sSignerName))
                        {
                            sSignerName = GetSignatureCommonName(pdfpkcs7);
                        }
                        alSignerNames.Add(sSignerName);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return alSignerNames.ToArray(typeof(string)) as string[];
        }



        /// <summary>
        /// Reads the common name (CN) value from the subject DN in the signing certificate used to sign a PDF file
        /// </summary>
        /// <param name="pk">PDFPKCS7 object of the signature as returned by iTextSharp.text.pdf.AcroFields.VerifySignature(sFieldName)</param>
        /// <returns>Human readable name of the signer</returns>
        private static string GetSignatureCommonName(PdfPkcs7 pk)
        {
            IList list = null;
            try
            {
                // X509Name is reached by reflection in the itextsharp5 assembly. A missing type,
                // field or method, or a null CN value, is traced as a warning and leads to an
                // empty result.
                Type typeX509Name = Assembly.Load("itextsharp5").GetType("Org.BouncyCastle.Asn1.X509.X509Name");
                if (typeX509Name != null)
                {
                    FieldInfo fieldInfo = typeX509Name.GetField("CN", BindingFlags.Static | BindingFlags.Public);
                    object value = null;
                    if (fieldInfo != null)
                    {
                        value = fieldInfo.GetValue(null);
                    }
                    else
                    {
                        Trace.WriteLine("itextsharp5::Org.BouncyCastle.Asn1.X509.X509Name does not contain a public static field called \"CN\"", "Warning");
                    }

                    if (value != null)
                    {
                        // GetValueList is looked up with the CN field's type as its only
                        // parameter, then invoked on the certificate subject to get every CN
                        // value.
                        Type[] types = new Type[] { fieldInfo.FieldType };
                        MethodInfo methodInfo = typeX509Name.GetMethod("GetValueList", types);

                        if (methodInfo != null)
                        {
                            object[] parameters = new object[] { value };
                            object result = methodInfo.Invoke(pk.SigningCertificate.SubjectDN, parameters);
                            if (result != null)
                            {
                                list = result as IList;
                            }
                        }
                        else
                        {
                            Trace.WriteLine("itextsharp5::Org.BouncyCastle.Asn1.X509.X509Name does not contain a public method called \"GetValueList\"", "Warning");
                        }
                    }
                    else
                    {
                        Trace.WriteLine("itextsharp5::Org.BouncyCastle.Asn1.X509.X509Name.CN is null", "Warning");
                    }
                }
                else
                {
                    Trace.WriteLine("Assembly itextsharp5 does not contain the type \"Org.BouncyCastle.Asn1.X509.X509Name\"", "Warning");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            
            // Only the first CN is used; a first entry that is not a string yields null.
            if (list != null && list.Count > 0)
            {
                return list[0] as string;
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
