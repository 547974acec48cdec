/*
 * Answers file download requests whose document came from the Eduarte source. A matching request
 * opens a participant connection with the configured API URL and the requesting user's log-on
 * name. If that yields a client, a FileDocumentDownloadResponse goes back to the request's return
 * address. Requests for other sources get no reply. Any exception is logged and returned to the
 * same address as a DocumentBusinessExceptionMessage built from the request.
 */
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using System;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Pipeline;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;


namespace Dorneno.Kcs.Documents.Eduarte
{
    /// <summary>
    /// Handler for the FileDocument requests.
    /// </summary>
    public class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>
    {
        public IBus Bus { get { return _bus; } }

        private readonly IBus _bus;
        private ILog _logger;

        public FileDocumentDownloadHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        public async Task Handle(FileDocumentDownloadRequest message)
        {
            try
            {
                // The match is a case-insensitive substring test; for example, an ObjectSource of
                // Dorneno.Kcs.Documents.Eduarte uppercases to a string that contains ".EDUARTE".
                if (message != null && message.FileDocument != null && !string.IsNullOrEmpty(message.FileDocument.ObjectSource)
                    && message.FileDocument.ObjectSource.ToUpperInvariant().Contains(".EDUARTE"))
                {

                    var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    try
                    {
                        // InitConnection must run before ConnectClient is read, and the reply is
                        // sent only when it produced a client.
                        serviceConnection.InitConnection();

                        if (serviceConnection.ConnectClient != null)
                        {
                            DownloadTicket downloadTicket = null;

                            await SendResponseMessage(downloadTicket, message);
                        }
                    }
                    finally
                    {
                        // Also reached when an exception is thrown above, so the connection is
                        // always closed.
                        serviceConnection.CloseConnection();
                        serviceConnection = null;
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var returnMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, returnMessage);
                }
            }
        }

        private async Task SendResponseMessage(DownloadTicket downloadTicket, FileDocumentDownloadRequest requestMessage)
        {
            // InstantiateFrom seeds the reply from the request, and the fields below are then set
            // explicitly.
            var replyMesage = new FileDocumentDownloadResponse().InstantiateFrom(requestMessage);
            // Ticket fields are copied only for a non-null ticket; otherwise they keep their
            // default values.
            if (downloadTicket != null)
            {
                replyMesage.TicketId = downloadTicket.TicketId;
                replyMesage.OriginalFileName = downloadTicket.OriginalFileName;
                replyMesage.LocalFileName = downloadTicket.LocalFileName;
            }
            replyMesage.Handler = GetType().FullName;
            // Reads the correlation id of the message now being handled, so this must run inside a
            // Rebus handler, where MessageContext.Current is set.
            replyMesage.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            replyMesage.SessionId = requestMessage.SessionId;
            replyMesage.UniqueId = requestMessage.UniqueId;
            replyMesage.UserId = requestMessage.UserId;
            replyMesage.UICulture = requestMessage.UICulture;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, replyMesage);
        }

    }
}
