namespace Dorneno.WebDAV.Server
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    /// <summary>
    /// ExcelReport WebDAV (Dorneno Item) class
    /// </summary>
    public class ExcelReport : Dorneno.GaltaNias.OGaltaNia, IWebDavItem
    {
        /// <summary>
        /// The WebDavServer used
        /// </summary>
        private Server m_Server;

        /// <summary>
        /// Content type (mime type)
        /// http://en.wikipedia.org/wiki/Internet_media_type
        /// </summary>
        public const string ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        /// <summary>
        /// This method sets the Dorneno item to be a online ExcelReport
        /// </summary>
        public ExcelReport(string sItemKey, App app, Server server)
        {
            // Stores the server first so later property and lock calls can delegate to it.
            m_Server = server;
            Application = app;
            ItemKey = sItemKey;
        }

        #region Properties

        /// <summary>
        /// Returning this
        /// </summary>
        public GaltaNia BaseItem
        {
            get { return this; }
        }

        /// <summary>
        /// Readonly property returning the WebDAV server being used
        /// </summary>
        public Server WebDavServer
        {
            get { return m_Server; }
        }

        /// <summary>
        /// Populates the ArrayList with all properties.
        /// </summary>
        public ArrayList Properties
        {
            get
            {
                Property webDavProp = new Property();
                return webDavProp.Properties(ItemKey, Application);
            }
        }

        /// <summary>
        /// This method copies the webdav properties to/from
        /// the IWebDavItem.
        /// </summary>
        public void CopyProperties(IWebDavItem item)
        {
            m_Server.CopyProperties(ItemKey, item);
        }

        /// <summary>
        /// Populates the ArrayList with all locks.
        /// </summary>
        public ArrayList Locks
        {
            get
            {
                Lock davLock = new Lock();
                return davLock.Locks(ItemKey, Application);
            }
        }

        /// <summary>
        /// Gets original file path resolved as UNC.
        /// </summary>
        /// <value>The original file path.</value>
        public string OriginalFilePath
        {
            get
            {
                // This property is re-evaluated on every access, so each read hits the data row
                // and the file system again.
                try
                {
                    //PostureManager report return the file path, using DOT notation. For example:
                    //dotpostnotworking/AnalysisV5_20170928_080246.xlsx
                    //We need to resolve this DOT notation to a full UNC path
                    string dotPath = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);

                    if (!string.IsNullOrEmpty(dotPath))
                    {
                        // Path.Combine joins DotRoot with the relative path from SUBJECT1. If
                        // SUBJECT1 were rooted, Combine would return it unchanged and DotRoot
                        // would be ignored.
                        string unc_path = System.IO.Path.Combine(Application.Config.DotRoot, dotPath);

                        // A path that resolves but has no file on disk yields an empty string, the
                        // same as a missing SUBJECT1. Callers cannot tell the two cases apart.
                        if (System.IO.File.Exists(unc_path))
                        {
                            return unc_path;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure reading the row or the config is only traced. The property then
                    // falls through to return an empty string.
                    Trace.WriteLine(ex);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [may edit]. It is limited to
        /// administrators only.
        /// </summary>
        /// <value><c>true</c> if [may edit]; otherwise, <c>false</c>.</value>
        public bool MayEdit
        {
            // Editing is tied to the admin check only, not to per-item rights.
            get { return Application.User.IsAdminUser(false); }
        }

        /// <summary>
        /// Gets the extension.
        /// </summary>
        /// <value>The extension.</value>
        private string Extension
        {
            // Returns an empty string when OriginalFilePath is empty, so the upload temp file then
            // gets no extension.
            get { return System.IO.Path.GetExtension(OriginalFilePath); }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Returns the name of the ExcelReport item.
        /// </summary>
        public string Name()
        {
            try
            {
                // TEXT1 takes precedence; the file name from SUBJECT1 is only a fallback.
                string strName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);

                if (string.IsNullOrEmpty(strName))
                {
                    // If the file is missing as well, this is an empty string and the returned
                    // name is empty.
                    strName = System.IO.Path.GetFileNameWithoutExtension(OriginalFilePath);
                }

                return
                    DornenoGlobal.StripIlligalDirChars(
                        strName,
                        Server.InvalidCharPlaceholder,
                        Server.ExtraDisallowedCharsForWebDAV,
                        Application.Config.EnableUnicodeFilenames);
            }
            catch (Exception ex)
            {
                // On failure the item is reported with an empty name rather than throwing.
                Trace.WriteLine(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// This method locks the ExcelReport item.
        /// </summary>
        public Lock DoLock(string sUserName, string sLockType, string sLockScope, string sDepth, long lTimeOut)
        {
            // Passes 0 as the version argument, where Container and Document pass -1 and Blob
            // passes the next version number.
            return m_Server.DoLock(ItemKey, sUserName, sLockType, sLockScope, sDepth, lTimeOut, 0);
        }

        /// <summary>
        /// This method adds a property to the ExcelReport-WebDavItem.
        /// Stores the namespace in an additional column extprop3.
        /// </summary>
        public bool AddProperty(string sPrefix, string sName, string sValue, string sNameSpace)
        {
            return m_Server.AddProperty(ItemKey, sPrefix, sName, sValue, sNameSpace, Application);
        }

        /// <summary>
        /// Removes a WebDav property if the prefix matched with the NAMESPACE-value
        /// stored in the aux-field extprop3.
        /// </summary>
        public bool RemoveProperty(string sName, string sNameSpace)
        {
            return m_Server.RemoveProperty(ItemKey, sName, sNameSpace, Application);
        }

        /// <summary>
        /// This method unlocks the ExcelReport item.
        /// </summary>
        public bool UnLock(string sToken)
        {
            return m_Server.Unlock(sToken);
        }

        /// <summary>
        /// Gets the original MS-Excel file.
        /// </summary>
        /// <param name="output">Outgoing stream for the file.</param>
        /// <returns>Returns the file system path of the file</returns>
        public string DownloadBlob(Stream output)
        {
            // Report files have no stored versions; -1 asks for the current file.
            return DownloadBlob(output, -1);
        }

        /// <summary>
        /// Gets the original MS-Excel file.
        /// </summary>
        /// <param name="output">Outgoing stream for the file.</param>
        /// <param name="lVersion">Version to download. -1 = Original file</param>
        /// <returns>Returns the file system path of the file</returns>
        public string DownloadBlob(Stream output, long lVersion)
        {
            string tempFile = string.Empty;
            bool writePaddingWhitespaceOnClose = false;

            Stream input = null;

            try
            {
                tempFile = OriginalFilePath;

                if (!string.IsNullOrEmpty(tempFile))
                {
                    if (File.Exists(tempFile))
                    {
                        // FileShare.Read lets other readers open the file at the same time.
                        // A failed open is caught and nothing is streamed.
                        input = new FileStream(tempFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                }

                if (input != null)
                {
                    if (!string.IsNullOrEmpty(ItemKey) && Application != null)
                    {
                        // The audit entry is written before copying, so it is recorded even if the
                        // copy later fails.
                        Application.Audit.Data.AddOpenFileAudit(Path.GetFileName(tempFile), "Open", ItemKey);
                    }

                    DornenoGlobal.CopyStream(input, output, true, false);
                    // This is true only when a non-empty input was read to its end. Any other
                    // case, including a failed open, leaves the flag false.
                    writePaddingWhitespaceOnClose = (input.Length == input.Position && input.Length > 0);

                    // Disposed here; if the copy throws, the finally block disposes it.
                    input.Dispose();
                    input = null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                if (input != null)
                {
                    input.Dispose();
                }

                // If we have written something to the stream: Write a whitespace to the stream, or we get a decryption error when saving using Web Client.
                if (writePaddingWhitespaceOnClose)
                {
                    // The padding byte is written only for .doc and .xls. The report's own content
                    // type is .xlsx, so that format never gets it.
                    if (string.Compare(Path.GetExtension(tempFile), ".doc", true) == 0 || string.Compare(Path.GetExtension(tempFile), ".xls", true) == 0)
                    {
                        // 32 is the ASCII space.
                        output.WriteByte(32);
                    }
                }

                // Close stream to avoid system.net ftp response exception
                // "The underlying connection was closed: A connection that was expected to be kept alive was closed by the server."
                output.Close();
            }

            // Returns the resolved path even when nothing was streamed, or an empty string if no
            // file was found.
            return tempFile;
        }

        /// <summary>
        /// Uploads a stream and changes the ExcelReport file
        /// </summary>
        public bool Upload(Stream strBlob)
        {
            try
            {
                // The temp file takes the original's extension so later handling can recognise the
                // format.
                string tempName = EvtaDorFile.GetTempFileName(Application.Config.TempPath, Extension);

                int cb = 0;

                using (FileStream tempFile = new FileStream(tempName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                    try
                    {
                        byte[] buffer = new byte[32 * 1024];
                        int read;

                        // Copies in 32 KB chunks until Read returns 0. cb counts the bytes
                        // written.
                        while ((read = strBlob.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            tempFile.Write(buffer, 0, read);
                            // cb is an int, so uploads of 2 GB or more would overflow it.
                            cb += read;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                        // The partial temp file is closed and deleted before returning.
                        tempFile.Close();
                        DornenoFSO.DeleteFile(tempName);
                        return false;
                    }
                }

                // An empty upload is treated as a failure: the temp file is removed and the method
                // returns false.
                if (cb == 0)
                {
                    Trace.WriteLine("UploadBlob failed to write stream for " + Path.GetFileName(OriginalFilePath), "WARNING");
                    DornenoFSO.DeleteFile(tempName);
                }
                else
                {
                    bool updated = Update(tempName);

                    if (updated)
                    { 
                        // The timestamp is only bumped when the copy over the original succeeds.
                        // The method returns false when it fails.
                        SetTimestamp(DornenoGlobal.TimestampString());
                    }

                    DornenoFSO.DeleteFile(tempName);
                    
                    return updated;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }
        #endregion

        #region private methods
        private bool Update(string sFileName)
        {
            try
            {
                // Overwrites the report file in place. No version is kept, and an empty
                // OriginalFilePath makes Copy throw, which is caught and returns false.
                System.IO.File.Copy(sFileName, OriginalFilePath, true);

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Gets the size of the original Excel file.
        /// </summary>
        /// <returns>long value with the filesize</returns>
        public long GetFileSize()
        {
            // Returns 0 when the file cannot be resolved.
            if (!string.IsNullOrEmpty(OriginalFilePath))
            {
                return DornenoFSO.FileLength(OriginalFilePath);
            }

            return 0;
        }
    }
}
