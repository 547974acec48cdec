/*
 * Builds a zip of the item files a request lists, then reports a download link through the status
 * fields. Work resolves the main item, picks the ~zip folder and the target name, and calls
 * GenerateZipFile. GenerateZipFile reads the pipe-separated JSON FILES list and copies each
 * existing blob into the archive under a corrected, unique entry name. It also steps
 * StatusPercentage per file and writes an audit record. Output is the shared state: Work sets it
 * before GenerateZipFile runs, and GenerateZipFile writes there, either directly or by moving a
 * temp file.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// This class is the implementation of a DornenoBackgroundProcess for the generation of a zip file containing the requested files.
    /// </summary>
    internal class DornenoBackgroundProcessGenerateZip : DornenoBackgroundProcess
    {
        #region VARIABLES
        /// <summary>
        /// Main item the zip belongs to; Work looks it up from MainItemKey only while this is still
        /// null, so a later Work call on the same instance keeps the first item.
        /// </summary>
        private IGaltaNia m_di;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Returns true when the DDC frame can be used for output of the zip file
        /// </summary>
        private bool MayUseDdcFrame { get { return !Config.DetectMobileWebKit(ClientUserAgent); } }
        #endregion
        /// <summary>
        /// Constructor: stores the application reference
        /// </summary>
        public DornenoBackgroundProcessGenerateZip()
            : base(false)
        {
            StoreProgressToFile = true;
            UseOperationIDAsProcessID = true;
            m_App = CreateDornenoApp(GetName());
            // Set once here, so every Work call on this instance runs with IsAdminApp false.
            m_App.IsAdminApp = false;
        }

        /// <summary>
        /// The constructor passes this name to CreateDornenoApp.
        /// </summary>
        public override string GetName()
        {
            return "BACKGROUNDSERVICE_GENERATE_ZIP";
        }

        /// <summary>
        /// Performs the workload of assmbling the background process
        /// </summary>
        public override void Work()
        {
            // Cleared only on the full success path. Empty Parameters, an unresolved main item, a
            // failed zip or an exception all leave it true, so the finally block writes the error
            // status.
            bool bErr = true; //assume there will be an error by default
            try
            {
                SetStartTime();
                if (Parameters.Length > 0)
                {
                    if (m_di == null)
                    {
                        string sMainItemKey = GetParameterFromXml("MainItemKey");
                        m_di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, m_App);
                    }

                    if (m_di != null)
                    {
                        OnProgressChanged(0, m_App.LoadString("ZIP_PREPARING"));
                        // The name is the item's full book name, a dash, its IT_SEQUENCE value and
                        // .zip, with illegal directory characters stripped; for example, book name
                        // Book and sequence 4 give Book-4.zip.
                        string sFileName = DornenoGlobal.StripIlligalDirChars(m_App.Item.FullBookName(m_di.ParentItem, m_di.ItemKey).ToString() + "-" + DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["IT_SEQUENCE"]) + ".zip");

                        string sPath = DornenoGlobal.AssemblePath(m_App.Config.TempPath, "~zip");

                        // A non-empty RunOnLantaLia setting moves the folder from TempPath to
                        // CommonPath. When that target lies outside TempPath, GenerateZipFile
                        // writes a temp file first and moves it here.
                        if (!string.IsNullOrEmpty(m_App.Config.RunOnLantaLia))
                        {
                            sPath = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, "~zip");
                        }
                        if (!DornenoFSO.DirectoryExists(sPath))
                        {
                            DornenoFSO.CreateDirectory(sPath);
                        }

                        // From here on Output holds the target file that GenerateZipFile writes
                        // to.
                        Output = DornenoGlobal.CorrectTargetFile(sPath, sFileName, false, null);

                        // Holds only the folder; both URLs carry the folder and the file name as
                        // separate parameters.
                        string sFullPath = sPath;
                        // Re-read from Output so the URL uses the name CorrectTargetFile returned
                        // rather than the one built above.
                        sFileName = Path.GetFileName(Output);

                        // ToShortDornenoPath runs only when GenerateZipFile succeeds, and it
                        // rewrites sFullPath in place into the form used in the download URL.
                        if (GenerateZipFile() && (m_App.Config.ToShortDornenoPath(ref sFullPath, false)))
                        {
                            // Both branches build pipe-separated KEY=VALUE pairs; this one sends a
                            // DDC open URL with an access token for the full file path.
                            if (m_App.Config.UseDDCForZipDownload)
                            {
                                StatusAdditionalInfo = "CLOSEME=1" +
                                    "|OUTPUTACTION=OPENURLWITHDDC" +
                                    "|ITEMKEY=" + m_di.ItemKey +
                                    "|OUTPUTURL=" + string.Format("DornenoDC.ddc?DDCACTION=OPEN&FilePath={0}&FileName={1}&ReadOnly=1&AccessToken={2}", DornenoGlobal.UrlEncode(sFullPath), DornenoGlobal.UrlEncode(sFileName), GetAccessToken(DornenoGlobal.AssemblePath(sFullPath, sFileName)));
                            }
                            else
                            {
                                StatusAdditionalInfo = string.Format("CLOSEME=1" +
                                    "|OUTPUTACTION={0}" +
                                    "|ITEMKEY={1}" +
                                    "|OUTPUTURL=StreamFile.aspx?I={1}&D={2}&F={3}&R={4}",
                                    this.MayUseDdcFrame ? "OPENURLWITHDDC" : "OPENURLBYSTREAM",
                                    m_di.ItemKey,
                                    DornenoGlobal.UrlEncode(sFullPath),
                                    DornenoGlobal.UrlEncode(sFileName),
                                    DornenoGlobal.GetTokenFromIP(m_App.Config.ClientIP, m_App.User.UserName));
                            }
                            bErr = false; //no error was encountered; indicate that a download is coming
                            OnProgressChanged(100, m_App.LoadString("ZIP_PREPARED"));
                        }
                        else
                        {
                            // Reached when zipping or path shortening fails; bErr is still true,
                            // so the finally block also sets the error info and repeats ZIP_FAIL.
                            OnProgressChanged(100, m_App.LoadString("ZIP_FAIL"));
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are only logged; the error status comes from the finally block.
                Trace.WriteLine(e);
            }
            finally
            {
                if (bErr)
                {
                    StatusAdditionalInfo = "CLOSEME=1|ERROR=1";
                    OnProgressChanged(100, m_App.LoadString("ZIP_FAIL"));
                }
                // Set last on every path, after the status fields are final.
                Done = true;
            }
        }

        /// <summary>
        /// Generate the zip file
        /// </summary>
        /// <returns></returns>
        private bool GenerateZipFile()
        {
            const string ORIGINAL_FILENAME_NODE_SEPARATOR = ",";

            // Starts as the target and is swapped for a temp file below when the target is outside
            // TempPath.
            string sOutputPath = this.Output;

            try
            {
                // Fill json descriped filenames based a list
                List<FileInformation> lFileInformation = new List<FileInformation>();
                // Each pipe-separated piece of FILES must be a JSON object with FileKey and
                // ChangedName; a piece that fails to deserialize throws, and the catch turns that
                // into a false result.
                string[] parameters = GetParameterFromXml("FILES").Split('|');
                foreach (string item in parameters)
                {
                    FileInformation file = Newtonsoft.Json.JsonConvert.DeserializeObject<FileInformation>(item);
                    lFileInformation.Add(file);
                }

                if (lFileInformation.Count > 0) // Then there are files selected by the user
                {
                    if (!sOutputPath.StartsWith(m_App.Config.TempPath, StringComparison.InvariantCultureIgnoreCase))
                    {
                        sOutputPath = EvtaDorFile.GetTempFileName(m_App.Config.TempPath, Path.GetExtension(Output));
                    }
                    List<string> zipFileNameItems = new List<string>();
                    using (ZipOutputStream outStream = new ZipOutputStream(File.Create(sOutputPath)))
                    {
                        int index = 1;
                        // Working copy for GetUniqueFileName, which removes each file's own
                        // request as it is processed, so names are checked only against requests
                        // still waiting.
                        List<FileInformation> fileNameList = new List<FileInformation>();

                        fileNameList.AddRange(lFileInformation);

                        foreach (FileInformation fileInformation in lFileInformation)
                        {
                            // Keys that resolve to no item or to no blob are skipped with no entry
                            // and no progress step.
                            IGaltaNia fileItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(fileInformation.FileKey, m_App);
                            IGaltaNiaBlob blob = fileItem == null ? null : GaltaNia.GaltaNia.GetIGaltaNiaFromKey(fileItem.ItemKey, m_App, "BLOB") as IGaltaNiaBlob;
                            if (blob == null)
                            {
                                continue;
                            }

                            // A symbolic blob is replaced by its target only when a target exists.
                            if (blob.IsSymbolicBlob && blob.TargetBlob != null)
                            {
                                blob = blob.TargetBlob;
                            }

                            // Blobs whose file is missing are skipped the same way.
                            if (blob.FileExists)
                            {
                                // This path supplies the bytes copied below and the name kept for
                                // the audit list.
                                string sFileName = blob.GetFileName();

                                if (blob.IsScan)
                                {
                                    // ToPDF runs before HasPDF is read for the extension below.
                                    blob.ToPDF();
                                }

                                // Example: a blob with a PDF gets .pdf; otherwise its own
                                // extension is lowercased, so DOCX gives docx.
                                string extension = blob.HasPDF ? ".pdf" : blob.Extension.ToLower();

                                // The audit list keeps the stored file's base name, not the entry
                                // name chosen below.
                                zipFileNameItems.Add(Path.GetFileNameWithoutExtension(sFileName));
                                // A new FileInformation is built, so the request object in the
                                // working copy keeps its requested ChangedName.
                                FileInformation originalFilename = new FileInformation
                                {
                                    ChangedName = CorrectChangedName(fileInformation.ChangedName, extension),
                                    FileKey = fileInformation.FileKey
                                };

                                // An empty corrected name falls back to the stored file's name,
                                // extension included.
                                if (string.IsNullOrEmpty(originalFilename.ChangedName))
                                {
                                    originalFilename.ChangedName = Path.GetFileName(sFileName);
                                }

                                if (!originalFilename.ChangedName.EndsWith(extension, System.StringComparison.OrdinalIgnoreCase))
                                {
                                    originalFilename.ChangedName = originalFilename.ChangedName + extension;
                                }

                                originalFilename.ChangedName = DornenoGlobal.GetFileNameWithPrefix(string.Empty, originalFilename.ChangedName);
                                // Example: a.pdf that matches a waiting request becomes a.pdf_1,
                                // and the check below then appends .pdf, giving a.pdf_1.pdf.
                                string changedFilename = GetUniqueFileName(originalFilename, fileNameList);

                                if (!changedFilename.EndsWith(extension, System.StringComparison.OrdinalIgnoreCase))
                                {
                                    changedFilename = changedFilename + extension;
                                }

                                ZipEntry entry = new ZipEntry(changedFilename);
                                outStream.PutNextEntry(entry);

                                using (FileStream fs = File.OpenRead(sFileName))
                                {
                                    DornenoGlobal.CopyStream(fs, outStream, true, true);
                                    fs.Close();
                                }

                                // Integer percentage over all requested files: with 3 files the
                                // steps are 33, 66 and 100. Skipped files take no step, so the
                                // loop can end below 100.
                                OnProgressChanged((index * 100) / lFileInformation.Count, m_App.LoadString("ZIP_PREPARING"));
                                index++;
                            }
                        }

                        // Finish writes the zip directory, and Close then releases the file before
                        // it is moved.
                        outStream.Finish();
                        outStream.Close();
                    }

                    if (sOutputPath != Output)
                    {
                        DornenoFSO.MoveFile(sOutputPath, Output);
                    }

                    // Example: stored files a.docx and b.pdf give <ZippedFiles>a,b</ZippedFiles>.
                    string sXmlResult = string.Format("<ZipFileName>{0}</ZipFileName>", Path.GetFileName(Output));
                    sXmlResult += string.Format("<ZippedFiles>{0}</ZippedFiles>", string.Join(ORIGINAL_FILENAME_NODE_SEPARATOR, zipFileNameItems.ToArray()));
                    // The audit record is written only after the zip is complete and in place at
                    // Output.
                    m_App.AuditRecord("ITEM", GetParameterFromXml("MainItemKey"), App.AuditType.UPDATEZIPFILE, sXmlResult, Dorneno.DornenoApp.Db.Index.NULL, sXmlResult, true);

                    return true; //no error
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                // After a successful move the temp path no longer exists, so the delete is
                // skipped; after a failure it removes the partial temp file.
                if (sOutputPath != Output)
                {
                    if (DornenoFSO.FileExists(sOutputPath))
                    {
                        DornenoFSO.DeleteFile(sOutputPath);
                    }
                }
                System.GC.Collect();
            }
            // Reached after an exception or when the file list is empty.
            return false;
        }

        /// <summary>
        /// Corrects the changed name if needed
        /// </summary>
        /// <param name="sChangedName"></param>
        /// <param name="sFileExtension"></param>
        /// <returns></returns>
        private string CorrectChangedName(string sChangedName, string sFileExtension)
        {
            // Removes the last occurrence of the extension when it is not at the start:
            // Minutes.PDF with .pdf gives Minutes, and Notes.pdf.bak gives Notes.bak. When the
            // extension is absent or only at position 0, leading dots are trimmed instead, so .pdf
            // becomes pdf.
            if (!string.IsNullOrEmpty(sFileExtension))
            {
                int pos = sChangedName.LastIndexOf(sFileExtension, System.StringComparison.InvariantCultureIgnoreCase);
                if (pos > 0)
                {
                    sChangedName = sChangedName.Substring(0, pos) + sChangedName.Substring(pos + sFileExtension.Length);
                }
                else
                {
                    sChangedName = sChangedName.TrimStart('.');
                }
            }
            return DornenoGlobal.StripIlligalDirChars(sChangedName);
        }

        /// <summary>
        /// Make the name unique if the zip file already contains the file.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="sfiles"></param>
        /// <returns></returns>
        private string GetUniqueFileName(FileInformation file, List<FileInformation> sfiles)
        {
            // Removes only the first request with the same FileKey; if none matches, Remove gets
            // null and the list is unchanged.
            sfiles.Remove(sfiles.Where(fileItem => fileItem.FileKey == file.FileKey).FirstOrDefault());
            int i = 1;
            // Suffixes build on the current name: x becomes x_1, then x_1_2 if that also clashes.
            // The loop stops once no waiting request has that exact, case-sensitive name.
            while (sfiles.Any(items => items.ChangedName == file.ChangedName))
            {
                file.ChangedName = file.ChangedName + "_" + i;
                i++;
            }
            return file.ChangedName;
        }

        #region PRIVATE METHODS
        /// <summary>
        /// Update the status of the process
        /// </summary>
        /// <param name="iProgress"></param>
        /// <param name="sStatus"></param>
        private void OnProgressChanged(int iProgress, string sStatus)
        {
            // An empty status keeps the previous message and text while the percentage is still
            // updated.
            if (sStatus.Length > 0)
            {
                StatusMessage = sStatus;
                StatusText = sStatus;
            }
            StatusPercentage = iProgress;
        }
        #endregion

        /// <summary>
        /// Assembles the OperationID, StatusFilePath and StatusURL of the process
        /// </summary>
        /// <returns></returns>
        public override string BuildStatusURL()
        {
            try
            {
                // Uses the same MainItemKey as Work. OperationID joins it with the user, so key K1
                // and user u1 give K1-u1. Errors are logged, and StatusURL is returned as it
                // stood.
                m_App.User.LoadUserData(User);
                string sMainItemKey = GetParameterFromXml("MainItemKey");
                StatusFilePath = m_App.Item.GetStatusFilePath(sMainItemKey);
                StatusURL = m_App.Item.GetStatusFileHTMLURL(sMainItemKey);
                OperationID = sMainItemKey + "-" + User;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
            return StatusURL;
        }
    }

    /// <summary>
    /// Holds information of the file
    /// </summary>
    class FileInformation
    {
        /// <summary>
        /// Json.NET fills this from each FILES piece; it is used to load the item.
        /// </summary>
        public string FileKey { get; set; }

        /// <summary>
        /// Requested entry name; when it is empty or corrects to empty, the stored file's name is
        /// used.
        /// </summary>
        public string ChangedName { get; set; }        
    }
}
