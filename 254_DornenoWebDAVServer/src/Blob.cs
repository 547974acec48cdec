namespace Dorneno.WebDAV.Server
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using GaltaNiaBlob = Dorneno.GaltaNias.OGaltaNiaBlob;
    using Dorneno.WebDAV.Server.Handler;

    /// <summary>
    /// Blob WebDAV (Dorneno Item) methods
    /// </summary>
    public class Blob : GaltaNiaBlob, IWebDavItem
    {
        /// <summary>
        /// The WebDavServer used
        /// </summary>
        private Server m_Server;

        /// <summary>
        /// This method sets the Dorneno item to be a Blob
        /// </summary>
        public Blob(Server server) : this(string.Empty, null, server)
        {
        }

        /// <summary>
        /// This method sets the Dorneno item to be a Blob
        /// </summary>
        public Blob(string sItemKey, App app, Server server)
        {
            m_Server = server;
            Application = app;

            string versionNumber;
            // An item key may carry a version suffix after '-', such as "KEY-3" or "KEY-3.1". The
            // suffix becomes Version and ItemKey keeps only the part before it.
            sItemKey = ExtractDavVersion(sItemKey, out versionNumber);

            this.ItemKey = sItemKey;
            Version = versionNumber;
        }

        internal static string ExtractDavVersion(string itemKeyWithPotentialVersion, out string version)
        {
            version = null;

            if (itemKeyWithPotentialVersion != null)
            {
                // Splits at the first '-', so everything after it, including further dashes,
                // becomes the version. A key ending in '-' yields an empty version string.
                var idx = itemKeyWithPotentialVersion.IndexOf('-');

                if (idx >= 0)
                {
                    version = itemKeyWithPotentialVersion.Substring(idx + 1);
                    itemKeyWithPotentialVersion = itemKeyWithPotentialVersion.Substring(0, idx);
                }
            }

            return itemKeyWithPotentialVersion;
        }

        #region Properties

        /// <summary>
        /// Returning this
        /// The WebDavItem is a concrete Dorneno item so just return this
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
                return webDavProp.Properties(this.ItemKey, this.Application);
            }
        }

        /// <summary>
        /// This method copies the webdav properties to/from
        /// the IWebDavItem.
        /// </summary>
        public void CopyProperties(IWebDavItem item)
        {
            m_Server.CopyProperties(this.ItemKey, item);
        }

        /// <summary>
        /// Populates the ArrayList with all locks.
        /// </summary>
        public ArrayList Locks
        {
            get
            {
                Lock davLock = new Lock();
                return davLock.Locks(this.ItemKey, this.Application);
            }
        }
        #endregion


        #region public methods

        /// <summary>
        /// Returns the name of the Blobitem.
        /// </summary>
        public string Name()
        {
            string strName = string.Empty;

            // Scan blobs are named from their sequence, for example IT_SEQUENCE 7 gives "Scan
            // 7.pdf".
            if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL1"]), "1") == 0)
            {
                strName = "Scan " + DornenoGlobal.ConvertNullToInt32(ItemDataRow["IT_SEQUENCE"]) + ".pdf";
            }
            else
            {
                strName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]);
            }

            if (strName.Length == 0)
            {
                // Falls back to "<sequence>", for example "<42>", so an item never has an empty
                // name before stripping.
                strName = "<" + DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["IT_SEQUENCE"]).ToString() + ">";
            }

            return
                DornenoGlobal.StripIlligalDirChars(
                    strName,
                    Server.InvalidCharPlaceholder,
                    Server.ExtraDisallowedCharsForWebDAV,
                    Application.Config.EnableUnicodeFilenames);
        }

        /// <summary>
        /// This method locks the item if it is the current version.
        /// </summary>
        public Lock DoLock(string sUserName, string sLockType, string sLockScope, string sDepth, long lTimeOut)
        {
            // A versioned address names a historic version and cannot be locked. Only the current
            // blob can be.
            if (!string.IsNullOrEmpty(Version))
            {
                return null;
            }

            // We cannot change scan blobs
            if (!Rights.MayEdit || IsScan)
            {
                // Locking is refused when the user lacks edit rights or the blob is a scan.
                return null;
            }

            // The lock records the next major version. For example, a last version of "4.2" takes
            // "4" and locks with 5.
            return m_Server.DoLock(ItemKey, sUserName, sLockType, sLockScope, sDepth, lTimeOut, DornenoGlobal.ConvertNullToInt64(GetLastVersionNumber().Split('.')[0]) + 1);
        }

        /// <summary>
        /// This method adds a property to the blob-WebDavItem.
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
        /// This method unlocks the item.
        /// </summary>
        public bool UnLock(string sToken)
        {
            return m_Server.Unlock(sToken);
        }

        /// <summary>
        /// Gets a blob's content file.
        /// </summary>
        /// <param name="output">Outgoing stream for the file.</param>
        /// <returns>Returns the file system path of the file</returns>
        public string DownloadBlob(Stream output)
        {
            return DownloadBlob(output, -1);
        }

        /// <summary>
        /// Gets a blob's content. (Requires BLOBTYPE = FILE)
        /// </summary>
        /// <param name="output">Outgoing stream for the file.</param>
        /// <param name="lVersion">Version to download. -1 = Current file</param>
        /// <returns>Returns the file system path of the file</returns>
        public string DownloadBlob(Stream output, long lVersion)
        {
            string tempFile = string.Empty;
            bool writePaddingWhitespaceOnClose = false;
            Stream input = null;

            try
            {

                // A version in the item key overrides a non-positive lVersion, for example "3"
                // gives 3. A dotted version such as "3.1" is not numeric here; the database branch
                // handles it separately.
                if (lVersion <= 0 && !string.IsNullOrEmpty(Version) && DornenoGlobal.IsNumeric(Version))
                {
                    lVersion = (long)DornenoGlobal.ConvertStrToNum(Version);
                }

                if (!Application.Config.DatabaseFileStorageEnabled)
                {
                    if (lVersion >= 0)
                    {
                        // Returns null if the item's parent has no numeric sequence. Reading
                        // .Length then throws, and the exception is caught.
                        string[] vers = this.GetVersions(lVersion);
                        if (vers.Length > 0)
                        {
                            // Takes the first matching version file from the version folder.
                            tempFile = Dorneno.EvdaBex.CommonWeb.ExtractVersion(this, vers[0]);
                            // Keeps the extracted temp copy from being deleted while it is still
                            // being served.
                            BaseDAVHandler.AbortFileDeletion(tempFile);
                        }
                    }
                    else
                    {
                        tempFile = OriginalFilePath;
                    }

                    if (File.Exists(tempFile))
                    {
                        input = new FileStream(tempFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                }
                else
                {
                    if (lVersion < 0 && (string.IsNullOrEmpty(this.Version) || this.Version.IndexOf(".") <= 0))
                    {
                        var value = this.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.GetStream(Dorneno.EldeTra.Interfaces.IDBinaryAccess.Read, true);
                        input = value;
                    }
                    else
                    {
                        Dorneno.EldeTra.Interfaces.IDbFileStorageFileVersion fileVersion;
                        
                        // A dotted version selects the major and minor version. Otherwise lVersion
                        // is used as the major version with minor 0.
                        if (!string.IsNullOrEmpty(this.Version) && this.Version.IndexOf(".") > 0)
                        {
                            var versions = this.Version.Split('.');
                            fileVersion = this.DatabaseBlob.GetFileVersion(DornenoGlobal.ConvertNullToInt32(versions[0]), DornenoGlobal.ConvertNullToInt32(versions[1]));
                        }
                        else
                        {
                            fileVersion = this.DatabaseBlob.GetFileVersion((int)lVersion, 0);
                        }

                        if (fileVersion != null)
                        {
                            input = fileVersion.DefaultFileRepresentation.DBinary.GetStream(Dorneno.EldeTra.Interfaces.IDBinaryAccess.Read, true);
                        }
                    }
                }

                if (input != null)
                {
                    if (!string.IsNullOrEmpty(this.ItemKey) && this.Application != null)
                    {
                        // In database storage mode tempFile stays empty, so the audit records an
                        // empty file name.
                        this.Application.Audit.Data.AddOpenFileAudit(Path.GetFileName(tempFile), "Open", this.ItemKey);
                    }

                    DornenoGlobal.CopyStream(input, output, true, false);
                    // A non-seekable database stream could throw on Length, and that would be
                    // caught and traced after the copy.
                    writePaddingWhitespaceOnClose = (input.Length == input.Position && input.Length > 0);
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
                    // The extension check uses tempFile, which is empty in database mode, so no
                    // padding byte is written there.
                    if (string.Compare(Path.GetExtension(tempFile), ".doc", true) == 0 || string.Compare(Path.GetExtension(tempFile), ".xls", true) == 0)
                    {
                        output.WriteByte(32);
                    }
                }

                // Close stream to avoid system.net ftp response exception
                //"The underlying connection was closed: A connection that was expected to be kept alive was closed by the server."
                output.Close();
            }

            // Returns an empty string for database-stored content.
            return tempFile;
        }

        /// <summary>
        /// This method uploads a blob.
        /// </summary>
        public bool UploadBlob(Stream strBlob, bool bCreateNewVersion)
        {
            try
            {
                // Only the current blob accepts uploads. A versioned address returns false without
                // reading the stream.
                if (string.IsNullOrEmpty(Version))
                {
                    string tempName = EvtaDorFile.GetTempFileName(Application.Config.TempPath, Extension);
                    int cb = 0;
                    using (FileStream tempFile = new FileStream(tempName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                    {
                        try
                        {
                            byte[] buffer = new byte[32 * 1024];
                            int read;
                            while ((read = strBlob.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                tempFile.Write(buffer, 0, read);
                                cb += read;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                            return false;
                        }
                    }

                    if (cb == 0)
                    {
                        Trace.WriteLine("UploadBlob failed to write stream for " + FileName, "WARNING");
                        DornenoFSO.DeleteFile(tempName);
                    }
                    else
                    {
                        // Runs only for content-control files; it updates the parent item from the
                        // uploaded file before the blob itself is updated.
                        if (DornenoGlobal.IsValidContentControlFile(tempName, this.Application, this))
                        {
                            this.UpdateParentItemFromContentControl(tempName);
                        }

                        // bCreateNewVersion decides whether Update keeps the previous content as a
                        // version.
                        if (this.Update(tempName, bCreateNewVersion))
                        {
                            this.SetTimestamp(DornenoGlobal.TimestampString());
                        }

                        DornenoFSO.DeleteFile(tempName);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Returns the versions of this blob.
        /// </summary>
        /// <returns>string array of versions.</returns>
        public string[] GetVersions()
        {
            return GetVersions(-1L);
        }
        #endregion

        /// <summary>
        /// Returns the versions of this blob.
        /// </summary>
        /// <returns>string array of versions.</returns>
        public string[] GetVersions(long lVersion)
        {
            string[] asReturn = null;

            try
            {
                string strBlobFile = string.Empty;

                string strLocalPath = this.LocalPath;
                string strLocalDir = System.IO.Path.GetDirectoryName(strLocalPath);
                string strOriginalFile = System.IO.Path.GetFileNameWithoutExtension(strLocalPath);

                long lItemKeyNumeric = -1;

                try
                {
                    // If the parent's sequence is missing or not a number, this fails silently and
                    // leaves -1, and the method then returns null.
                    lItemKeyNumeric = Convert.ToInt64(DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("IT_SEQUENCE", this.ParentItem)));
                }
                catch
                {
                }

                if (lItemKeyNumeric > 0)
                {
                    strBlobFile = System.IO.Path.Combine(strLocalDir, lItemKeyNumeric.ToString());

                    if (lVersion >= 0)
                    {
                        // Possible to add 5 files per version. 
                        // E.g. blobfile7.tif, blobfile_1.tif, blobfile_1_1.pdf, blobfile_1_1_text.txt, blobfile_1_1_annot.xml
                        asReturn = DornenoFSO.GetFiles(strBlobFile, strOriginalFile + "_" + lVersion.ToString() + "*.*");
                    }
                    else
                    {
                        asReturn = DornenoFSO.GetFiles(strBlobFile, strOriginalFile + "*.*");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return asReturn;
        }
    }
}
