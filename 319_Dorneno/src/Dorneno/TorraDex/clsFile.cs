/*
 * Moves document files between storage and clients: for downloads it copies a stored file (from
 * disk, a database blob, or the report object store) into a download directory, optionally
 * compressed, and returns the name to fetch; for uploads it gathers chunks into a temp file and
 * then writes the result back as the blob's file or database version. An upload runs BeginUpload,
 * then Upload or UploadBase64 once per chunk, then EndUpload, which feeds HandleUpload.
 * HandleUpload picks the target file and version, writes the stream, manages versions, updates
 * usage figures, and commits the blob with its audit record. Signed-PDF info files (.ini files
 * under a pdfsign\signed folder of the document root) take a separate branch that updates the
 * signed blob and skips versioning. The instance keeps the file location, which HandleUpload may
 * change, and the size of the last prepared download.
 */
using System;
using System.IO;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EldeTra.Interfaces;
using Dorneno.GaltaNia;
using Decos.TorraDex;

namespace Dorneno.TorraDex
{
    public class clsFile
    {
        /// <summary>
        /// Server path or blob location of the file being handled; HandleUpload can fill or extend
        /// it.
        /// </summary>
        string m_sLocation = null;
        /// <summary>
        /// Folder that prepared downloads are written into; only the two-argument constructor sets
        /// it, so PrepareFile needs that constructor.
        /// </summary>
        string m_sDownloadDirectory = null;
        /// <summary>
        /// Size in bytes of the last file PrepareFile wrote; stays -1 until a preparation reaches
        /// the size step.
        /// </summary>
        long m_lDownloadFileSize = -1;
        App m_App;

        /// <summary>
        /// Also creates the download directory if it does not exist yet, so PrepareFile can write
        /// into it straight away.
        /// </summary>
        public clsFile(string sDownloadDirectory, string sFileLocation)
        {
            m_sLocation = sFileLocation;
            m_sDownloadDirectory = sDownloadDirectory;
            if (!Directory.Exists(sDownloadDirectory)) Directory.CreateDirectory(sDownloadDirectory);
        }

        public clsFile(string sFileLocation)
        {
            m_sLocation = sFileLocation;
        }

        /// <summary>
        /// Falls back to the shared CommonShared.DornenoApp whenever no App was assigned; setting
        /// null restores that fallback. HandleUpload can replace the User of whichever App this
        /// returns.
        /// </summary>
        public App App
        {
            get
            {
                if (m_App == null)
                    return CommonShared.DornenoApp;
                else
                    return m_App;
            }
            set
            {
                m_App = value;
            }
        }

        /// <summary>
        /// Copies the file uncompressed and never attaches a nonce, whatever nonce is passed.
        /// </summary>
        public string PrepareOldVersionForDownload(Dorneno.DornenoApp.DornenoNonce nonce)
        {
            return PrepareFile(false, nonce, false);
        }

        /// <summary>
        /// Compresses the copy and attaches a new nonce when the nonce and configuration allow it.
        /// </summary>
        public string PrepareForDownload(Dorneno.DornenoApp.DornenoNonce nonce)
        {
            return PrepareFile(true, nonce, true);
        }

        /// <summary>
        /// Returns the generated download file name, prefixed with "nonce|" when a nonce was
        /// generated, or an empty string when the file does not exist or any step throws.
        /// </summary>
        public string PrepareFile(bool bCompressFile, Dorneno.DornenoApp.DornenoNonce nonce = null, bool bGenerateNewNonce = true)
        {
            try
            {
                bool bFileExists = false;
                var app = App;
                IDbFileStorageFileRepresentation oDefaultRepresentation = null;
                // With database storage on, locations that begin with BLOB and two backslashes are
                // looked up as database blobs; every other location is checked on disk.
                if (app.Config.DatabaseFileStorageEnabled && m_sLocation.StartsWith(@"BLOB\\"))
                {
                    oDefaultRepresentation = Dorneno.GaltaNias.OGaltaNiaBlob.GetDefaultRepresentationFromLocation(m_sLocation, app);
                    if (oDefaultRepresentation != null)
                    {
                        bFileExists = oDefaultRepresentation.DBinary.Exists;
                    }
                }
                else
                {
                    bFileExists = File.Exists(m_sLocation);
                }
                if (bFileExists)
                {
                    string sFileName = Path.GetFileName(m_sLocation);
                    // Strips '#' characters from the name of the copy, e.g. "a#b.doc" becomes
                    // "ab.doc".
                    sFileName = sFileName.Replace("#", string.Empty);

                    string sExt = ".txt";
                    // The extension is ".txt", or ".db.txt" with database storage, so "ab.doc"
                    // becomes "<ticks>_ab.doc.txt" or "<ticks>_ab.doc.db.txt"; the tick prefix
                    // keeps repeated downloads of one file apart.
                    if (app.Config.DatabaseFileStorageEnabled)
                    {
                        sExt = ".db" + sExt;
                    }

                    sFileName = $"{DateTime.Now.Ticks}_{sFileName}{sExt}";
                    string sNewFile = Path.Combine(m_sDownloadDirectory, sFileName);
                    string sTempFile = EvtaDorFile.GetTempFileName();
                    using (var blobDownloadStream = GetBlobDownloadStream())
                    {
                        // When compressing, the stream goes to a temp file first and is compressed
                        // into the download folder; the temp file is removed only if compression
                        // reports success.
                        if (bCompressFile)
                        {
                            DornenoGlobal.WriteStreamToFile(blobDownloadStream, sTempFile);
                            if (NortaLia.CompressFile(sTempFile, sNewFile))
                            {
                                DornenoGlobal.FileSystem.File.Delete(sTempFile);
                            }
                        }
                        else // just copy
                        {
                            DornenoGlobal.WriteStreamToFile(blobDownloadStream, sNewFile);
                        }
                        // Measured from the written copy, so with compression DownloadSize is the
                        // compressed size.
                        m_lDownloadFileSize = DornenoFso.FileLength(sNewFile);
                    }
                    // Nonce file:
                    if (nonce != null & bGenerateNewNonce && !app.Config.DDCDisableNonceSecurity && !String.IsNullOrEmpty(nonce.BlobKey))
                    {
                        string sLogLine = Dorneno.DornenoApp.DornenoNonce.GenerateNonce(app, nonce.BlobKey, 86400, nonce.UserItemKey, nonce.SessionKey);
                        sFileName = $"{sLogLine}|{sFileName}";
                    }
                    return sFileName;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens a readable stream over the file, or returns null when a database blob does not
        /// exist or anything throws; the caller owns and must dispose the stream.
        /// </summary>
        public Stream GetBlobDownloadStream()
        {
            try
            {
                var app = App;
                if (app.Config.DatabaseFileStorageEnabled)
                {
                    // Database blobs are read through their default representation; its existence
                    // is checked first so a missing blob gives null instead of an exception.
                    if (m_sLocation.StartsWith(@"BLOB\\"))
                    {
                        IDbFileStorageFileRepresentation oDefaultRepresentation = Dorneno.GaltaNias.OGaltaNiaBlob.GetDefaultRepresentationFromLocation(m_sLocation, app);
                        bool bFileLocationExists = ((IDbFileStorageFileStorage)oDefaultRepresentation).Exists;

                        if (!bFileLocationExists)
                            return null;

                        return oDefaultRepresentation.DBinary.GetStream(IDBinaryAccess.Read, true);
                    }
                    else if (m_sLocation.StartsWith(Path.Combine(app.Config.CommonPath, "~MERGE"), StringComparison.InvariantCultureIgnoreCase) || m_sLocation.StartsWith(app.Config.ReportRoot, StringComparison.InvariantCultureIgnoreCase))
                    {
                        //check if its report file, reports are no longer stored at mergefolders
                        var ms = new MemoryStream();

                        if (AsyncHelper.RunSync(() => app.BinaryObjectStore.Download("reports", app.User.UserName + "_" + Path.GetFileName(m_sLocation), ms, true)))
                        {
                            // Rewinds the memory stream so callers read from the first byte; if
                            // the download fails the code falls through to the plain file checks
                            // below.
                            ms.Seek(0, SeekOrigin.Begin);
                            return ms;
                        }
                    }
                }
                // Compressed files under the dot root are decompressed in place before opening:
                // the extracted temp copy overwrites the original, so later reads see the plain
                // file.
                if (m_sLocation.StartsWith(app.Config.DotRoot, StringComparison.InvariantCultureIgnoreCase) && NortaLia.IsCompressedFile(m_sLocation))
                {
                    string sTemp = EvtaDorFile.GetTempFileName(app.Config.TempPath);
                    if (NortaLia.ExtractFile(m_sLocation, sTemp))
                    {
                        DornenoFso.CopyFile(sTemp, m_sLocation, true);
                        DornenoFso.DeleteFile(sTemp);
                        Trace.WriteLine("Uncompressed " + m_sLocation);
                    }
                }
                // Shares read and write access so the file can be opened while other handles still
                // hold it.
                return new FileStream(m_sLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        public long DownloadSize
        {
            get
            {
                return m_lDownloadFileSize;
            }
        }

        /// <summary>
        /// Starts a chunked upload by reserving a temp file path, which the client passes back to
        /// Upload and EndUpload.
        /// </summary>
        public static string BeginUpload()
        {

            string sTempFile = clsFileSystemObject.GetTempFileName();
            clsFileSystemObject.Monitor("BeginUpload " + sTempFile);
            return sTempFile;
        }

        /// <summary>
        /// Appends the chunk to the end of the temp file, so chunks must arrive in order; returns
        /// false for an empty path, a path outside the allowed temp locations, or any write error.
        /// </summary>
        public static bool Upload(string sTempFile, byte[] btFile, long lOffSet)
        {
            try
            {
                if (string.IsNullOrEmpty(sTempFile))
                {
                    return false;
                }
                if (!clsFileSystemObject.IsAllowedTempFilePath(sTempFile, null, null))
                {
                    clsFileSystemObject.Monitor("Upload: \"" + sTempFile + "\" is not allowed!");
                    return false;
                }
                using (var fs = new FileStream(sTempFile, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    fs.Write(btFile, 0, btFile.Length);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes base64 chunk data and forwards it to Upload; malformed base64 makes it return
        /// false.
        /// </summary>
        public static bool UploadBase64(string sTempFile, string sBase64Data, long lOffSet)
        {
            try
            {
                byte[] decoded = Convert.FromBase64String(sBase64Data);
                return Upload(sTempFile, decoded, lOffSet);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Finishes a chunked upload: the collected temp file is passed to HandleUpload as a
        /// compressed stream (bStreamFile false) and deleted afterwards, even when HandleUpload
        /// returns null. Empty or disallowed paths only log a warning and give null.
        /// </summary>
        public IGaltaNiaBlob EndUpload(string sTempFile, string sBackupFile, string sBlobKey)
        {
            IGaltaNiaBlob oBlob = null;
            if (string.IsNullOrEmpty(sTempFile))
            {
                Trace.WriteLine("EndUpload: null or empty tempfile path", "WARNING");
            }
            else if (!clsFileSystemObject.IsAllowedTempFilePath(sTempFile, null, null))
            {
                Trace.WriteLine("EndUpload: Tempfile not allowed: " + sTempFile, "WARNING");
            }
            else
            {
                using (Stream strUploadedFile = DornenoGlobal.FileSystem.File.Open(sTempFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    oBlob = HandleUpload(strUploadedFile, sBackupFile, sBlobKey, false);
                }
                DornenoGlobal.FileSystem.File.Delete(sTempFile);
            }
            return oBlob;
        }

        /// <summary>
        /// Stores an uploaded stream as the new content of the file at m_sLocation and returns the
        /// affected blob, or null when writing fails or any step throws. With database storage it
        /// resolves the blob and file version from the location path; otherwise it writes to disk,
        /// into a per-user subfolder when the current user has the blob checked out.
        /// </summary>
        public IGaltaNiaBlob HandleUpload(Stream strUploadedFile, string sVersionFilePath, string sBlobKey, bool bStreamFile = true)
        {
            try
            {
                App oApp = App;
                string sTargetFile;
                IGaltaNiaBlob oBlob = null;
                IDbFileStorageDFile dFile = null;
                IDbFileStorageFileVersion fileVersion = null;
                // Signature info files skip database storage and blob lookup entirely and are
                // processed after writing.
                bool bIsDigitalSignatureInfoFile = IsDigitalSignatureInfoFile(oApp, m_sLocation);

                if(oApp.Config.DatabaseFileStorageEnabled && !bIsDigitalSignatureInfoFile)
                {
                    // In database mode the upload is first written to a temp file, which is read
                    // into the database later and then deleted.
                    sTargetFile = clsFileSystemObject.GetTempFileName();

                    //m_sLocation: \\~dbroot\_114404089351556\\~doc\_114404089351556\\admin\admin_114404089351556.1.1.txt.db.txt

                    string[] pathParts = m_sLocation.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                    // Fewer than three path parts leave no blob or file version, which later makes
                    // the method end in its catch and return null.
                    if(pathParts !=null && pathParts.Length > 2)
                    {
                        // Part 0 is "~dbroot"
                        // Part 1 is "_114404089351556" (blob itemkey)
                        // If a nonce is used for the download:
                        //   Part 2 is the user itemkey
                        //   Part 3 is the file name "admin_114404089351556.1.0.txt.db.txt"
                        // Else:
                        //   Part 2 is the file name "admin_114404089351556.1.0.txt.db.txt" 
                        //
                        // the File Name is BlobeKeyString, int revision and int Version parts separated with dots, followed by the blob extension and optionally the ".db" tag for db binaries

                        sBlobKey = pathParts[1];
                        string sFile = string.Empty;
                        // With four or more parts, part 2 names a user key and the App's current
                        // user is replaced by that user, which later user-dependent steps use.
                        if (pathParts.Length > 3)
                        {
                            string sUserKey = pathParts[2];
                            oApp.User = new DornenoUser(oApp, sUserKey);
                            sFile = pathParts[3];
                        }
                        else
                        {
                            sFile = pathParts[2];
                        }

                        oBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, oApp, "BLOB") as IGaltaNiaBlob;
                        dFile = oBlob.DatabaseBlob;
                        // When the chosen name is the last path segment, the blob's current
                        // version is the target; otherwise the name's dot-separated parts supply
                        // revision and version, e.g. "x.2.5.txt" gives revision 2 and version 5.
                        if (Path.GetFileName(m_sLocation) == sFile)
                        {
                            fileVersion = oBlob.DatabaseBlob.CurrentFileVersion;
                        }
                        else
                        {
                            string[] fileNameParts = sFile.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                            if(fileNameParts.Length > 2)
                            {
                                int iRevision = DornenoGlobal.ConvertNullToInt32(fileNameParts[1]);
                                int iVersion = DornenoGlobal.ConvertNullToInt32(fileNameParts[2]);
                                // A checked-out file always targets its checked-out version,
                                // whatever the file name says.
                                if (dFile.IsCheckedOut)
                                {
                                    fileVersion = dFile.CheckedOutFileVersion;
                                }
                                else
                                {
                                    fileVersion = dFile.GetFileVersion(iRevision, iVersion);
                                }
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("m_sLocation [" + m_sLocation + "] does not contain all the parts which are needed for database file storage");
                    }
                }
                else
                {
                    sTargetFile = m_sLocation;
                    if (!bIsDigitalSignatureInfoFile)
                    {
                        if (string.IsNullOrEmpty(sBlobKey))
                        {
                            // Without a blob key from the caller, the key is looked up from the
                            // file path; with no key found, no blob is updated.
                            sBlobKey = oApp.Item.GetItemKeyFromFile(m_sLocation);
                        }
                        if (!string.IsNullOrEmpty(sBlobKey))
                        {
                            oBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, oApp, "BLOB") as IGaltaNiaBlob;
                            // An empty location is replaced by the blob's own file name, which
                            // then also becomes the target.
                            if (string.IsNullOrEmpty(m_sLocation))
                            {
                                m_sLocation = oBlob.FileName;
                                if (string.IsNullOrEmpty(sTargetFile))
                                {
                                    sTargetFile = m_sLocation;
                                }
                            }
                            string sUserName = oApp.User.UserName;
                            // When the current user has the blob checked out, the target moves
                            // into a subfolder named after that user, e.g. "D:\work\doc.txt" for
                            // user admin becomes the file doc.txt inside D:\work\admin, unless the
                            // folder already ends with the user name.
                            if ((oBlob.CheckedOutBy.Length > 0) && (string.Compare(oBlob.CheckedOutBy, sUserName, true) == 0))
                            {
                                string sFileName = Path.GetFileName(m_sLocation);
                                if (!String.IsNullOrEmpty(sFileName))
                                {
                                    string sWorkDir = m_sLocation.Substring(0, m_sLocation.Length - sFileName.Length);
                                    if (!sWorkDir.EndsWith(sUserName + "\\"))
                                    {
                                        sTargetFile = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(sWorkDir, sUserName), sFileName);
                                    }
                                }
                            }
                        }
                    }
                }

                // The size before writing is kept so the daily usage can record the change in
                // stored bytes.
                long lOldSize = -1;
                if (oApp.Config.DatabaseFileStorageEnabled && !bIsDigitalSignatureInfoFile)
                {
                    lOldSize = fileVersion.DefaultFileRepresentation.DBinary.FileSize;
                }
                else
                {
                    lOldSize = DornenoFSO.FileLength(sTargetFile);
                }


                // Any previous copy is deleted and ".info" is added to both the target and
                // m_sLocation, so the instance now points at the info file.
                if (bIsDigitalSignatureInfoFile)
                {
                    // we get an INI File, save as InfoFile and process it

                    if (File.Exists(sTargetFile)) { File.Delete(sTargetFile); }

                    sTargetFile += ".info";
                    m_sLocation += ".info";
                }

                //Write stream to target file:
                string sWriteFile = sTargetFile;
                // Writing fails for empty uploads as well as write errors; the method then stops
                // before any version or blob changes are made.
                if (!WriteStreamToTargetFile(oApp, strUploadedFile, sWriteFile, bStreamFile))
                {
                    Trace.WriteLine("Upload stream could not be written to file " + sWriteFile, "WARNING");
                    return null;
                }

                // do not manage versions for digital signature info files, files are removed on the fly in processing
                if (bIsDigitalSignatureInfoFile)
                {
                    //remove the versionfile if there is one, it is replaced by the signed version 
                    if (sVersionFilePath.Length > 0 && File.Exists(sVersionFilePath))
                    {
                        File.Delete(sVersionFilePath);
                    }
                    sVersionFilePath = string.Empty;

                    ProcessDigitalSignatureInfoFile(oApp, m_sLocation);

                    //delete the info file from the LocalFiles directory if all went well
                    if (File.Exists(m_sLocation))
                    {
                        File.Delete(m_sLocation);
                    }
                }
                else
                {
                    //Create new version:
                    if (oApp.Config.DatabaseFileStorageEnabled)
                    {
                        IDbFileStorageFileVersion fileVersionNew = null;
                        IDbFileStorageFileVersion fileVersionOld = dFile.CurrentFileVersion;
                        if (dFile.IsCheckedOut)
                        {
                            fileVersionNew = dFile.CheckedOutFileVersion;
                        }
                        else
                        {
                            int iCompareResult = ((IComparable)fileVersion).CompareTo(fileVersionOld);
                            if (iCompareResult > 0)
                                throw new NotSupportedException("DDC server cannot process a file version from client which is higher than the current file version of the server. PK of Blob" + ((IDbFileStorageFileStorage)dFile).PrimaryKey);
                            if (iCompareResult == 0 && oApp.Config.UseVersionManagement && !string.IsNullOrEmpty(sVersionFilePath))
                            {
                                fileVersionNew = dFile.CreateAndAddFileVersion();
                                clsFileSystemObject.Monitor("EndUpload create new version to put  " + sVersionFilePath + " into the file database");
                            }
                            else
                            {
                                fileVersionNew = fileVersionOld;
                                clsFileSystemObject.Monitor("EndUpload use current version to put  " + sVersionFilePath + " into the file database");
                            }
                        }
                        // The stored hash is copied to the blob only when the file was read into
                        // the database successfully.
                        if (fileVersionNew.DefaultFileRepresentation.DBinary.ReadFromDisk(sTargetFile))
                        {
                            oBlob.OldHash = fileVersionNew.DefaultFileRepresentation.DBinary.Hash;
                        }
                    }
                    else if (oApp.Config.UseVersionManagement)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(sVersionFilePath))
                            {
                                string sVersionDirectory = Path.GetDirectoryName(sVersionFilePath);
                                if (!Directory.Exists(sVersionDirectory))
                                {
                                    try { Directory.CreateDirectory(sVersionDirectory); }
                                    catch { }
                                }
                                clsFileSystemObject.Monitor("EndUpload create backup " + sVersionFilePath);
                                bool bCreateVersionFile = true;
                                if (oBlob != null)
                                {
                                    if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oBlob.ParentItem, oApp).CheckedOutBy.Length > 0)
                                    {
                                        bCreateVersionFile = false;
                                    }
                                }
                                if (bCreateVersionFile)
                                {
                                    DornenoGlobal.SendCallToCreateVersionFile(sTargetFile, sVersionFilePath, false, false, oApp);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Error creating version file:");
                            Trace.Write(ex);
                        }
                    }

                    long lNewSize = -1;
                    // The new size is read from the current version, so a new version added above
                    // is counted only if it became current.
                    if (oApp.Config.DatabaseFileStorageEnabled)
                    {
                        lNewSize = dFile.CurrentFileVersion.DefaultFileRepresentation.DBinary.FileSize;
                    }
                    else
                    {
                        lNewSize = DornenoFSO.FileLength(sTargetFile);
                    }
                    oApp.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.UpdateDatastore, lOldSize, lNewSize);

                    // Refreshes the item data from the written file; signature info files never
                    // reach this step.
                    CommonShared.UpdateItemFromFile(sTargetFile, null, oApp);
                }

                try
                {
                    // In database mode the temp target file is no longer needed once its content
                    // is in the database; a failed delete is only logged.
                    if (oApp.Config.DatabaseFileStorageEnabled)
                    {
                        clsFileSystemObject.Monitor("EndUpload deleting " + sTargetFile + ", it has been saved in the database");
                        File.Delete(sTargetFile);
                    }
                }
                catch (Exception ex)
                {
                    clsFileSystemObject.Monitor("EndUpload exception " + ex.Message);
                }

                // For a known blob, raises the UPLOAD event, optionally indexes its contents,
                // updates and commits metadata, removes cached thumbnails so they are rebuilt, and
                // writes a MODIFY audit entry for its work directory.
                if (oBlob != null)
                {
                    oApp.ItemEvent ("UPLOAD", oBlob);
                    if (oApp.Config.FullTextDirectUpdate)
                    {
                        oBlob.IndexContentsInMemoField();
                    }
                    oBlob.UpdateBlobMetaData();
                    oBlob.Commit();

                    //delete thumbnails
                    string deleteQuery = "DELETE FROM THUMBNAILS WHERE BLOB_KEY=" + oApp.DataConn.SqlEncode(sBlobKey);
                    oApp.DataConn.SqlExec(deleteQuery);

                    string sWrkDir;
                    string sDocumentTitle,sDocumentDescription;
                    int iRev;

                    DornenoDC.GetFileInfoFromBlobKey(sBlobKey, oApp, out sWrkDir, out sDocumentTitle, out sDocumentDescription, out iRev);

                    oApp.Audit.Data.AddModifyFileAudit(sWrkDir, "MODIFY", sBlobKey, oBlob.ParentItem);
                }

                return oBlob;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Writes the uploaded stream to sTargetFile, either directly or by extracting a compressed
        /// upload, and returns whether the file now exists with new content.
        /// </summary>
        private bool WriteStreamToTargetFile(App app, Stream strUploadedFile, string sTargetFile, bool bStreamFile)
        {
            var bFileWrittenSuccessfully = false;
            try
            {
                // Direct streaming needs both the caller's flag and the StreamFilesFromSource
                // setting; otherwise the upload is treated as compressed.
                bStreamFile = bStreamFile && app.Config.StreamFilesFromSource;
                // A direct stream counts as empty only at 0 bytes, a compressed one at 16 bytes or
                // fewer; e.g. a 16-byte upload is rejected when it must be extracted.
                int iMinLenth = bStreamFile ? 0 : 16;
                if (IsEmptyStream(strUploadedFile, iMinLenth))
                {
                    Trace.WriteLine("Attempt to overwrite server file with empty file: " + sTargetFile, "ERROR");
                    return false;
                }


                if (bStreamFile)
                {
                    // Streams into the timestamped path that TimestampedFile provides for the
                    // target, and reports success only if that file exists afterwards.
                    using (var tmpFile = new TimestampedFile(app, sTargetFile))
                    {
                        if (!DornenoGlobal.WriteStreamToFile(strUploadedFile, tmpFile.NewTimestampedFilePath))
                        {
                            Trace.WriteLine("Error writing stream to: " + tmpFile.NewTimestampedFilePath, "ERROR");
                             return false;
                        }
                        bFileWrittenSuccessfully = DornenoFSO.FileExists(tmpFile.NewTimestampedFilePath);
                    }
                }
                else //stream to TempFile, extract file from Temp to its real location
                {
                    // The compressed upload goes to a temp file and is extracted to the target;
                    // the temp file is removed only when extraction succeeds.
                    string sTempFile = EvtaDorFile.GetTempFileName();
                    if (!DornenoGlobal.WriteStreamToFile(strUploadedFile, sTempFile))
                    {
                        Trace.WriteLine("Error writing stream to: " + sTargetFile, "ERROR");
                        return false;
                    }
                    bFileWrittenSuccessfully = NortaLia.ExtractFile(sTempFile, sTargetFile);
                    if (bFileWrittenSuccessfully)
                    {
                        DornenoGlobal.FileSystem.File.Delete(sTempFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bFileWrittenSuccessfully;
        }

        /// <summary>
        /// Streams whose length cannot be read, such as raw network streams, are never treated as
        /// empty, so their upload goes ahead.
        /// </summary>
        private static bool IsEmptyStream(Stream strUploadedFile, int iMinLength)
        {
            try
            {
                return strUploadedFile.Length <= iMinLength;
            }
            catch (NotSupportedException)
            {
                // Happens when control has handled the uploading and strUploadedFile is a (raw) network stream.
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// True only for a .ini file (extension in any case) whose folder lies under the document
        /// root and ends with pdfsign\signed, compared in lower case; any error, such as a location
        /// without a folder, gives false.
        /// </summary>
        private bool IsDigitalSignatureInfoFile(App oApp, string sServerLocation)
        {
            try
            {
                if (sServerLocation != null && sServerLocation.Length > 0)
                {
                    string dir = Path.GetDirectoryName(sServerLocation).ToLower();
                    string ext = Path.GetExtension(sServerLocation);
                    if (dir.StartsWith(oApp.Config.DocRoot.ToLower()) && dir.EndsWith(@"pdfsign\signed") && String.Compare(ext, ".ini", true) == 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Reads the [Signed] section of the info file, marks the named blob as signed by the given
        /// user with sign and expiry dates, and returns whether the blob was updated.
        /// </summary>
        private bool ProcessDigitalSignatureInfoFile(App oApp, string sInfoFilePath)
        {
            try
            {
                // Blob key, dates and signer name are upper-cased; the full name and link instance
                // key are used as read.
                string sItemKey = DornenoFso.ReadIniFile(sInfoFilePath, "Signed", "BlobKey").ToUpper();
                string sSignDate = DornenoFso.ReadIniFile(sInfoFilePath, "Signed", "Date").ToUpper();
                string sExpDate = DornenoFso.ReadIniFile(sInfoFilePath, "Signed", "ExpDate").ToUpper();
                string sUserName = DornenoFso.ReadIniFile(sInfoFilePath, "Signed", "Signer").ToUpper();
                string sUserFullName = DornenoFso.ReadIniFile(sInfoFilePath, "Signed", "FullName");
                string sWFLinkInstanceKey = DornenoFso.ReadIniFile(sInfoFilePath, "Signed", "WFLinkInstanceKey");

                DateTime dtSignDate = DornenoGlobal.TimestampToDate(sSignDate);
                DateTime dtExpDate = DornenoGlobal.TimestampToDate(sExpDate);

                IGaltaNiaBlob oBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, oApp, "BLOB") as IGaltaNiaBlob;

                Trace.WriteLine("Signing item [" + sItemKey + "] " + sUserName + ", " + sUserFullName + ", " + dtSignDate.ToString());
                if (oBlob != null && oBlob.UpdateAfterSign(sUserName, sUserFullName, dtSignDate, dtExpDate))
                {
                    // if we sign a file with a link definition instance, process this
                    // otherwise we're done
                    if (sWFLinkInstanceKey.Length > 0)
                    {
                        IGaltaNiaWFLinkInstance oWFILInst = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, oApp) as IGaltaNiaWFLinkInstance;
                        if (oWFILInst != null && oWFILInst.Exists)
                        {
                            oWFILInst.HandleWFLinkInstanceAfterSigning(sUserName);
                        }
                    }
                    // Scanned documents get the file's last write time reset to the item's stored
                    // timestamp.
                    if (oBlob.IsScan)
                    {
                        DornenoFso.SetLastWriteTime(oBlob.FileName, DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(oBlob.ItemDataRow["ITEM_TIMESTAMP"])));
                    }
                    return true;
                }
                else
                {
                    Trace.WriteLine("Record Is Not Updated For ITEM KEY " + sItemKey);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }
    }
}
