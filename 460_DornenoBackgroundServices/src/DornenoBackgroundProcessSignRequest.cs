/*
 * Runs a signing request given as JSON. Work builds an app for the user, marks the background
 * request as working, wires a PDF printer into a Signing instance and asks it to start signing.
 * The request is marked processed only when signing returns a transaction id and a request key was
 * returned earlier. Failures are traced, and Done is set either way.
 */
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
    using Newtonsoft.Json;
    using System;
    using System.Diagnostics;
    using System.Threading;

    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    using DFPPDF;
    using Signing = Dorneno.DornenoApp.Signing;

    /// <summary>
    /// This class is the implementation of a DornenoBackgroundProcess for a SigningRequest
    /// </summary>
    internal class DornenoBackgroundProcessSignRequest : DornenoBackgroundProcess
    {
        public override string GetName()
        {
            return "SIGNREQUEST";
        }

        /// <summary>
        /// Implements the "signing request"
        /// </summary>
        public override void Work()
        {
            try
            {
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);

                Trace.WriteLine(string.Format("SIGNREQUEST received from {0}: {1}", m_App.User.UserName, Parameters));
                SigningRequest signingParameters = JsonConvert.DeserializeObject<SigningRequest>(Parameters);

                // Key of the background request record; it is checked for empty below before being
                // stamped processed.
                string bgRequestKey = Signing.SetBgRequestWorking(m_App, signingParameters);

                // Printer options come from config and turn on msg and eml conversion; its
                // SaveAsPDF handles each SaveAsPdf event the signing raises.
                DornenoFilePrinter dornenoFilePrinter = new DornenoFilePrinter();
                dornenoFilePrinter.ConvertMsgToPdf = true;
                dornenoFilePrinter.ConvertEmlToPdf = true;
                dornenoFilePrinter.PdfConversionCustomFontsFolder = m_App.Config.PdfConversionCustomFontsFolder;
                dornenoFilePrinter.WordCorrectHiddenTableRowHeights = m_App.Config.WordCorrectHiddenTableRowHeights;
                dornenoFilePrinter.UseITextSharpForPdfToPdfConversion = m_App.Config.UseITextSharpForPdfToPdfConversion;

                using (Signing signing = new Signing(m_App))
                {
                    CancellationTokenSource cancellationToken = new CancellationTokenSource();
                    signing.SaveAsPdf += dornenoFilePrinter.SaveAsPDF;
                    Guid? signingTransactionId = signing.RequestSigning(signingParameters, cancellationToken.Token);
                    // A null id leaves the request as SetBgRequestWorking left it, with no
                    // processed timestamp.
                    if (signingTransactionId != null)
                    {
                        Trace.WriteLine("Signing transaction: " + signingTransactionId);
                        
                        if(!string.IsNullOrEmpty(bgRequestKey))
                        {
                            Dorneno.DornenoApp.BgRequest.SetProcessedTimestamp(m_App, bgRequestKey);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            finally
            {
                GC.Collect(); // cleanup the app
            }
            // Reached after any caught failure too, since the catch does not rethrow.
            Done = true;
        }
    }
}
