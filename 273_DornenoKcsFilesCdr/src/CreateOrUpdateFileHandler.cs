/*
 * Handles a create-or-update request for a file record by placing the file's content in its
 * storage folder, saving a FileEntity through a Cdr persistence session and replying on the FILE
 * hub queue. Handle calls CreateOrUpdateFile, which uses SearchFileById to find an existing record
 * and SaveFile to copy uploaded content from the temp folder. CreateOrUpdateFile then rewrites the
 * request's FileDto in place, so the same object becomes the response payload. Link details are
 * refreshed only after a successful overwrite of an existing record, and any exception is logged
 * and reported as a FileBusinessExceptionMessage.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Files.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Files.Cdr
{
    public class CreateOrUpdateFileHandler : IHandleMessages<CreateOrUpdateFileRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set by CreateOrUpdateFile only when an existing record was overwritten, and read by
        /// Handle afterwards to decide whether link details are refreshed.
        /// </summary>
        private bool _isEntityUpdated;

        public IBus Bus { get { return _bus; } }

        public CreateOrUpdateFileHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdateFileHandler));
        }

        /// <summary>
        /// A null message is ignored without any reply. The response is sent before the link-detail
        /// update, so if UpdateLinkDetail throws, the exception message follows a reply the
        /// requester has already received.
        /// </summary>
        public async Task Handle(CreateOrUpdateFileRequest requestMessage)
        {
            try
            {
                if (requestMessage != null)
                {
                    ActionResult actionResult = CreateOrUpdateFile(requestMessage);
                    await SendCreateOrUpdateFileResponse(requestMessage, actionResult);
                    if (_isEntityUpdated && actionResult == ActionResult.Success)
                    {
                        // Receives the DTO after CreateOrUpdateFile has filled in its Id, Type and
                        // file-name-only Path.
                        UpdateLinkDetail linkDetailUpdater = new UpdateLinkDetail();
                        linkDetailUpdater.Update(requestMessage.FileDto);
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    // The exception message is built from the original request and the exception,
                    // and it is skipped when no bus was injected.
                    var busExceptionMessage = ExceptionTransmitter.GetMessageUsingException<FileBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(Bus, HubQueueName.FILE, busExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Returns Invalid unless the content can be located, and a missing DTO or empty Path is
        /// rejected before any lookup. A blank Id, or an Id with no matching row, leads to a new
        /// record.
        /// </summary>
        private ActionResult CreateOrUpdateFile(CreateOrUpdateFileRequest requestMessage)
        {
            var result = ActionResult.Invalid;
            FileEntity fileEntity = null;

            if (requestMessage.FileDto != null && !string.IsNullOrEmpty(requestMessage.FileDto.Path))
            {
                if (!string.IsNullOrEmpty(requestMessage.FileDto.Id))
                {
                    fileEntity = SearchFileById(requestMessage.FileDto.Id);
                }

                // For disk uploads, a new or renamed record has its content copied by SaveFile,
                // while an unchanged name reuses the stored path without touching the disk.
                if (requestMessage.FileDto.AttachmentType == AttachmentType.FromDisk)
                {
                    if (fileEntity == null)
                    {
                        result = SaveFile(requestMessage);
                    }
                    else if (requestMessage.FileDto.Name != fileEntity.Name)
                    {
                        result = SaveFile(requestMessage);
                        // The old stored file is removed only after the new copy succeeded, so a
                        // failed copy leaves the previous content in place.
                        if (result == ActionResult.Success && File.Exists(fileEntity.Path))
                        {
                            File.Delete(fileEntity.Path);
                        }
                    }
                    else
                    {
                        requestMessage.FileDto.Path = fileEntity.Path;
                        result = ActionResult.Success;
                    }
                }
                else
                {
                    // Other attachment types must already exist in the shared folder. Only the
                    // file name of the incoming path is kept, so any folder ending in "report.pdf"
                    // becomes the shared folder plus "report.pdf", and the result stays Invalid if
                    // that file is absent.
                    string fileName = Path.GetFileName(requestMessage.FileDto.Path);
                    requestMessage.FileDto.Path = Path.Combine(HandlerSettings.SharedFilePath, fileName);
                    if (File.Exists(requestMessage.FileDto.Path))
                    {
                        requestMessage.FileDto.Name = Path.GetFileName(requestMessage.FileDto.Path);
                        result = ActionResult.Success;
                    }
                }

                if (result == ActionResult.Success)
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (var session = persistenceManager.CdrPersistenceManager())
                        {
                            if (fileEntity == null)
                            {
                                requestMessage.FileDto.CreatedOn = DateTime.Now;
                                requestMessage.FileDto.CreatedById = requestMessage.UserId;
                                fileEntity = FileEntity.FromDto(requestMessage.FileDto);
                                session.Save(fileEntity);
                            }
                            else
                            {
                                // An update rebuilds the entity from the DTO, so the creation
                                // fields are first copied from the stored row to keep them intact.
                                requestMessage.FileDto.CreatedById = fileEntity.CreatedById;
                                requestMessage.FileDto.CreatedOn = fileEntity.CreatedOn;
                                fileEntity = FileEntity.FromDto(requestMessage.FileDto);
                                session.Save(fileEntity);
                                _isEntityUpdated = true;
                            }
                            _logger.Debug("File has been saved");

                            // From here the DTO is reshaped as the response payload, and Type is
                            // the extension of Name without its dot, so "report.pdf" gives "pdf".
                            requestMessage.FileDto.Id = fileEntity.Id;
                            requestMessage.FileDto.RelatedEntityFqdn = EntityFqdn.File;
                            requestMessage.FileDto.ObjectSource = GetType().Namespace;
                            requestMessage.FileDto.StringRepresentation = requestMessage.FileDto.Title;
                            requestMessage.FileDto.Type = Path.GetExtension(requestMessage.FileDto.Name).Replace(".", "");
                            requestMessage.FileDto.TicketId = FileHelper.GetDownloadTicketId(requestMessage.FileDto, requestMessage.SessionId);
                            requestMessage.FileDto.AttachmentType = fileEntity.AttachmentType;
                            // Path is reduced to the bare file name only after every step above,
                            // so the response carries the name without its folder.
                            requestMessage.FileDto.Path = Path.GetFileName(requestMessage.FileDto.Path);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the Rebus correlation id header of the message being handled, so this must run
        /// inside a handler call, where MessageContext.Current is set.
        /// </summary>
        private async Task SendCreateOrUpdateFileResponse(CreateOrUpdateFileRequest requestMessage, ActionResult result)
        {
            CreateOrUpdateFileResponse responseMessage = new CreateOrUpdateFileResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                FileDto = requestMessage.FileDto,
                Result = result,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };

            var message = responseMessage.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.FILE, message);
        }

        /// <summary>
        /// Runs in its own short-lived session and returns the first matching row, or null when
        /// nothing matches. The later save opens a separate session.
        /// </summary>
        private FileEntity SearchFileById(string Id)
        {
            FileEntity oldFileEntity = null;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var session = persistenceManager.CdrPersistenceManager())
                {
                    var query = session.Session.CreateQuery("select n from Dorneno.Kcs.Files.Entities.FileEntity n where n.Id=:FileEntityId");
                    query.SetParameter("FileEntityId", Id);
                    query.SetTimeout(-1);
                    var resultList = query.List<FileEntity>();
                    if (resultList != null && resultList.Any())
                    {
                        oldFileEntity = resultList[0];
                    }
                }
            }

            return oldFileEntity;
        }

        private ActionResult SaveFile(CreateOrUpdateFileRequest requestMessage)
        {
            var result = ActionResult.Invalid;

            // Only the file name of the incoming path is used, and the content is expected under
            // the application temp folder. Path points there even when the check below fails.
            string figletype = Path.GetFileName(requestMessage.FileDto.Path);
            requestMessage.FileDto.Path = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), figletype);
            
            if (File.Exists(requestMessage.FileDto.Path))
            {
                // The stored name comes from the DTO's Name and its extension, not from the temp
                // file's name.
                string extention = Path.GetExtension(requestMessage.FileDto.Name);
                // A time stamp is added so repeated uploads of the same name do not collide, for
                // example "a.txt" becomes "a_20240101093000.txt".
                string contentfilename = Path.GetFileNameWithoutExtension(requestMessage.FileDto.Name) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + extention;

                string loadpath = requestMessage.FileDto.Path;
                // Inside a container a fixed upload folder is used, and elsewhere
                // HandlerSettings.FileUploadPath is used. The folder is created when missing.
                string fileuploadpath = EnvironmentVariablesManager.IsContainerEnvironment.GetValueOrDefault() ? @"C:\JOINKLANTCONTACT\FILES\" : HandlerSettings.FileUploadPath;

                string movepath = Path.Combine(fileuploadpath, contentfilename);
                if (!Directory.Exists(fileuploadpath))
                {
                    Directory.CreateDirectory(fileuploadpath);
                }
                if (File.Exists(loadpath) || !string.IsNullOrEmpty(requestMessage.FileDto.Id))
                {
                    // The temp file is copied, not moved, so it stays in the temp folder.
                    // Overwrite is on, so an equal target name replaces the existing file.
                    File.Copy(loadpath, movepath, true);
                    requestMessage.FileDto.Path = movepath;
                    result = ActionResult.Success;
                }
            }
            return result;
        }
    }
}
