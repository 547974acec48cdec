/*
 * Uploads and reassembles a document's content in separate file parts, and checks each part before
 * it is accepted. A caller first gets a part's temporary folder from PartFileTempPath, then calls
 * ValidateFilePart and ValidateFileLock, and finally calls UpdateFilePartAsync with the stored
 * temp file. UpdateFilePartAsync marks the part complete and commits it. Once no part of the
 * parent blob is still incomplete, it joins the part files in sequence order into one file,
 * updates the blob with it and deletes the temporary files. Parts and the merged file share one
 * folder per document, below a temp root that depends on whether the process runs in a container.
 */
using System;
using System.IO;
using System.Linq;
using Dorneno.EvdaBex;
using System.Threading.Tasks;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Drc.Mappers;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Dorneno.Zgw.Exceptions;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;

namespace Dorneno.Zgw.Drc.Services
{
    public class BestandsdeelService : BaseApiService, IBestandsdeelService
    {
        private IZgwItemService _zgwItemSvc;
        /// <summary>
        /// The largest number of bytes an uploaded body may exceed the part's stored size by before
        /// ValidateFilePart rejects it.
        /// </summary>
        private const int EXTRAHEADERLENGTH = 400;

        #region Constructors
        public BestandsdeelService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        /// <summary>
        /// Passes the same request context to the item service, so that part lookups in the
        /// validation and path methods run under the caller's app and user.
        /// </summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }
        #endregion
        
        public async Task<BestandsDeel> UpdateFilePartAsync(Guid blobPartKey, string tempFile)
        {
            // get the tempFile that is already uploaded on server
            // Throw if temp file not exist
            if (!DornenoGlobal.FileSystem.File.Exists(tempFile))
            {
                throw new NotFoundException("Temporary file on server not exist");
            }
            
            // The part is read from the expiring cache under its upper-cased item key rather than
            // through the item service.
            IGaltaNiaBlobPart droBlobPart = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobPartKey.ToItemKey().ToUpper(), App, null) as IGaltaNiaBlobPart;
            // The part is flagged complete and committed before the merge check, so
            // UpdateFileInJoin counts it among the finished parts.
            droBlobPart.Complete = true;
            droBlobPart.PartFileName = tempFile;
            droBlobPart.Commit();
            IGaltaNiaBlob diBlob = droBlobPart.Parent;
            UpdateFileInJoin(droBlobPart, diBlob);
            
            // The work above is synchronous, so the mapped result is wrapped in an already
            // finished task.
            return await Task.FromResult(droBlobPart.ToBestandsDeel(zgwUriDict)).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns true only when every part is complete and the merged file was written to the
        /// blob. It returns false when there is no parent or when parts are still outstanding, and
        /// throws when the blob update fails.
        /// </summary>
        private bool UpdateFileInJoin(IGaltaNiaBlobPart diBlobPart, IGaltaNiaBlob blobItem)
        {
            if (blobItem == null)
            {
                return false;
            }
            var blobParts = blobItem.GetBlobParts();
            bool merge = false;
            bool updated = false;

            if (blobParts != null)
            {
                // A single part that is not complete blocks the merge, so a call that completes
                // part 2 of 3 before part 3 has arrived leaves the files in place.
                var notCompletedParts = blobParts.Where(x => !x.Complete);
                if (notCompletedParts.Any() == false)
                {
                    //All parts are complete, so merge whichever part completed last
                    var lastPart = blobParts.OrderByDescending(p => p.PartSequence).ToList().FirstOrDefault();
                    if (lastPart != null)
                    {
                        // Merging happens on the upload that completes the last outstanding part,
                        // whatever its sequence.
                        merge = true;
                    }
                }                

            }

            if (merge)
            {
                // Sort blob parts on sequence number                
                //the temp path we read from
                string tmpFolder = FilePartTempPath(diBlobPart, false);
                // The search is recursive because each part's file is stored in its own subfolder
                // under the document folder.
                string[] partFiles = Directory.GetFiles(tmpFolder, "*.*", SearchOption.AllDirectories);

                // The timestamp prefix with a random name keeps the merged file name distinct
                // from the part files in the same folder.
                var tempBlobFile = Path.Combine(tmpFolder, $"{DornenoGlobal.TimestampString()}-{Path.GetFileName(Path.GetRandomFileName())}");
                // Parts are appended in ascending PartSequence order whatever order they were
                // uploaded in, so parts 3, 1, 2 still produce the bytes of 1, then 2, then 3.
                blobParts.OrderBy(part => part.PartSequence).ToList().ForEach(x =>
                {
                    // Matches the full path stored on the part against the files found, ignoring
                    // case.
                    string partFile = partFiles.Where(f => String.Compare(f, x.PartFileName, true) == 0).FirstOrDefault();
                    if (!string.IsNullOrEmpty(partFile))
                    {
                        AppendFile(tempBlobFile, partFile);
                    }
                    // Each part's file is deleted right after it is appended, so parts left after
                    // a failed update must be uploaded again.
                    DornenoFSO.DeleteFile(partFile);
                });

                //update the actual file
                if (!string.IsNullOrEmpty(tempBlobFile)
                    && DornenoFSO.FileExists(tempBlobFile))
                {
                    // The merged file is deleted whether or not the update succeeded.
                    updated = blobItem.Update(tempBlobFile, App.Config.UseVersionManagement);
                    DornenoFSO.DeleteFile(tempBlobFile);
                    if (updated == false)
                    {
                        //reset all file parts upload status and throw exception
                        blobItem.ResetFilePartsUploadStatus();
                        throw new Exception("File is not updated in JOIN, please check logs and try to upload all file parts again");
                    }
                }
            }
            return updated;
        }
        /// <summary>
        /// Appends readFile to the end of writefile in 1024-byte chunks and creates writefile if it
        /// does not exist. Nothing happens when either path is null or empty.
        /// </summary>
        private static void AppendFile(string writefile, string readFile)
        {
            if (!string.IsNullOrEmpty(readFile) && !string.IsNullOrEmpty(writefile))
            {
                using (FileStream fsread = File.OpenRead(readFile))
                {
                    using (FileStream fswrite = File.OpenWrite(writefile))
                    {
                        int buffersize = 1024;
                        byte[] bytes = new byte[buffersize];
                        int numBytesRead = 0;
                        while ((numBytesRead = fsread.Read(bytes, 0, buffersize)) > 0)
                        {
                            // OpenWrite starts at offset 0, so this seek to the end is what makes
                            // each chunk append instead of overwrite.
                            fswrite.Seek(0, SeekOrigin.End);
                            fswrite.Write(bytes, 0, numBytesRead);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The body must be larger than the stored part size by 1 to EXTRAHEADERLENGTH bytes. With
        /// Size 1000, a length of 1200 passes, while 1000 and 1401 both throw.
        /// </summary>
        public void ValidateFilePart(Guid uuid, long lContentLength)
        {
            IGaltaNiaBlobPart blobPart = _zgwItemSvc.GetItem(uuid, "BLOBPART") as IGaltaNiaBlobPart;
            if (blobPart == null || !blobPart.Exists)
            {
                throw new BadRequestException("bestandsdelen.url", "Invalid file part URL", "invalid-url");
            }

            if (lContentLength <= 0)
            {
                throw new BadRequestException("bestandsdelen.inhoud", "0 size file part can't uploaded", "file-size");
            }

            string error = $"The supplied file part has a different size (according to the `size` field). Expectation: {blobPart.Size}, received: {lContentLength}";

            if (blobPart.Size >= lContentLength)
            {
                throw new BadRequestException("bestandsdelen.inhoud", error, "file-size");
            }

            if (lContentLength - blobPart.Size > EXTRAHEADERLENGTH)
            {
                throw new BadRequestException("bestandsdelen.inhoud", error, "file-size");
            }
        }
        /// <summary>
        /// The lock passes only when it equals the checkout status that the current user holds on
        /// the part's parent document.
        /// </summary>
        public void ValidateFileLock(Guid uuid, string @lock)
        {
            if (string.IsNullOrEmpty(@lock))
            {
                throw new BadRequestException("nonFieldErrors", "Empty lock key.", "incorrect-lock-id");
            }

            IGaltaNiaBlobPart blobPart = _zgwItemSvc.GetItem(uuid, "BLOBPART") as IGaltaNiaBlobPart;
            if (blobPart == null)
            {
                throw new BadRequestException("bestandsdelen.url", "Invalid file part URL", "invalid-url");
            }
            string checkoutStatus = App.User.GetAppStatus(blobPart.ParentItem, 1, "ENKELVOUDIGINFORMATIEOBJECTCHECKOUT");
            if (string.Compare(checkoutStatus, @lock) != 0)
            {
                throw new BadRequestException("nonFieldErrors", "EnkelvoudigInformatieObject is not locked by the current user, pass correct lock key.", "incorrect-lock-id");
            }
        }
        /// <summary>
        /// Returns null when the part is unknown or does not exist; otherwise it returns the part's
        /// own subfolder, creating it if needed.
        /// </summary>
        public string PartFileTempPath(Guid uuid)
        {
            IGaltaNiaBlobPart blobPart = _zgwItemSvc.GetItem(uuid, "BLOBPART") as IGaltaNiaBlobPart;
            if (blobPart == null || !blobPart.Exists)
            {
                return null; //not exist
            }
            return FilePartTempPath(blobPart, true);
        }        
        /// <summary>
        /// Builds root/ParentItem, plus /ItemKey when includeFilePartKeyInPath is true, and creates
        /// the folder. When no root is configured it returns that empty value and creates nothing.
        /// </summary>
        private string FilePartTempPath(IGaltaNiaBlobPart diBlobPart, bool includeFilePartKeyInPath = true)
        {
            // Check App Config for TempPath
            string tempFileDir = App.Config.TempPath;

            //In containerized environment, always overwrite with DocRoot collocated directory
            if (DornenoGlobal.RunningInContainer() && !string.IsNullOrEmpty(App.Config.DocRoot))
            {
                string docRootPath = App.Config.DocRoot.TrimEnd();
                // Strips one trailing separator so that GetDirectoryName returns the parent of
                // DocRoot rather than DocRoot itself.
                if (docRootPath.EndsWith("\\") || docRootPath.EndsWith("/") || docRootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    docRootPath = docRootPath.Substring(0, docRootPath.Length - 1);
                }
                // For example, DocRoot "/data/docs/" becomes "/data/docs", whose parent "/data"
                // gives "/data/FilePartsTemp".
                tempFileDir = DornenoGlobal.AssemblePath(Path.GetDirectoryName(docRootPath), "FilePartsTemp");
            }

            if (!string.IsNullOrEmpty(tempFileDir))
            {
                tempFileDir = DornenoGlobal.AssemblePath(tempFileDir, diBlobPart.ParentItem);  //Document item key to add
                if (includeFilePartKeyInPath)
                {
                    tempFileDir = DornenoGlobal.AssemblePath(tempFileDir, diBlobPart.ItemKey);  //Blobpart item key to add
                }

                if (!Directory.Exists(tempFileDir))
                {
                    Directory.CreateDirectory(tempFileDir);
                }
            }
            return tempFileDir;
        }
    }
}
