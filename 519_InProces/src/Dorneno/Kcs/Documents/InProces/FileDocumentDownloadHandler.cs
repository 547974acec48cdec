/*
 * Handles bus requests to download an InProces file document and replies on the request's return
 * address. Handle acts only on messages whose FileDocument.ObjectSource contains ".INPROCES" in
 * any case. It downloads the file through an InProcesClient created for the requesting logon name
 * and passes the resulting ticket to SendResponseMessage. Any exception inside the try is logged
 * and turned into a business exception message sent to the same return address. Requests that fail
 * the filter get no reply at all.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Routing.TransportMessages;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Documents.InProces
{
    public class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>, IHandleMessages
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get
            { return _bus; }
        }

        /// <summary>
        /// Constructor
        /// </summary>        
        public FileDocumentDownloadHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        public async Task Handle(FileDocumentDownloadRequest message)
        {
            try
            {
                if (message != null && message.FileDocument != null &&
                    !string.IsNullOrEmpty(message.FileDocument.ObjectSource) &&
                    message.FileDocument.ObjectSource.ToUpperInvariant().Contains(".INPROCES"))
                {
                    // The client is disposed after the reply is sent, so its web client lives for
                    // this one request only.
                    using (InProcesClient client = new InProcesClient(message.LogOnName))
                    {
                        var downloadTicket = client.DownloadFile(message.FileDocument.FileName, message.FileDocument.Path, message.SessionId);
                        await SendResponseMessage(downloadTicket, message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A failure while sending the error reply itself escapes Handle, since this block
                // is outside the try.
                if (this.Bus != null)
                {
                    var busExcMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, busExcMessage);
                }
            }
        }

        private async Task SendResponseMessage(DownloadTicket downloadTicket, FileDocumentDownloadRequest requestMessage)
        {
            // InstantiateFrom runs before the explicit assignments below, so those fields
            // overwrite whatever it copied from the request.
            var responseMessage = new FileDocumentDownloadResponse().InstantiateFrom(requestMessage);
            // A null ticket still produces a response, only without the ticket id and file names.
            if (downloadTicket != null)
            {
                responseMessage.TicketId = downloadTicket.TicketId;
                responseMessage.OriginalFileName = downloadTicket.OriginalFileName;
                responseMessage.LocalFileName = downloadTicket.LocalFileName;
            }
            responseMessage.Handler = this.GetType().FullName;
            // MessageContext.Current exists only while a message is being handled, so this method
            // must be called from inside Handle. A missing correlation id header makes the lookup
            // throw, which Handle's catch reports as an error reply.
            responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, responseMessage);
        }
    }
}
