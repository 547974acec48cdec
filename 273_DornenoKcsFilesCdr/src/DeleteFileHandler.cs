/*
 * Handles a delete request for a file record. It looks the FileEntity up by the DTO's Id in a Cdr
 * session, removes the stored content for disk attachments, deletes the row and replies on the
 * FILE hub queue. After a Success reply, a second request asks the system components queue to drop
 * the file from popular items. Failures during lookup or deletion are logged and reported as a
 * FileBusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Files.Messages;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Files.Cdr
{
    public class DeleteFileHandler : IHandleMessages<DeleteFileRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        public DeleteFileHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteFileHandler));
        }

        public async Task Handle(DeleteFileRequest requestMessage)
        {
            try
            {
                // A missing request or DTO gets an Invalid reply. When the Id matches no row,
                // nothing is sent.
                if (requestMessage != null && requestMessage.FileDto != null)
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (var session = persistenceManager.CdrPersistenceManager())
                        {
                            var query = session.Session.CreateQuery("select n from Dorneno.Kcs.Files.Entities.FileEntity n where n.Id=:FileEntityId");
                            query.SetParameter("FileEntityId", requestMessage.FileDto.Id);
                            query.SetTimeout(-1);
                            var resultList = query.List<FileEntity>();

                            if (resultList != null && resultList.Count > 0)
                            {
                                FileEntity fileEntityTobeDeleted = resultList[0];

                                // The attachment type comes from the request, not from the stored
                                // entity. The disk file is deleted before the row, so an exception
                                // from File.Delete leaves the record in place.
                                if (requestMessage.FileDto.AttachmentType == AttachmentType.FromDisk && File.Exists(fileEntityTobeDeleted.Path))
                                {
                                    File.Delete(fileEntityTobeDeleted.Path);
                                }

                                session.Delete(fileEntityTobeDeleted);
                                _logger.Debug("File Successfully Deleted");
                                // The reply is sent while the session is still open.
                                await SendDeleteFileResponseMessage(ActionResult.Success, requestMessage);

                            }
                        }
                    }
                }
                else
                {
                    await SendDeleteFileResponseMessage(ActionResult.Invalid, requestMessage);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (_bus != null)
                {
                    var busExceptionMessage = ExceptionTransmitter.GetMessageUsingException<FileBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(_bus, HubQueueName.FILE, busExceptionMessage);
                }
            }
        }
        /// <summary>
        /// EntityId is null when there is no DTO. The popular-item removal follows only a Success
        /// reply, and only after that reply was sent.
        /// </summary>
        private async Task SendDeleteFileResponseMessage(ActionResult result, DeleteFileRequest deleteFileRequest)
        {
            _logger.Debug("Sending HandleFileResponse");
            var response = new DeleteFileResponse
            {
                Result = result,
                EntityId = deleteFileRequest.FileDto != null ? deleteFileRequest.FileDto.Id : null,
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = deleteFileRequest.SessionId,
                UserId = deleteFileRequest.UserId,
                UniqueId = deleteFileRequest.UniqueId
            }.InstantiateFrom(deleteFileRequest);

            await AldevikBus.Send(_bus, HubQueueName.FILE, response);

            if (response.Result == ActionResult.Success)
            {
                await SendRemovePopularItemRequest(response);
            }
        }

        /// <summary>
        /// Errors here are only caught and logged, so a failed removal request never turns a
        /// completed delete into a business exception message.
        /// </summary>
        private async Task SendRemovePopularItemRequest(DeleteFileResponse response)
        {
            try
            {
                RemovePopularItemRequest removePopularItemRequest = new RemovePopularItemRequest()
                {
                    ObjectId = response.EntityId,
                    ObjectType = StringFunctions.ToString(EntityFqdn.File),
                    ObjectSource = GetType().Namespace
                };
                await AldevikBus.Send(_bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, removePopularItemRequest);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }
    }
}
