/*
 * Turns one TIFF file into a scan job registered with a ScanJobMonitor. AddToJobMonitor works on a
 * temporary copy: once the copy is known to be non-empty, it stores a backup, deletes the source,
 * creates and configures the ScanJob and hands the copy to ProcessAllPages. ProcessAllPages adds
 * each page through the Imaging reader. When every page has failed, it rebuilds the pages as JPEG
 * files through AsposeImaging before ending the job.
 */
using System;
using System.IO;

using Dorneno.MiraTix;

namespace Dorneno.Scanning
{
    /// <summary/>
    public class MultiPageTiff
    {
        string m_sFileName;

        /// <summary/>
        public MultiPageTiff(string sFileName)
        {
            m_sFileName = sFileName;
        }
        /// <summary/>
        public bool AddToJobMonitor(string sOutputDirectory, string sFaxName, ScanJobMonitor sjm)
        {
            return AddToJobMonitor(sOutputDirectory, sFaxName, sjm, null);
        }
        internal bool AddToJobMonitor(string sOutputDirectory, string sFaxName, ScanJobMonitor sjm, BarcodeConfig bc)
        {
            string sTempFile = null;
            try
            {
                sTempFile = sjm.GetTempFileName(".tmp");
                DornenoFso.CopyFile(m_sFileName, sTempFile, true);
                // An empty copy leaves the source file untouched and creates no job, yet the
                // method still deletes the copy and returns true.
                if (DornenoFso.FileLength(sTempFile) > 0)
                {
                    // We do this form of progressive I/O operations for robustness against file system errors like
                    // 'User does not have permission to perform this action'.
                    sjm.StoreScanBackup(m_sFileName, sOutputDirectory);
                    DornenoFso.DeleteFile(m_sFileName);

                    // The job is keyed by the source file name, while its pages are read from the
                    // temporary copy below.
                    ScanJob sj = sjm.CreateScanJob(m_sFileName);
                    sj.OutputDirectory = sOutputDirectory;
                    sj.FaxName = sFaxName;
                    sj.BarcodeWatcherConfig = bc;
                    ProcessAllPages(sj, sTempFile);
                }
                DornenoFso.DeleteFile(sTempFile);
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
                // Any failure returns false; the copy is removed here, and a second failure while
                // deleting it is only traced.
                if (sTempFile != null)
                {
                    try { DornenoFso.DeleteFile(sTempFile); }
                    catch (Exception eDelete) { System.Diagnostics.Trace.Write(eDelete); }
                }
            }
            return false;
        }
        internal static bool ProcessAllPages(ScanJob sj, string sTiffFile)
        {
            Imaging imaging = new Imaging();
            if (sj.ScanJobMonitor != null)
                sj.ScanJobMonitor.SetImagingConfiguration(ref imaging);
            if (imaging.BitmapOpen(sTiffFile, true))
            {
                int iPageCount = imaging.BitmapGetPageCount();
                // Reset before the loop so that the all-failed test below compares only this
                // file's errors against its page count.
                sj.PageLoadErrors = 0;
                for (int iStackPage = 0; iStackPage < iPageCount; iStackPage++)
                {
                    try
                    {
                        sj.AddImage(imaging, iStackPage); // A failing page still counts (for page counting and comparison with barcode page count).
                    }
                    catch (Exception e) { System.Diagnostics.Trace.Write(e); }
                }
                imaging.BitmapClose();
                // If all pages fail to load (contemporary example: mis-encoded CCITT files),
                // retry with Aspose.Imaging which handles those in our experience.
                if (iPageCount > 0 && sj.PageLoadErrors == iPageCount)
                {
                    // For example, 4 pages with 4 load errors trigger the retry, while 4 pages
                    // with 3 errors, or a file with 0 pages, do not.
                    System.Diagnostics.Trace.WriteLine(
                        string.Format("All {0} page(s) failed to load. Retry with Aspose.Imaging",
                        iPageCount));
                    try
                    {
                        using (AsposeImaging aposeImaging = new AsposeImaging())
                        {
                            if (aposeImaging.TiffOpen(sTiffFile))
                            {
                                for (int iStackPage = 0; iStackPage < aposeImaging.TiffPageCount; iStackPage++)
                                {
                                    // Each page becomes its own JPEG file in the job's temporary
                                    // directory, and a page that fails to save is skipped without
                                    // stopping the rest.
                                    string sPageFile = EvtaDorFile.GetTempFileName(sj.TempDirectory, ".jpg");
                                    if (aposeImaging.TiffSavePage(iStackPage, sPageFile, AsposeImaging.SaveFormat.Jpeg))
                                    {
                                        // Page numbers passed here are 1-based, so stack page 0 is
                                        // added as page 1.
                                        sj.AddPageImageFile(sPageFile, (int)FileTypeCode.JPG, iStackPage+1);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e) { System.Diagnostics.Trace.Write(e); }
                }
            }
            // Reached whether or not the file opened, so every call ends the job and returns true.
            sj.EndScanJob();
            return true;
        }
    }
}
