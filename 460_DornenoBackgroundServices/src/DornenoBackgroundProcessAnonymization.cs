/*
 * Runs an anonymization job as a background process. Work reads the main item key, the remarks and
 * a '|'-separated list of JSON file entries from the process parameters and builds an
 * AnonymizationRequest from them. It hands the request to Anonymization, with a PDF printer
 * attached to its save event and a trace writer attached to its progress event. Nothing is
 * requested if the key resolves to no item or the file list is null or empty. Every path,
 * exceptions included, ends by setting Done.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Threading;

namespace Dorneno.BackgroundServices
{
    public class DornenoBackgroundProcessAnonymization : DornenoBackgroundProcess
    {
        public override string GetName() { return "BACKGROUNDSERVICE_ANONYMIZATION"; }

        public DornenoBackgroundProcessAnonymization() : base(false)
        {
            this.StoreProgressToFile = true;
            this.UseOperationIDAsProcessID = true;

            m_App = CreateDornenoApp(GetName());

            //Explicitly disabling Interactive mode in anonymization
            m_App.IsAdminApp = false;

        }

        public override void Work()
        {
            try
            {
                m_App.User.LoadUserData(this.User);
                string sItemkey = GetParameterFromXml("MainItemKey");

                // When the key resolves to no item, Work falls through to finally without any
                // trace, so the process ends Done with no message saying why.
                if (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemkey, m_App) != null)
                {
                    string sRemarks = GetParameterFromXml("Remarks");

                    Trace.WriteLine(@"Anonymization will be done for [" + sItemkey + "] files with remark : " + sRemarks + " ");

                    AnonymizationRequest request = new Dorneno.DornenoApp.AnonymizationRequest();
                    request.MainItemKey = sItemkey;

                    request.Remarks = sRemarks;

                    // Null if FILES could not be parsed, empty if it is missing.
                    request.Files = GetFilesToAnonymize();
                    // Both the unreadable and the missing case stop here, and finally still sets
                    // Done and collects.
                    if (request.Files == null || request.Files.Count == 0)
                    {
                        Trace.WriteLine("Anonymization not started for [" + sItemkey + "]: the file list could not be read.");
                        return;
                    }

                    var sdc = new DFPPDF.DornenoFilePrinter();
                    // MSG and EML inputs are converted to PDF by this printer when Anonymization
                    // raises SaveAsPdf.
                    sdc.ConvertMsgToPdf = sdc.ConvertEmlToPdf = true;
                    using (var anonymization = new Anonymization(App))
                    {
                        var cts = new CancellationTokenSource();

                        //Register Save Event to save as PDF.
                        anonymization.SaveAsPdf += sdc.SaveAsPDF;
                        //Register Anonymization events
                        anonymization.OnAnonymizationProgress += OnAnonymizationProgress;

                        // A null result counts as no committed transaction and is not logged.
                        var guid = anonymization.RequestAnonymization(request, cts.Token);

                        if (guid != null)
                        {
                            Trace.WriteLine("Anonymization transaction committed : "+guid.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                Done = true;
                // Runs after every job, whether it succeeded, stopped early or threw.
                GC.Collect();
            }
        }

        /// <summary>
        /// Attached to Anonymization as its progress handler, so each status and its event data go
        /// to the trace on one line.
        /// </summary>
        private void OnAnonymizationProgress(string sStatus, string sEventData)
        {
            Trace.WriteLine(sStatus + " " + sEventData);
        }

        /// <summary>
        /// Splits FILES on '|' and deserializes each segment as one AnonymizationFile, so
        /// "{...}|{...}" gives two entries. Any exception, such as malformed JSON in a single
        /// segment, discards the whole list and returns null, so one bad entry stops the job.
        /// </summary>
        private List<AnonymizationFile> GetFilesToAnonymize()
        {
            try
            {
                List<AnonymizationFile> files = new List<AnonymizationFile>();
                var sFilesXml = GetParameterFromXml("FILES");

                foreach (string sJson in sFilesXml.Split(new char[] { '|' }))
                {
                    var file = JsonConvert.DeserializeObject<AnonymizationFile>(sJson);
                    // An empty segment (a missing FILES) gives no file.
                    if (file != null) files.Add(file);
                }

                return files;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
    }
}
