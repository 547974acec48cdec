/*
 * Moves file content between local disk and the remote service and manages File entities: insert,
 * update, delete, lookup, linked-file listing, upload and download. Upload and download first try
 * a chunked transfer. When the service signals that chunked actions are unsupported, they fall
 * back to a single stream transfer, and two static flags remember that fallback for every later
 * call in the process. Downloads land in the configured temp folder under a fresh GUID name, and
 * successful uploads delete the local source file. Failures are logged and re-raised as
 * ConnectBusinessException with per-operation codes, while FindFile by collection returns null
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using VelviVia.Entities;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.ConnectCommon;
using log4net;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using File = VelviVia.Entities.File;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    public class FileAdapter
    {
        #region [Private properties]

        /// <summary>
        /// Used for each remote call; null after the parameterless constructor.
        /// </summary>
        private readonly IConnectEntityService connectEntityService;
        private readonly IConnectConfigurationProvider configurationProvider;
        private readonly ILog logger = LogManager.GetLogger(typeof(FileAdapter));
        /// <summary>
        /// Static, so shared by all instances: each flag starts true and is cleared only by a
        /// failed chunked attempt, after which the guarded chunked path is skipped for the rest of
        /// the process.
        /// </summary>
        private static bool isDownloadInPartsSupported = true;
        private static bool isUploadInPartsSupported = true;

        #endregion [Private properties]

        #region [ Constructor ]

        /// <summary>
        /// Leaves the service and configuration provider null; the methods below need the
        /// two-argument constructor.
        /// </summary>
        public FileAdapter()
        {
        }

        public FileAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            this.connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }

        #endregion [ Constructor ]

        #region [ Public Methods ]

        /// <summary>
        /// Creates a File.
        /// </summary>
        /// <param name="dcFile">The connect File object</param>
        /// <returns>
        /// Connect File
        /// </returns>
        public File Insert(File dcFile)
        {
            this.logger.Debug("Insert : Starts");

            try
            {
                this.logger.Debug("Calling Insert method....");
                // The result is not checked for a DornenoUniqueID; a null result fails at the
                // identifier log line and surfaces as BE130405.
                dcFile = this.connectEntityService.InsertFile(dcFile);

                this.logger.DebugFormat("File identifier is {0}", dcFile.Identifier);
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130405");
            }
            this.logger.Debug("Insert : Ends");
            return dcFile;
        }

        /// <summary>
        /// A null File returns false without reading the local file. Otherwise the result is true
        /// or a ConnectBusinessException, and the local file at fileEntity.FilePath is deleted by
        /// whichever path succeeds.
        /// </summary>
        public bool Upload(FileDto fileEntity, File file)
        {
            this.logger.Debug("UploadFile : Starts");

            var fileUploaded = false;
            if (file != null)
            {
                try
                {
                    if (isUploadInPartsSupported)
                    {
                        // Assigns the chunked result to both the return value and the shared flag.
                        // False here means the service did not accept a chunked upload, and the
                        // check below then retries by stream in this same call.
                        fileUploaded = isUploadInPartsSupported = this.TryUploadFileInParts(fileEntity, file);
                    }
                    if (!isUploadInPartsSupported)
                    {
                        this.logger.InfoFormat("Failed to upload file in parts, seems the connect version is older. Going to upload by file as a stream.");
                        fileUploaded = this.UploadFileByStream(fileEntity, file);
                    }
                }
                catch (ConnectBusinessException)
                {
                    // Codes raised by the upload helpers pass through unchanged; anything else
                    // becomes BE130406.
                    throw;
                }
                catch (Exception ex)
                {
                    this.logger.Error(ex, ex);
                    throw new ConnectBusinessException("BE130406");
                }
            }
            else
            {
                this.logger.Debug("File not found");
                fileUploaded = false;
            }

            return fileUploaded;
        }

        public File Update(File dcFile)
        {
            this.logger.Debug("Update: Starts");
            try
            {
                var updatedFile = this.connectEntityService.Update(dcFile);
                if (null != updatedFile && !string.IsNullOrEmpty(updatedFile.DornenoUniqueID))
                {
                    this.logger.Debug("File updated successfully.");
                    dcFile = (File)updatedFile;
                }
                else
                {
                    // This is caught by the handler below and re-raised as a new BE130410 after
                    // logging, so every failure of Update carries that code.
                    throw new ConnectBusinessException("BE130410");
                }

                this.logger.Debug("Update: Ends");
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130410");
            }

            return dcFile;
        }

        /// <summary>
        /// Looks up by unique id within a parent collection and parent type, passing an empty
        /// second argument. Not found, a result without DornenoUniqueID and any error all yield
        /// null; errors are only logged.
        /// </summary>
        public File FindFile(string uniqueId, string parentCollectionId, string parentType)
        {
            File dcFile = null;

            try
            {
                this.logger.Debug("FindFile(uniqueId, parentCollectionId, parentType) : Start");
                this.logger.DebugFormat("UniqueId={0}", uniqueId);

                dcFile = this.connectEntityService.GetFileFromCollection(uniqueId, string.Empty, parentCollectionId, parentType);

                if (null == dcFile || string.IsNullOrEmpty(dcFile.DornenoUniqueID))
                {
                    dcFile = null;
                    this.logger.DebugFormat("File not found");
                }
                else
                {
                    this.logger.DebugFormat("File found. Identifier={0} CollectionIdentifier={1} ParentCollectionIdentifier={2} ParentEntityType={3} ExternalId={4}", dcFile.Identifier, dcFile.CollectionIdentifier, dcFile.ParentCollectionIdentifier, dcFile.ParentEntityType, dcFile.ExternalId);
                }
                this.logger.Debug("FindFile(uniqueId, parentCollectionId, parentType) : End");
            }
            catch (FaultException fuex)
            {
                if (fuex.Code != null)
                {
                    this.logger.ErrorFormat("FaultException\\{0}:{1}", fuex.Code.Name, fuex.Message);
                }
                else
                {
                    this.logger.ErrorFormat("FaultException{0}", fuex.Message);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
            }

            return dcFile;
        }

        /// <summary>
        /// Unlike the overload above, errors are not swallowed: they surface as BE130411, while not
        /// found still returns null.
        /// </summary>
        public File FindFile(string uniqueId)
        {
            File dcFile = null;

            try
            {
                this.logger.Debug("FindFile(uniqueId) : Start");
                this.logger.DebugFormat("UniqueId={0}", uniqueId);

                dcFile = this.connectEntityService.GetFile(uniqueId);

                if (null == dcFile || string.IsNullOrEmpty(dcFile.DornenoUniqueID))
                {
                    dcFile = null;
                    this.logger.DebugFormat("File not found");
                }
                else
                {
                    this.logger.DebugFormat("File found. Identifier={0} CollectionIdentifier={1} ParentCollectionIdentifier={2} ParentEntityType={3} ExternalId={4} DornenoUniqueID={5}", dcFile.Identifier, dcFile.CollectionIdentifier, dcFile.ParentCollectionIdentifier, dcFile.ParentEntityType, dcFile.ExternalId, dcFile.DornenoUniqueID);
                }
                this.logger.Debug("FindFile(uniqueId) : End");
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130411");
            }

            return dcFile;
        }

        /// <summary>
        /// An empty downloaded path can mean a failed chunked attempt. TryDownloadFileInParts logs
        /// errors other than the unsupported-action ones and throws BE130408.
        /// </summary>
        public string DownloadFile(File dcFile)
        {
            this.logger.Debug("DownloadFile: Starts");

            var downloadedFilePath = string.Empty;

            // Once a chunked download has failed as unsupported, this branch is skipped and every
            // later download goes straight to the stream path.
            if (isDownloadInPartsSupported)
            {
                isDownloadInPartsSupported = TryDownloadFileInParts(dcFile, out downloadedFilePath);
            }
            if (!isDownloadInPartsSupported)
            {
                // The stream path creates its own temp file and returns its path, or an empty
                // string when the service returns no stream.
                downloadedFilePath = DownloadFileByStream(dcFile);
            }

            this.logger.Debug("DownloadFile : Ends");
            return downloadedFilePath;
        }

        /// <summary>
        /// The whole pipe-separated collection list from configuration is passed to the service as
        /// one string, and the entity-to-files map it returns is passed back as is.
        /// </summary>
        public Dictionary<Entity, File[]> GetLinkedFiles(Case dcCase)
        {
            this.logger.Debug("GetLinkedFiles: Starts");
            var entityToBeSearched = new Dictionary<Entity, File[]>();
            try
            {
                entityToBeSearched = this.connectEntityService.GetLinkedFiles(dcCase,
                    this.configurationProvider.ListDocumentCollectionIdentifier);
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130416");
            }

            this.logger.Debug("GetLinkedFiles: End");
            return entityToBeSearched;
        }

        /// <summary>
        /// A false result from DeleteFile is returned, not thrown; only exceptions become BE130409,
        /// with just their message logged.
        /// </summary>
        public bool Delete(File dcFile)
        {
            bool isFileDeleted;
            try
            {
                this.logger.Debug("Delete(File) :Starts");
                this.logger.DebugFormat("Identifier={0} ExternalId={1} DornenoUniqueID={2}", dcFile.Identifier, dcFile.ExternalId, dcFile.DornenoUniqueID);
                isFileDeleted = this.connectEntityService.DeleteFile(dcFile);
                if (isFileDeleted)
                {
                    this.logger.Debug("File deleted successfully");
                }

                this.logger.Debug("Delete(File) :Ends");
            }
            catch (Exception ex)
            {
                this.logger.Error(ex.Message);
                throw new ConnectBusinessException("BE130409");
            }
            return isFileDeleted;
        }
        #endregion [ Public Methods ]

        #region [ Private Methods ]

        #region Download
        /// <summary>
        /// Returns true when all parts were written, false when the service rejects the chunked
        /// action, and throws BE130408 for other errors.
        /// </summary>
        private bool TryDownloadFileInParts(File dcFile, out string sPath)
        {
            bool result = true;
            sPath = null;

            try
            {
                this.logger.Debug("TryDownloadParts: Downloading file using DownloadFilePart");
                // The temp path is chosen before any part arrives, so sPath is set even when the
                // attempt later fails.
                sPath = GetFilePath(dcFile.FileName);
                string sDescriptor = null;

                using (FileStream fileStream = new FileStream(sPath, FileMode.Create, FileAccess.ReadWrite))
                {
                    FilePart filePart = null;

                    do
                    {
                        // The first call passes a null descriptor, and each later call passes the
                        // Token from the previous part. The loop ends on the part flagged
                        // EndOfFile, which is also written.
                        filePart = this.connectEntityService.DownloadFilePart(dcFile, sDescriptor, null, false);

                        sDescriptor = filePart.Token;

                        fileStream.Write(filePart.Data, 0, filePart.Data.Length);

                    } while (!filePart.EndOfFile);

                }
            }
            catch (ActionNotSupportedException ane)
            {
                result = false;
                this.logger.Warn(ane);
            }
            catch (Exception ex)
            {
                // An inner exception whose message contains "invalid or unrecognized." is treated
                // like ActionNotSupportedException: a reason to fall back to streaming rather than
                // an error.
                if (ex.InnerException != null && ex.InnerException.Message.Contains("invalid or unrecognized."))
                {
                    result = false;
                    this.logger.Warn(ex);
                }
                else
                {
                    this.logger.Error(ex, ex);
                    throw new ConnectBusinessException("BE130408");
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the service stream to a new temp file in 1024-byte reads until Read returns 0.
        /// Returns the file path, or an empty string when the service returns a null stream; any
        /// error becomes BE130408.
        /// </summary>
        private string DownloadFileByStream(File dcFile)
        {
            var downloadedFilePath = string.Empty;
            try
            {
                this.logger.Debug("DownloadFileByStream: Downloading file");
                using (var stream = this.connectEntityService.DownloadFile(dcFile))
                {
                    if (stream != null)
                    {
                        var filePath = GetFilePath(dcFile.FileName);
                        var buffer = new byte[1024];
                        using (var fileStream =
                            new FileStream(filePath, System.IO.FileMode.Create, FileAccess.ReadWrite))
                        {
                            while (true)
                            {
                                var readFileContent = stream.Read(buffer, 0, 1024);
                                if (readFileContent == 0)
                                {
                                    break;
                                }

                                fileStream.Write(buffer, 0, readFileContent);
                            }

                            fileStream.Close();
                        }

                        downloadedFilePath = filePath;
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130408");
            }

            return downloadedFilePath;
        }
        #endregion

        #region Upload
        /// <summary>
        /// Sends the local file in chunks, each call marked final or not, and expects the service
        /// to answer the final one with the token OK.
        /// </summary>
        private bool TryUploadFileInParts(FileDto fileEntity, File file)
        {
            bool result = true;

            // Chunk size of 10 MiB (10 × 1024 × 1024 bytes).
            int maxSize = 10485760;
            byte[] chunk = null;

            string token = "";

            using (FileStream fs = new FileStream(fileEntity.FilePath, FileMode.Open, FileAccess.Read))
            {
                BinaryReader reader = new BinaryReader(fs);
                // The length is held as a long, so size accounting stays correct for files of
                // 2 GiB or more.
                long size = fs.Length;
                logger.InfoFormat("File Length:{0}", size);
                try
                {
                    #region "Reading File Data"
                    this.logger.Info("Uploading File in chunks..");
                    #endregion

                    do
                    {
                        chunk = reader.ReadBytes(maxSize); //maxsize of a chunk

                        // A chunk is sent as non-final while more than maxSize bytes remain, and
                        // as final once at most maxSize remain; after the token becomes OK, no
                        // further part is sent. Example: a 25 MiB file sends 10 MiB with 25 MiB
                        // left (not final), then 10 MiB with 15 MiB left (not final), then 5 MiB
                        // with 5 MiB left (final). An empty file still makes one final call with
                        // an empty chunk.
                        if (size > maxSize && string.Compare(token, "OK", false) != 0)
                        {
                            token = this.connectEntityService.UploadFilePart(chunk, file, token, false);
                        }
                        else if (string.Compare(token, "OK", false) != 0)
                        {
                            token = this.connectEntityService.UploadFilePart(chunk, file, token, true);
                        }

                        // size counts the bytes not yet read; the loop stops when it reaches zero.
                        size -= chunk.Length;

                        if (size > 0)
                        {
                            this.logger.DebugFormat("BytesToRead:{0}", size);
                        }

                    } while (size > 0);
                    reader.Close();

                    // Any final token other than OK, in any letter case, fails the upload; the
                    // handler below passes this exception straight through rather than treating it
                    // as a fallback case.
                    if (!string.Equals(token, "OK", StringComparison.InvariantCultureIgnoreCase))
                    {
                        logger.ErrorFormat("Failed to upload file. Token='{0}'", token);
                        throw new ConnectBusinessException("BE130406");
                    }

                    this.logger.Debug("File uploaded successfully");
                    // The local source file is removed only after the service has confirmed the
                    // upload.
                    if (System.IO.File.Exists(fileEntity.FilePath))
                    {
                        System.IO.File.Delete(fileEntity.FilePath);
                    }
                }
                catch (ConnectBusinessException)
                {
                    throw;
                }
                catch (ActionNotSupportedException ane)
                {
                    result = false;
                    this.logger.Warn(ane);
                }
                catch (Exception ex)
                {
                    // These two message matches, like ActionNotSupportedException, are read as the
                    // service not supporting chunked upload. They return false so Upload retries
                    // by stream, while other errors become BE130406.
                    if (ex.Message != null && ex.Message.Contains("The maximum array length quota (16384) has been exceeded while reading XML data"))
                    {
                        result = false;
                        this.logger.Warn(ex);
                    }
                    else if (ex.InnerException != null && ex.InnerException.Message.Contains("invalid or unrecognized."))
                    {
                        result = false;
                        this.logger.Warn(ex);
                    }
                    else
                    {
                        this.logger.Error(ex, ex);
                        throw new ConnectBusinessException("BE130406");
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Sends the whole file as one stream inside a FileMessage and relies on the Uploaded flag
        /// of the returned message. It returns true only on success and otherwise throws BE130406,
        /// so it never returns false.
        /// </summary>
        private bool UploadFileByStream(FileDto fileEntity, File file)
        {
            var fileMessage = new FileMessage();
            this.logger.DebugFormat("File Identifier is {0}", file.Identifier);
            this.logger.DebugFormat("File Collection identifier is {0}", file.CollectionIdentifier);
            this.logger.DebugFormat("FilePath is {0}", fileEntity.FilePath);
            using (Stream fileStream = new FileStream(fileEntity.FilePath, FileMode.Open, FileAccess.Read))
            {
                this.logger.DebugFormat("File Path is {0}", fileEntity.FilePath);
                fileMessage.FileEntity = file;
                fileMessage.FileData = fileStream;
                this.logger.DebugFormat("File Stream Length {0}", fileMessage.FileData.Length);
                this.logger.DebugFormat("File Uploaded before upload {0}", fileMessage.Uploaded);
                try
                {
                    this.logger.Info("Uploading File..");
                    fileMessage = this.connectEntityService.UploadFile(fileMessage);
                    this.logger.Info("Uploading completed");
                }
                catch (Exception ex)
                {
                    this.logger.Error(ex, ex);
                    throw new ConnectBusinessException("BE130406");
                }

                this.logger.DebugFormat("File Uploaded value after upload {0}", fileMessage.Uploaded);
                fileStream.Close();
            }

            #region "Clean Up - File From Physical Path"
            // The local file is deleted only when the service reports Uploaded; a returned message
            // with Uploaded false leads to the BE130406 below.
            if (fileMessage.Uploaded)
            {
                this.logger.Debug("File uploaded successfully");

                if (System.IO.File.Exists(fileEntity.FilePath))
                {
                    System.IO.File.Delete(fileEntity.FilePath);
                }
                return true;
            }
            this.logger.Debug("File upload failed");
            #endregion

            this.logger.Debug("UploadFile : Ends");
            throw new ConnectBusinessException("BE130406");

        }
        #endregion

        /// <summary>
        /// Builds a unique path in the configured temp folder, creating the folder first if needed.
        /// The name is a GUID in N format plus the original extension: "report.pdf" becomes 32 hex
        /// digits followed by ".pdf", and a name without an extension gives no extension.
        /// </summary>
        private string GetFilePath(string fileName)
        {
            var tempPath = this.configurationProvider.TempPath;
            var info = new DirectoryInfo(tempPath);
            if (!info.Exists)
            {
                info.Create();
            }

            return Path.Combine(tempPath, string.Concat(Guid.NewGuid().ToString("N"), Path.GetExtension(fileName)));
        }

        #endregion [ Private Methods ]
    }
}
