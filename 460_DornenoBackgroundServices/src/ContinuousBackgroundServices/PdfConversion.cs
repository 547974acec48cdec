/*
 * Runs PDF conversion of processed files as a singleton background task and passes each batch to
 * PDFConvertor. Initialize sets the converter's time window and the polling interval, and disables
 * the service when read-only files are not to be converted. Work sets m_bWorking around
 * FetchUnProccessedBlobs. OnServiceStop uses that flag to wait briefly for a batch to finish
 * before it cleans up the converter's files and Word objects and traces its totals.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.TorbeLio;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class PdfConversion : DornenoContinuousBackgroundProcess
    {
        private PDFConvertor m_pdfConvertor;
        /// <summary>
        /// True while a batch runs; OnServiceStop polls it.
        /// </summary>
        private bool m_bWorking;

        public PdfConversion()
        { }

        public override string GetName()
        {
            return "TORBELIOSERVICE";
        }

        public override string DisplayName
        {
            get
            {
                return "Convert processed files to PDF";
            }
        }

        public override void Initialize()
        {
            m_pdfConvertor = new PDFConvertor(Application);

            CanAddService = !App.Config.DoNotConvertReadonlyFilesToPDF;
            // The config value is multiplied by 60, so a value of 5 gives 300.
            Interval = App.Config.PdfConversionCrawlInterval * 60;
            m_pdfConvertor.StartTime = App.Config.PdfConversionTaskStartTime;
            m_pdfConvertor.EndTime = App.Config.PdfConversionTaskEndTime;
        }

        protected override string SingletonTaskId
        {
            get
            {
                return SingletonTask.PDFConversion.ToString();
            }
        }

        public override void Work()
        {
            try
            {
                // The flag is cleared when the batch ends, whether it succeeded or threw.
                m_bWorking = true;
                m_pdfConvertor.FetchUnProccessedBlobs();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                m_bWorking = false;
            }
        }

        public override void OnServiceStop()
        {
            if (m_pdfConvertor != null)
            {
                int count = 0;
                // Stop is called first, then the loop waits for at most 10 polls of one second
                // each, about ten seconds.
                m_pdfConvertor.Stop();

                while (m_bWorking && count < 10)
                {
                    Thread.Sleep(1000);
                    count++;
                }

                // Cleanup runs after the wait even if the batch is still marked as working.
                m_pdfConvertor.CleanDirectory();
                m_pdfConvertor.CloseWordObjects();

                Trace.WriteLine("Total Files : " + m_pdfConvertor.TotalFiles.ToString());
                Trace.WriteLine("Total Failed File(s): " + m_pdfConvertor.FailedFile.ToString());
                Trace.WriteLine("Total Converted File(s): " + m_pdfConvertor.ConvertedFiles.ToString());
            }
            base.OnServiceStop();
        }
    }
}
