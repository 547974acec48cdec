using System;
using System.Diagnostics;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorbeLio;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// This class is the implementation of a DornenoBackgroundProcess for the conversion of a file to a PDF file.
    /// </summary>
    public class DornenoBackgroundProcessConvertPdf : DornenoBackgroundProcess
    {
        /// <summary>
        /// Constructor: stores the application reference
        /// </summary>
        public DornenoBackgroundProcessConvertPdf()
        {
            // The app is created in the constructor, so it already exists when Work runs.
            m_App = CreateDornenoApp(GetName());
        }

        /// <summary>
        /// Starts the conversion process
        /// </summary>
        public override void Work()
        {
            PdfConversionRequest request = null;
            try
            {
                // LoadXml throws on malformed or empty parameters, and that ends in the catch
                // block, which marks the request as failed.
                request = ParsePdfConversionInfoFromParameters(Parameters);
                // A null request returns early, so neither the processed nor the failed timestamp
                // is written for it.
                if (request == null)
                {
                    Trace.WriteLine("Unknown PDF Conversion Request parameters");
                    return;
                }
                PDFConvertor convertor = new PDFConvertor(App);
                convertor.ProcessConversionRequest(request);
                convertor.ConvertToPDF(true);
                // The request is marked processed only after the conversion call returns without
                // throwing.
                Dorneno.DornenoApp.BgRequest.SetProcessedTimestamp(App, StandardParameters.BgRequestKey);
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(e);
                Dorneno.DornenoApp.BgRequest.SetFailedTimestamp(App, StandardParameters.BgRequestKey);
            }
            finally
            {
                // Done is set in finally, so the process always reports completion, even after a
                // failure.
                Done = true;
                GC.Collect();
            }
        }

        /// <summary>
        /// The parameters must be one XML document; the parsed request is whatever
        /// PdfConversionRequest.FromXml returns for it.
        /// </summary>
        public PdfConversionRequest ParsePdfConversionInfoFromParameters(string sParameters)
        {
            System.Xml.XmlDocument document = new XmlDocument();
            document.LoadXml(sParameters);
            return PdfConversionRequest.FromXml(document);
        }

        /// <summary>
        /// Returns the name of the background process.
        /// </summary>
        public override string GetName()
        {
            return "BACKGROUNDSERVICE_CONVERTPDF";
        }
    }
}
