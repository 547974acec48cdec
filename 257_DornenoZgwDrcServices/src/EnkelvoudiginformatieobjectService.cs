/*
 * Serves the read, list, download, create, lock, unlock, update and delete operations for
 * informatieobjecten, each stored as a blob item whose parent is a document item. Every public
 * method looks up the blob through the injected item service, either by uuid or by identification.
 * It then reads or changes the blob and its parent document and maps them to response models. Lock
 * state lives in two places that must stay in step: the document's check-in/check-out status and
 * an app status entry holding the lock key given to the client. Update and unlock compare the
 * posted lock with that entry. InitServiceFromController is called with the service context so the
 * item service is initialised with the same context.
 */
using Dorneno.DornenoApp;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Drc.Mappers;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Dorneno.Zgw.Exceptions;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Drc.Services
{
    public class EnkelvoudiginformatieobjectService : BaseApiService, IEnkelvoudiginformatieobjectService
    {
        private const string DZ = ".dz-";
        /// <summary>
        /// Item lookups for every public method go through this service, which
        /// InitServiceFromController initialises with the same context as this class.
        /// </summary>
        private IZgwItemService _zgwItemSvc;

        public EnkelvoudiginformatieobjectService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        /// <summary>
        /// Passes the same context on to the item service, so items it returns belong to the same
        /// application and user as the rest of this service.
        /// </summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <summary>The informatieobjecten whose identification (the blob's item key) and source organisation match; one page, as
        /// the document is found by its key. Without an identification no document is looked up.</summary>
        public async Task<Response> List(string identificatie = null, string bronorganisatie = null, int? page = null)
        {
            var response = new Response() { Results = new System.Collections.Generic.List<EnkelvoudigInformatieObject>() };
            // The identification is used directly as the item key; if nothing is found or the item
            // is not a blob, the as-cast gives null and the result stays empty.
            IGaltaNiaBlob blob = string.IsNullOrEmpty(identificatie) ? null : _zgwItemSvc.GetItem(identificatie, "BLOB", false) as IGaltaNiaBlob;
            // At most one object can match, so only page 1 (or no page) can contain it; any later
            // page returns an empty list with Count 0.
            if (blob != null && (page ?? 1) == 1)
            {
                var informatieObject = EnkelvoudigInformatieMapper.ToEnkelvoudigInformatieObject(blob, App, null, null, zgwUriDict);
                // A null or empty bronorganisatie accepts the match; otherwise the comparison is
                // case-sensitive, so "Abc" does not match "abc".
                if (string.IsNullOrEmpty(bronorganisatie) || string.Compare(informatieObject.Bronorganisatie, bronorganisatie) == 0)
                    response.Results.Add(informatieObject);
            }
            response.Count = response.Results.Count;
            return await Task.FromResult(response).ConfigureAwait(true);
        }

        /// <summary>
        /// Maps the blob for the requested version or registration date; of the expand values, only
        /// "informatieobjecttype" (in any letter case) has any effect, and all others are ignored.
        /// </summary>
        public async Task<EnkelvoudigInformatieObjectExpanded> ReadAsync(Guid uuid, int? versie, string registratieOp, string expand = null)
        {
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            var enkelvoudigInformatieObject = EnkelvoudigInformatieMapper.ToEnkelvoudigInformatieObject(blob, App, versie, registratieOp, zgwUriDict);
            if (!string.IsNullOrEmpty(expand))
            {
                if (string.Compare(expand, "informatieobjecttype", true) == 0)
                {
                    if (enkelvoudigInformatieObject.Informatieobjecttype != null)
                    {
                        // The asynchronous type lookup runs on the thread pool and .Result blocks
                        // until it ends; a failure surfaces as an AggregateException thrown from
                        // this method.
                        var result = Task.Run(async () => { return await _zgwItemSvc.GetInformatieObjectType(enkelvoudigInformatieObject.Informatieobjecttype); });
                        var informatieObjectType = result.Result;
                        // When the type can't be resolved, _expand stays unset rather than failing
                        // the read.
                        if (informatieObjectType != null)
                        {
                            enkelvoudigInformatieObject._expand = new EnkelvoudigInformatieObjectEmbedded() { Informatieobjecttype = informatieObjectType };
                        }
                    }
                }
            }
            return await Task.FromResult(enkelvoudigInformatieObject).ConfigureAwait(true);
        }

        public async Task<FileResponse> DownloadAsync(Guid uuid, int? versie = null, string registratieOp = null)
        {
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;

            // A blob with no stored file is reported as not found before any response is built.
            if (!blob.FileExists)
            {
                throw new NotFoundException("File not found in JOIN");
            }

            FileResponse response = new FileResponse();

            // Scans without their PDF rendering are converted first, so the file read below
            // exists.
            if (blob.IsScan && !blob.ScanPdfExists)
            {
                blob.ToPDF();
            }

            response.FileName = Path.GetFileName(blob.FileName);

            string versionTemporaryFilePath = string.Empty;
            // The registration date is only used when no explicit version was asked for; it
            // selects the version row whose modified date is closest, and that row's file path is
            // kept so the file-system branch need not look it up again.
            if (!versie.HasValue && registratieOp!=null)
            {
                DateTime registrationDate;
                if (DateTime.TryParse(registratieOp, out registrationDate))
                {
                    DataRow versionRow = DrcMapperCommon.GetVersionFileRowByClosestModifiedDate(blob.GetFileVersionDataSet(), registrationDate);
                    if (versionRow != null)
                    {
                        versie = DornenoGlobal.ConvertNullToInt32(versionRow["VersionMajor"]);
                        versionTemporaryFilePath = DornenoGlobal.ConvertNullAndTrim(versionRow["FilePath"]);
                    }
                    
                }
            }

            // With database storage, a missing version or version 0 means the current major
            // version, and the minor version is always 0; if no such version exists the stream
            // stays null.
            if (App.Config.DatabaseFileStorageEnabled)
            {
                if (!versie.HasValue || versie.Value == 0)
                {
                    versie = (int?)blob.DatabaseBlob.CurrentFileVersion.Major;
                }

                IDbFileStorageFileVersion fileVersion = blob.DatabaseBlob.GetFileVersion(versie.Value, 0);
                if (fileVersion != null)
                {
                    response.Stream = fileVersion.DFile.CurrentFileVersion.DefaultFileRepresentation.DBinary.GetStream(IDBinaryAccess.Read, false);
                }

            }
            else
            {
                // In file-system storage, a missing version or version 0 opens the current file
                // directly. FileShare.ReadWrite lets other handles keep reading and writing it.
                if (!versie.HasValue || versie.Value == 0)
                {
                    response.Stream = DornenoGlobal.FileSystem.File.Open(blob.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                }
                else
                {
                    if (string.IsNullOrEmpty(versionTemporaryFilePath))
                    {
                        // Falls back to the stored version file name when the registration-date
                        // lookup gave no path.
                        versionTemporaryFilePath = blob.GetFileVersionName(versie.Value);
                    }
                    // ExtractVersion yields a temporary copy of the requested version; an empty
                    // result leaves the stream null.
                    versionTemporaryFilePath = CommonWeb.ExtractVersion(blob, versionTemporaryFilePath);
                    if (!string.IsNullOrEmpty(versionTemporaryFilePath))
                    {
                        // The version is copied fully into memory so its temporary file can be
                        // removed before the response is returned.
                        var memoryStream = new MemoryStream();
                        using (Stream versionStream = DornenoGlobal.FileSystem.File.Open(versionTemporaryFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                        {
                            // Pre-sizes the buffer; CopyTo writes from position 0, so the final
                            // length equals the source length.
                            memoryStream.SetLength(versionStream.Length);
                            versionStream.CopyTo(memoryStream);
                        }
                        // Rewinds so the caller reads the file from its first byte.
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        CommonWeb.RemoveVersionTempFile(blob, versionTemporaryFilePath);
                        response.Stream = memoryStream;
                    }
                }
            }
            
            // FileSize is only set when some branch produced a stream.
            if (response.Stream != null)
            {
                response.FileSize = response.Stream.Length;
            }

            return await Task.FromResult(response);
        }
        public async Task<EnkelvoudigInformatieObject> CreateAsync(EnkelvoudigInformatieObjectData body)
        {
            Utility.LogZgwActivity("Begin: EnkelvoudigInformatieObject CreateAsync", "Create a EnkelvoudigInformatieObject");
            // File info is derived from format, then name, then content, before any validation.
            IMimeTypeInfo fileInfo = GetFileInfo(body.Formaat, body.Bestandsnaam, body.Inhoud);
            string tempPath = string.Empty;
            EnkelvoudigInformatieObject enkelvoudigInformatieObjectResponse = new EnkelvoudigInformatieObject();
            // The response starts as a copy of the posted properties and is completed from the
            // stored blob below.
            Utility.CopyPropertiesFrom(enkelvoudigInformatieObjectResponse, body);
            try
            {
                // No content with a positive declared size means an empty blob to be filled later
                // through file parts; for example Inhoud "" with Bestandsomvang 0 (or null) gives
                // createEmptyFile false and is rejected just below.
                bool createEmptyFile = string.IsNullOrEmpty(body.Inhoud) && body.Bestandsomvang > 0;
                if (!createEmptyFile && string.IsNullOrEmpty(body.Inhoud))
                {
                    throw new BadRequestException("No file contents specified, request can't be processed.");
                }

                if (!createEmptyFile)
                {
                    // Type and mime checks run only when real content is posted; the empty-file
                    // path skips them.
                    ValidateFileInfo(fileInfo);
                    // The timestamp prefix keeps temp names of concurrent uploads with the same
                    // file name apart.
                    tempPath = Path.Combine(App.Config.TempPath, $"{DornenoGlobal.TimestampString()}-{Path.GetFileName(fileInfo.FileName)}");
                    Utility.LogZgwActivity("Begin: CreateTempFile", "Creating a Temp File");
                    CreateTempFile(tempPath, body.Inhoud);
                    Utility.LogZgwActivity("End: CreateTempFile", "Creating a Temp File");
                }

                // The document is created before the blob because the blob is created under the
                // document's item key; this also clears body.Inhoud, which is why the temp file is
                // written first.
                var galtaNia = CreateDocument(body);

                // CreateNewFile deletes the document itself if the blob can't be created.
                IGaltaNiaBlob newFile = CreateNewFile(fileInfo, tempPath, galtaNia, createEmptyFile);
                // The posted creation date is the file's, where the read and the update keep it.
                ((IGaltaNia)newFile).SetItemFieldForFieldMap(body.Creatiedatum, EnkelvoudigInformatieMapper.Creatiedatum, true, true, true);
                ((IGaltaNia)newFile).Commit();
                // An empty blob is created checked out, so the client receives the lock key that
                // UpdateAsync requires to send the content; any failure here deletes the document
                // again.
                if (createEmptyFile)
                {
                    Utility.LogZgwActivity("Begin: CreateFileParts", "Creates file parts for new blob");
                    if (!CreateFileParts(body.Bestandsomvang, ((IGaltaNia)newFile).ItemKey))
                    {
                        galtaNia.DeleteItem();
                        throw new Exception("Failed to create file part (BestandsDeel).");
                    }
                    Utility.LogZgwActivity("End: CreateFileParts", "Creates file parts for new blob");
                    ((IGaltaNia)newFile).ItemDataRow["BOL3"] = "1";
                    ((IGaltaNia)newFile).Commit();

                    Utility.LogZgwActivity("Begin: CheckOutDocument", "Update the checkin/checkout state of the new blob item");
                    string failedMessage;
                    // check out the created document
                    string lockKey = CheckOutDocument(((IGaltaNia)newFile).ItemKey, galtaNia, out failedMessage);
                    Utility.LogZgwActivity("End: CheckOutDocument", "Update the checkin/checkout state of the new blob item");

                    // An empty lock key means check-out failed, and failedMessage then holds the
                    // reason.
                    if (!string.IsNullOrEmpty(lockKey))
                    {
                        enkelvoudigInformatieObjectResponse.Lock = lockKey;
                        enkelvoudigInformatieObjectResponse.Locked = true;
                    }
                    else
                    {
                        galtaNia.DeleteItem();
                        throw new Exception($"Lock is not allowed : Reason :- {failedMessage}");
                    }
                }
                else
                {
                    // Creation with content returns the object unlocked.
                    enkelvoudigInformatieObjectResponse.Lock = string.Empty;
                    enkelvoudigInformatieObjectResponse.Locked = false;
                }

                // Fills the response from the stored blob, so generated keys and URLs reflect what
                // was saved.
                EnkelvoudigInformatieMapper.ToEnkelvoudigInformatieObjectData(newFile, enkelvoudigInformatieObjectResponse, zgwUriDict, fileInfo.MimeType);
            }
            finally
            {
                // The temp file is removed whether creation succeeded or threw.
                if (!string.IsNullOrEmpty(tempPath) && DornenoGlobal.FileSystem.File.Exists(tempPath))
                {
                    DornenoGlobal.FileSystem.File.Delete(tempPath);
                }
            }
            Utility.LogZgwActivity("End: EnkelvoudigInformatieObject CreateAsync", "Create a EnkelvoudigInformatieObject");
            return await Task.FromResult(enkelvoudigInformatieObjectResponse).ConfigureAwait(true);
        }

        /// <summary>
        /// Splits the declared length into parts of at most the configured maximum, numbered from
        /// 1; for 25 MB with a 10 MB maximum it creates parts of 10, 10 and 5 MB with sequences 1,
        /// 2 and 3.
        /// </summary>
        private bool CreateFileParts(long? fileLength, string blobItemKey)
        {
            long maxFilePartSizeInBytes = App.Config.ZgwAllowedFilePartUploadMaxSizeInBytes;
            int partSequence = 0;
            long? sizeOfFilePart;
            do
            {
                // The last part takes the remainder when it is smaller than the maximum.
                sizeOfFilePart = maxFilePartSizeInBytes > fileLength ? fileLength : maxFilePartSizeInBytes;
                Dorneno.GaltaNias.OGaltaNiaBlobPart filePartItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOBPART") as Dorneno.GaltaNias.OGaltaNiaBlobPart;
                filePartItem.Application = App;
                // Returns false as soon as one part can't be created; the callers then fail the
                // request.
                if (!filePartItem.NewItem(blobItemKey, "BLOBPART"))
                {
                    return false;
                }
                filePartItem.Size = DornenoGlobal.ConvertNullToInt32(sizeOfFilePart);
                filePartItem.PartSequence = ++partSequence;
                filePartItem.Commit();
                fileLength = fileLength - sizeOfFilePart;
            } while (fileLength > 0);
            return true;
        }

        private void CreateTempFile(string tempPath, string content)
        {
            // Content must be valid base64; otherwise Convert.FromBase64String throws a
            // FormatException before any file is written.
            var fileContent = Convert.FromBase64String(content);
            DornenoGlobal.FileSystem.File.WriteAllBytes(tempPath, fileContent);
            // Confirms the write really produced the file before it is handed to the blob.
            if (!DornenoGlobal.FileSystem.File.Exists(tempPath))
            {
                throw new Exception("Failed to create a file with content.");
            }
        }

        private IGaltaNiaBlob CreateNewFile(IMimeTypeInfo fileInfo, string localFile, GaltaNia.GaltaNia galtaNia, bool createEmptyFile = false)
        {
            Utility.LogZgwActivity("Begin: CreateNewFile", "Creating a new blob item");
            IGaltaNiaBlob result = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
            result.Application = App;
            // The blob is created as a child of the document; with createEmptyFile the local path
            // is empty, as no temp file was written.
            var outcome = result.NewItem(galtaNia.ItemKey, "BLOB", string.Empty, localFile, fileInfo.FileName, createEmptyFile);
            if (!outcome)
            {
                // Deletes the already committed document, so a failed upload does not leave a
                // document with no file.
                galtaNia.DeleteItem();
                throw new Exception("Failed to create file EnkelvoudigInformatieObject.");
            }
            Utility.LogZgwActivity("End: CreateNewFile", "Creating a new blob item");
            return result;
        }

        private GaltaNia.GaltaNia CreateDocument(EnkelvoudigInformatieObjectData body)
        {
            Utility.LogZgwActivity("Begin: CreateDocument", "Create a Document");
            string templateId = "DOCUMENT";
            // New documents always go under the root document book named in the configuration.
            string rootContainerKey = App.Config.ZtcRootExclusiveDocumentBookKey; //root Container key
            GaltaNia.GaltaNia result = GaltaNia.GaltaNia.GetItemFromType(templateId);
            result.Application = App;

            Utility.LogZgwActivity("Begin: CreateDocument --> NewItem", "Creating New Item with specified item key");
            if (!result.NewItem(rootContainerKey, templateId))
            {
                throw new Exception("Failed to create document EnkelvoudigInformatieObject.");
            }
            Utility.LogZgwActivity("End: CreateDocument --> NewItem", "Creating New Item with specified item key");
            // Fields are mapped onto the document and committed before the memo is written, so the
            // memo is stored against a committed item key.
            EnkelvoudigInformatieMapper.ToGaltaNia(body, result);
            result.Commit();
            // The file content is cleared before serializing, so the memo keeps only the metadata.
            // This changes the caller's body, so CreateAsync reads Inhoud before calling here.
            body.Inhoud = "";
            var jsonSerializerSettings = new JsonSerializerSettings() { MissingMemberHandling = MissingMemberHandling.Ignore };
            string memoOnDocument = JsonConvert.SerializeObject(body, jsonSerializerSettings);
            // This memo is what UpdateMemoIfAExclusiveRootBookDocument later merges into and what
            // ValidateInformatieobjecttype reads the original type from.
            App.Item.SetItemMemo(result.ItemKey, memoOnDocument);
            Utility.LogZgwActivity("End: CreateDocument", "Create a Document");
            return result;
        }

        /// <summary>
        /// Either passes or throws a BadRequestException. An extension is required and must be
        /// allowed, while the mime type is checked only when one is known.
        /// </summary>
        private bool ValidateFileInfo(IMimeTypeInfo fileInfo)
        {
            if (string.IsNullOrEmpty(fileInfo.Extension))
            {
                throw new BadRequestException("No file type specified, request can't be processed.");
            }

            if (!App.Config.FileTypeIsAllowed(fileInfo.Extension))
            {
                throw new BadRequestException(string.Concat("Specified file type ", fileInfo.Extension, " is disallowed, request can't be processed."));
            }

            if (!string.IsNullOrEmpty(fileInfo.MimeType))
            {
                if (!App.Config.MimeTypeIsAllowed(fileInfo.MimeType))
                {
                    throw new BadRequestException(string.Concat("Specified mime type ", fileInfo.MimeType, " is disallowed, request can't be processed."));
                }
            }

            return true;
        }

        /// <summary>
        /// The format takes precedence over the name. For example, a format together with the name
        /// "a.txt" gives a mime type and extension from the format but keeps "a.txt" as the file
        /// name.
        /// </summary>
        private IMimeTypeInfo GetFileInfo(string format, string fileName, string fileContent)
        {
            IMimeTypeInfo fileInfo = MimeTypeInfo.Unknown;
            if (!string.IsNullOrEmpty(format))
            {
                string ext = DornenoGlobal.GetExtensionFromContentType(format);
                fileInfo = new MimeTypeInfo(format, ext);

                if (!string.IsNullOrEmpty(fileName))
                {
                    fileInfo.FileName = fileName;
                }
            }
            else if (!string.IsNullOrEmpty(fileName))
            {
                // A name without an extension leaves the result Unknown; it does not fall back to
                // sniffing the content.
                string ext = System.IO.Path.GetExtension(fileName);
                if (!string.IsNullOrEmpty(ext))
                {
                    fileInfo = new MimeTypeInfo(DornenoGlobal.GetContentTypeFromExtension(fileName), ext);
                    fileInfo.FileName = fileName;
                }
            }
            else
            {
                // Only when neither format nor name is given is the type guessed from the base64
                // content.
                fileInfo = Utility.GetMimeTypeInfoFromBase64(fileContent);
            }

            return fileInfo;
        }

        public async Task<LockEnkelvoudigInformatieObject> LockAsync(Guid uuid)
        {
            LockEnkelvoudigInformatieObject response = new LockEnkelvoudigInformatieObject();
            // The lock is recorded under the blob's item key, while the check-out status is set on
            // its parent document.
            string enkelvoudigInformatieObjectItemKey = Utility.ToItemKey(uuid);
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            IGaltaNia galtaNiaBlobParentDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blob.ParentItem, App, "DOCUMENT");
            IGaltaNiaDocument galtaNiaDocument = galtaNiaBlobParentDocument as IGaltaNiaDocument;
            // Any existing check-out refuses the lock, whoever holds it.
            if (!string.IsNullOrEmpty(galtaNiaDocument.CheckedOutBy))
            {
                throw new BadRequestException($"EnkelvoudigInformatieObject with Id : {enkelvoudigInformatieObjectItemKey} is already locked");
            }
            string failedMessage;
            string lockKey = CheckOutDocument(enkelvoudigInformatieObjectItemKey, galtaNiaDocument, out failedMessage);
            if (!string.IsNullOrEmpty(lockKey))
            {
                response.Lock = lockKey;
            }
            else
            {
                throw new Exception($"Lock is not allowed : Reason :- {failedMessage}");
            }
            return await Task.FromResult(response).ConfigureAwait(true);
        }

        /// <summary>
        /// An empty message from UpdateCheckInOutStatus means the check-out succeeded. The current
        /// user's UID then becomes the lock key, stored as an app status entry under the given key.
        /// On failure it returns null and failMessage holds the reason.
        /// </summary>
        private string CheckOutDocument(string itemKey, IGaltaNia galtaNiaDocument, out string failMessage)
        {
            failMessage = galtaNiaDocument.UpdateCheckInOutStatus(true);
            if (string.IsNullOrEmpty(failMessage))
            {
                string currentUserSecurityGroupId = DornenoGlobal.DornenoGetUID();
                App.User.SetAppStatus(itemKey, (int)Item.AppStatusItemKinds.AppDocument, "ENKELVOUDIGINFORMATIEOBJECTCHECKOUT", currentUserSecurityGroupId);
                return currentUserSecurityGroupId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Runs synchronously despite its name. The document must be checked out and the posted
        /// lock must equal the stored app status before checking in. The app status entry is
        /// removed only after a successful check-in.
        /// </summary>
        public void UnlockAsync(UnlockEnkelvoudigInformatieObject body, Guid uuid)
        {
            string enkelvoudigInformatieObjectItemKey = Utility.ToItemKey(uuid);
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            IGaltaNia galtaNiaBlobParentDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blob.ParentItem, App, "DOCUMENT");
            IGaltaNiaDocument galtaNiaDocument = galtaNiaBlobParentDocument as IGaltaNiaDocument;
            if (string.IsNullOrEmpty(galtaNiaDocument.CheckedOutBy))
            {
                throw new BadRequestException("nonFieldErrors",
                    $"EnkelvoudigInformatieObject with Id : {enkelvoudigInformatieObjectItemKey} is not locked so unlocking it not allowed.",
                    "unlocked");
            }
            // A wrong or foreign lock key falls to the final else and is refused without touching
            // the check-out status.
            if (IsEnkelvoudigInformatieObjectLockedByCurrentUser(enkelvoudigInformatieObjectItemKey, body.Lock, App))
            {
                string failedMessage = galtaNiaDocument.UpdateCheckInOutStatus(false);
                if (string.IsNullOrEmpty(failedMessage))
                {
                    App.User.DeleteAppStatus(enkelvoudigInformatieObjectItemKey, (int)Item.AppStatusItemKinds.AppDocument, "ENKELVOUDIGINFORMATIEOBJECTCHECKOUT", string.Empty);
                }
                else
                {
                    throw new BadRequestException("nonFieldErrors",
                        $"Unlock is not allowed : Reason :- {failedMessage}",
                        "unlocked");
                }
            }
            else
            {
                throw new BadRequestException("nonFieldErrors",
                    $"Unlocking the EnkelvoudigInformatieObject is not allowed . This can be due to two possible reason : The requested user has not locked the EnkelvoudigInformatieObject or the lock key passed is not a valid key to unlock",
                    "unlocked");
            }
        }

        private bool IsEnkelvoudigInformatieObjectLockedByCurrentUser(string enkelvoudigInformatieObjectItemKey, string lockKey, App app)
        {
            // The stored lock key and the posted one must match exactly, letter case included.
            return string.Compare(app.User.GetAppStatus(enkelvoudigInformatieObjectItemKey, (int)Item.AppStatusItemKinds.AppDocument, "ENKELVOUDIGINFORMATIEOBJECTCHECKOUT"), lockKey) == 0;

        }

        public async Task<EnkelvoudigInformatieObject> UpdateAsync(Guid uuid, EnkelvoudigInformatieObjectWithLockData body, bool isPartialUpdate)
        {
            string updatedFileTempLocation = string.Empty;
            EnkelvoudigInformatieObject enkelvoudigInformatieObjectResponse;
            string enkelvoudigInformatieObjectItemKey = Utility.ToItemKey(uuid);
            // The lock is checked before the blob is loaded, so an update without the right lock
            // key changes nothing.
            if (!IsEnkelvoudigInformatieObjectLockedByCurrentUser(enkelvoudigInformatieObjectItemKey, body.Lock, App))
            {
                throw new BadRequestException("nonFieldErrors",
                    $"EnkelvoudigInformatieObject is not locked by the current user, please lock and then try to update.",
                    "incorrect-lock-id");
            }
            // A posted identification must equal the item key derived from the uuid; an empty one
            // is accepted.
            if (!string.IsNullOrEmpty(body.Identificatie))
            {
                if (string.Compare(enkelvoudigInformatieObjectItemKey, body.Identificatie) != 0)
                {
                    throw new BadRequestException($"EnkelvoudigInformatieObject key as identificatie passed in body do not matches with the UUID passed as parameter");
                }
            }
            IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
            IGaltaNia galtaNiaBlobParentDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blob.ParentItem, App, "DOCUMENT");
            IGaltaNiaDocument documentParentOfBlob = galtaNiaBlobParentDocument as IGaltaNiaDocument;
            try
            {
                // Only full updates check that the information object type stays unchanged;
                // partial updates skip this check.
                if (!isPartialUpdate)
                {
                    ValidateInformatieobjecttype(documentParentOfBlob, body, App);
                }
                EnkelvoudigInformatieMapper.SetBlobGaltaNia(body, blob, isPartialUpdate);
                EnkelvoudigInformatieMapper.SetDocumentGaltaNia(body, documentParentOfBlob, isPartialUpdate);

                // New content replaces the file through a temp copy, versioned when version
                // management is configured; without content, a positive size replaces the file
                // parts instead, and with neither the file is left as it is.
                if (!string.IsNullOrEmpty(body.Inhoud))
                {
                    updatedFileTempLocation = CreateUpdatedFileAtTempLocation(blob, body, App);
                    blob.Update(updatedFileTempLocation, App.Config.UseVersionManagement);
                }
                else if (string.IsNullOrEmpty(body.Inhoud) && (body.Bestandsomvang > 0))
                {
                    // delete the existing file parts and then create the new ones
                    blob.DeleteFileParts();
                    if (!CreateFileParts(body.Bestandsomvang, ((IGaltaNia)blob).ItemKey))
                    {
                        throw new Exception("Failed to create file part (BestandsDeel).");
                    }
                    ((IGaltaNia)blob).ItemDataRow["BOL3"] = "1";
                }

                // The memo is merged before the commits, so the merged memo is saved with the
                // document in the same commit.
                UpdateMemoIfAExclusiveRootBookDocument(documentParentOfBlob, App, body, isPartialUpdate);

                ((IGaltaNia)blob).Commit();
                documentParentOfBlob.Commit();
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (!string.IsNullOrEmpty(updatedFileTempLocation))
                {
                    DornenoFSO.DeleteFile(updatedFileTempLocation);
                }
            }
            // The response is built after the commits, from the saved blob and the posted body.
            enkelvoudigInformatieObjectResponse = EnkelvoudigInformatieMapper.ToEnkelvoudigInformatieObjectWithLockData(blob, body, App, zgwUriDict, isPartialUpdate);
            return await Task.FromResult(enkelvoudigInformatieObjectResponse).ConfigureAwait(true);
        }

        private void UpdateMemoIfAExclusiveRootBookDocument(IGaltaNiaDocument galtaNiaDocument, App app, EnkelvoudigInformatieObjectWithLockData requestBody, bool isPartialUpdate)
        {
            IGaltaNia documentContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaDocument.ParentItem, app, "CONTAINER");
            // Only documents that carry a memo, the ones created through CreateAsync, are updated
            // here; others keep an empty memo.
            if (!string.IsNullOrEmpty(galtaNiaDocument.Memo))//double-check if it's a exclusive document folder document
            {
                EnkelvoudigInformatieObjectData documentMemoContent = Utility.DeserializeObject<EnkelvoudigInformatieObjectData>(galtaNiaDocument.Memo);
                // Posted properties are copied over the stored memo, and isPartialUpdate is passed
                // along to the copy; content is then cleared again so the memo never holds the
                // file.
                Utility.DeepCopyPropertiesFrom(documentMemoContent, requestBody, isPartialUpdate);
                documentMemoContent.Inhoud = string.Empty;
                string updatedMemo = JsonConvert.SerializeObject(documentMemoContent);
                galtaNiaDocument.Memo = updatedMemo;
            }
        }

        private string CreateUpdatedFileAtTempLocation(IGaltaNiaBlob blobItem, EnkelvoudigInformatieObjectWithLockData body, DornenoApp.App app)
        {
            // The temp name keeps the current file's name, and so its extension, unless a new file
            // name is posted.
            string currentFileName = System.IO.Path.GetFileName(blobItem.GetFileName());
            IMimeTypeInfo fileInfo = GetFileInfo(null, currentFileName, null);
            if (!string.IsNullOrEmpty(body.Bestandsnaam))
            {
                fileInfo.FileName = body.Bestandsnaam;
            }
            string tempPath = Path.Combine(app.Config.TempPath, $"{DornenoGlobal.TimestampString()}-{Path.GetFileName(fileInfo.FileName)}");
            CreateTempFile(tempPath, body.Inhoud);
            return tempPath;
        }

        private void ValidateInformatieobjecttype(IGaltaNiaDocument galtaNiaDocument, EnkelvoudigInformatieObjectWithLockData requestBody, App app)
        {
            // The type URL must be absolute; new Uri throws on null or malformed input. Its uuid
            // is taken from the path segment after "/informatieobjecttypen/", resolved against the
            // zaaktypenUrl base.
            string informatieobjecttypeCode = Utility.GetUuidFromUrl(zgwUriDict["zaaktypenUrl"], new Uri(requestBody.Informatieobjecttype), "/informatieobjecttypen/").ToString();
            IGaltaNiaContainer rootBook = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(galtaNiaDocument.ParentItem, app, "CONTAINER") as IGaltaNiaContainer;
            // In an exclusive root book, the type stored in the memo at creation must equal the
            // posted URL, ignoring letter case.
            if (ServiceCommon.IsExclusiveDocumentRootBook(rootBook))
            {
                EnkelvoudigInformatieObjectData documentMemoContent = Utility.DeserializeObject<EnkelvoudigInformatieObjectData>(galtaNiaDocument.Memo);
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(documentMemoContent.Informatieobjecttype), requestBody.Informatieobjecttype, true) != 0)
                {
                    throw new BadRequestException("informatieobjecttype", "Informatieobjecttype can not be updated.", "wijzigen-niet-toegelaten");
                }
            }
            else
            {
                // Otherwise the book's TEXT1 value is matched by description against the case
                // type's documents, and that document's id must equal the posted type's uuid; no
                // match at all is also refused.
                string dcoumentType = MappersCommon.GetStringDornenoFieldValueFromFieldMap(rootBook, "TEXT1", true);
                ZtcInfo ztcCaseTypeInfo = ZtcCommon.GetZtcCaseTypeInfo(rootBook.ExclusiveParentFolderBook.MetaDataItem);
                var caseTypeDocument = ztcCaseTypeInfo?.CaseType?.CaseTypeDocuments?.CaseTypeDocument?.FirstOrDefault(cd => string.Compare(cd.CaseTypeDocumentData.Description, dcoumentType, true) == 0);
                if (caseTypeDocument == null || string.Compare(caseTypeDocument.CaseTypeDocumentData.DocumentId, DornenoGlobal.ConvertNullAndTrim(informatieobjecttypeCode), true) != 0)
                {
                    throw new BadRequestException("informatieobjecttype", "Informatieobjecttype can not be updated.", "wijzigen-niet-toegelaten");
                }
            }

        }

        public async Task DeleteAsync(Guid uuid)
        {
            try
            {
                IGaltaNiaBlob blob = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;
                if (blob != null)
                {
                    IGaltaNiaDocument documentParentOfBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blob.ParentItem, App, "DOCUMENT") as IGaltaNiaDocument;
                    // A checked-out object can't be deleted.
                    if (!string.IsNullOrEmpty(documentParentOfBlob.CheckedOutBy))
                    {
                        throw new BadRequestException(string.Format("EnkelvoudigInformatieObject with UUID : {0} is locked", uuid));
                    }
                    string zaakInformatieObjectRelType = App.Item.GetRelType("FOLDER", "DOCUMENT");
                    // Any relation from a folder to this document blocks the delete; the first
                    // related key is named in the error.
                    string[] relZaakInformatieObject = documentParentOfBlob.GetRelItemKeys("FOLDER", zaakInformatieObjectRelType);
                    if (relZaakInformatieObject != null && relZaakInformatieObject.Any())
                    {
                        throw new NotFoundException("Cannot delete since an Object-InformatieObject Relation was found with UUID: " + relZaakInformatieObject[0]);
                    }
                    // The blob is deleted before its parent document.
                    blob.DeleteItem();
                    documentParentOfBlob.DeleteItem();
                }
                else
                {
                    throw new NotFoundException("InformatieObject not found for UUID : " + uuid);
                }
            }
            catch (Exception exp)
            {
                // Every failure, including not found and locked, is reported as one
                // BadRequestException that carries the inner message.
                throw new BadRequestException("EnkelvoudigInformatieObject", $"Failed to delete EnkelvoudigInformatieObject with UUID: {uuid}. Error: {exp.Message}", "delete-failed");
            }
        }
    }
}
