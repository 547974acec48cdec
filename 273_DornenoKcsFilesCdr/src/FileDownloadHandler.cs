/*
 * Answers a download request for one stored file with a download ticket. Handle checks that the
 * request names a file id. SearchFile then loads the matching file entity through an NHibernate
 * session and asks FileHelper for a ticket. SendResponseMessage copies the ticket and the
 * request's identifying fields into the reply on the file hub queue. When anything throws, Handle
 * reports the exception on the document hub queue and still sends a reply without a ticket.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Files.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Files.Cdr
{
    public class FileDownloadHandler : IHandleMessages<FileDownloadRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }
        ILog _logger;
        public FileDownloadHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FileDownloadHandler));
        }
        public async Task Handle(FileDownloadRequest message)
        {
            try
            {
                await Task.Run(() =>
                {
                    // Without a file id there is nothing to look up, so the reply goes out with no
                    // ticket fields set.
                    if (message != null && message.FileDocument != null && !string.IsNullOrEmpty(message.FileDocument.Id))
                    {
                        SearchFile(message);
                    }
                    else
                    {
                        // Blocking on the send keeps the work inside the single task awaited
                        // above, so a failed send reaches the catch below.
                        SendResponseMessage(null, message).GetAwaiter().GetResult();
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    var messageToSend = ExceptionTransmitter.GetMessageUsingException<FileBusinessExceptionMessage>(message, ex);
                    // The exception message goes to the document queue, while the empty reply
                    // below goes to the file queue.
                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, messageToSend);
                }
                await SendResponseMessage(null, message);
            }
        }

        private void SearchFile(FileDownloadRequest requestMessage)
        {
            using (PersistenceManager manager = new PersistenceManager())
            {
                using (var m = manager.CdrPersistenceManager())
                {
                    const string Hql =
                        "select f from Dorneno.Kcs.Files.Entities.FileEntity f where f.Id=:FileId";
                    IQuery query = m.Session.CreateQuery(Hql);
                    query.SetTimeout(-1);
                    // The id is bound as the FileId parameter rather than joined into the query
                    // text.
                    query.SetParameter("FileId", requestMessage.FileDocument.Id);
                    IList<FileEntity> filterFileEntity = query.List<FileEntity>();
                    // Only the first match is used. With no match, or when GetDownloadTicket
                    // returns null because the session id is empty, the reply carries no ticket.
                    if (filterFileEntity != null && filterFileEntity.Count > 0)
                    {
                        var downloadTicket = FileHelper.GetDownloadTicket(FileEntity.ToDto(filterFileEntity[0]), requestMessage.SessionId);
                        // The reply is sent while both persistence managers are still open; they
                        // are disposed after it returns.
                        SendResponseMessage(downloadTicket, requestMessage).GetAwaiter().GetResult();
                    }
                    else
                    {
                        SendResponseMessage(null, requestMessage).GetAwaiter().GetResult();
                    }
                }
            }
        }
        private async Task SendResponseMessage(DownloadTicket downloadTicket, FileDownloadRequest requestMessage)
        {
            var messageToSend = new FileDownloadResponse().InstantiateFrom(requestMessage);
            // Ticket id and both file names are filled only when a ticket exists; the routing
            // fields below are copied in every case.
            if (downloadTicket != null)
            {
                messageToSend.TicketId = downloadTicket.TicketId;
                messageToSend.OriginalFileName = downloadTicket.OriginalFileName;
                messageToSend.LocalFileName = downloadTicket.LocalFileName;
            }
            messageToSend.Handler = this.GetType().FullName;
            messageToSend.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            messageToSend.SessionId = requestMessage.SessionId;
            messageToSend.UniqueId = requestMessage.UniqueId; ;
            messageToSend.UserId = requestMessage.UserId;
            messageToSend.UICulture = requestMessage.UICulture;
            await AldevikBus.Send(Bus, HubQueueName.FILE, messageToSend);
        }
    }
}
