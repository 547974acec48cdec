/*
 * Re-runs OCR on every non-deleted BLOB item whose BOL1 flag is '1'. For each blob it loads the
 * blob's SCAN children and extracts each scan's page from the blob file into a temporary file. It
 * runs TIFF or PDF OCR on that file, stores the text as the scan item's memo, and then updates the
 * blob's timestamp. Temporary files are deleted in batches of 100, after the OCR instance is
 * terminated and a garbage collection runs; files that cannot be deleted stay listed for a later
 * attempt. Abort requests are checked between blobs, and progress is reported per blob.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Collections;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices
{
    public class
        DecosBackgroundProcessOCRReindex : DornenoBackgroundProcess
    {
        public override void Work()
        {
            try
            {
                this.SetStartTime();

                m_App = this.CreateDornenoApp(this.GetName());
                m_App.User.LoadUserData(this.User);
                m_App.Audit.Data.WriteAuditRecord(
                    "REINDEXOCR", String.Empty);

                DataSet ds;
                DataSet docItems = new DataSet();

                ArrayList temporaryFiles = new ArrayList();

                // 31
                string sSql = "SELECT ITEM_KEY, SUBJECT2 FROM ITEM WHERE ITEMTYPE_KEY='BLOB' AND BOL1='1' AND ITEM_DELETED IS NULL";

                this.StatusText = "BACKGROUNDSERVICE_OCR_FETCHITEMS";
                // The result table is docItems.Tables[0]; each row supplies ITEM_KEY (the blob
                // key) and SUBJECT2 (the blob file path).
                m_App.DataConn.SqlQuery(sSql, docItems, "ITEM", Index.ItemIDX31);

                this.StatusText = "BACKGROUNDSERVICE_OCR_BUSY";

                string text = string.Empty;

                DornenoOcr decosOCr = new DornenoOcr(m_App);

                // Process every blob
                for (int c = 0; c < docItems.Tables[0].Rows.Count; ++c)
                {
                    // Abort is checked only between blobs, so all scans of the current blob are
                    // finished first; breaking out still runs the final cleanup and reports DONE
                    // at 100 percent.
                    if (ProcessState == DornenoBackgroundProcess.BackgroundProcessState.AbortProcess)
                        break;

                    DataRow blobItem = docItems.Tables[0].Rows[c];

                    ds = new DataSet();

                    // Path.Combine places a relative SUBJECT2 under ScanRoot; a rooted SUBJECT2
                    // replaces ScanRoot entirely.
                    string blobPath = Path.Combine(m_App.Config.ScanRoot, DornenoGlobal.ConvertNullAndTrim(blobItem["SUBJECT2"]));
                    string parentItemKey = DornenoGlobal.ConvertNullAndTrim(blobItem["ITEM_KEY"]);

                    // 33
                    m_App.DataConn.SqlQuery(
                        "SELECT ITEM_KEY, NUM1, NUM2 FROM ITEM WHERE IT_PARENT_KEY=" +
                        m_App.DataConn.SqlEncode(
                        parentItemKey
                        ) +
                        " AND ITEMTYPE_KEY='SCAN' AND ITEM_DELETED IS NULL", ds, "ITEM", Index.ItemIDX33);

                    // process all scans of the blob
                    foreach (DataRow scanItem in ds.Tables[0].Rows)
                    {
                        // NUM1 is the page index handed to ExtractTiff; a NULL value makes
                        // Convert.ToInt32 throw, which ends the whole job in the outer catch.
                        int iPage = Convert.ToInt32(scanItem["NUM1"]);

                        // Extract the Tiff
                        string sTempFile = EvtaDorFile.GetTempFileName(m_App.Config.TempPath, ".tif");

                        if (DornenoFso.ExtractTiff(blobPath, iPage, sTempFile))
                        {
                            if (File.Exists(sTempFile))
                            {
                                text = String.Empty;

                                // The extracted page may hold PDF data, so it is renamed to a .pdf
                                // path before OcrPdf reads it; the whole path is lower-cased, e.g.
                                // C:\Temp\A1.tif becomes c:\temp\a1.pdf.
                                if (DornenoGlobal.IsPDF(sTempFile))
                                {
                                    string sTempPDFFile = sTempFile.ToLower().Replace(".tif", ".pdf");

                                    System.IO.DornenoFso.MoveFile(sTempFile, sTempPDFFile);
                                    sTempFile = sTempPDFFile;

                                    text = decosOCr.OcrPdf(sTempFile);
                                }
                                else
                                {
                                    text = decosOCr.OcrTiff(sTempFile);
                                }

                                m_App.Item.SetItemMemo(
                                    DornenoGlobal.ConvertNullAndTrim(scanItem["ITEM_KEY"]),
                                    text
                                    );

                                // The tracked path is the final one, so a renamed PDF is deleted
                                // under its .pdf name.
                                temporaryFiles.Add(sTempFile);
                            }

                            // The batch cleanup runs when the list holds 100 paths, counting any
                            // paths kept from an earlier batch whose deletion failed.
                            if (temporaryFiles.Count == 100)
                            {
                                decosOCr.Terminate();
                                App.GCCollect(0, true, false, false);

                                ArrayList temporaryFilesToDelete = new ArrayList();

                                bool filesDeleted = false;
                                // We should really now check if we can delete the files, otherwise they would build upp over time.
                                foreach (string filePath in temporaryFiles)
                                {
                                    filesDeleted = false;

                                    try
                                    {
                                        File.Delete(filePath);
                                    }
                                    catch (Exception)
                                    {
                                        // Despite its name, this flag is true when File.Delete
                                        // threw, so that file is kept for the next batch or the
                                        // final cleanup.
                                        filesDeleted = true;
                                    }

                                    if (filesDeleted)
                                    {
                                        temporaryFilesToDelete.Add(filePath);
                                    }
                                }

                                // Only the paths that failed to delete carry over into the next
                                // batch.
                                temporaryFiles = temporaryFilesToDelete;
                            }
                        }
                    }

                    // Runs for every processed blob, including blobs with no scans or whose pages
                    // all failed to extract.
                    string sBlobKey = DornenoGlobal.ConvertNullAndTrim(blobItem["ITEM_KEY"]);
                    if (sBlobKey.Length > 0)
                    {
                        // Update timestamp ...
                        m_App.Item.SetItemTimeStamp(sBlobKey);
                    }

                    // The percentage uses the index before this blob counts as done: with 4 blobs
                    // it reports 0, 25, 50 and 75, and 100 is set only after the loop. An empty
                    // result skips the loop, so there is no division by zero.
                    Single f = (Single)c / (Single)docItems.Tables[0].Rows.Count * 100.0F;

                    StatusPercentage = Convert.ToInt32(f);
                }

                decosOCr.Terminate();

                // Finally, delete the temp files.
                foreach (string filePath in temporaryFiles)
                {
                    // Files left here have already failed at least once, and another exception
                    // jumps to the catch, which ends the job with the error as its status.
                    File.Delete(filePath);
                }

                this.StatusPercentage = 100;
                this.Done = true;
                this.StatusText = "DONE";
            }
            catch (Exception ex)
            {
                // On any exception the job ends with the message as its status; temporary files
                // still listed are not deleted on this path.
                Trace.WriteLine(ex);
                this.Done = true;
                this.StatusText = ex.Message;
            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_OCR";
        }


    }
}
