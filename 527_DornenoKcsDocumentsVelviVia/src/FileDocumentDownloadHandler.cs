/*
 * Answers file-document download requests from the bus. Handle passes the request to
 * SearchFileDocument, which acts only on documents whose ObjectSource marks them for this handler:
 * it opens a ConnectServiceConnection from the request's LogOnName and HandlerSettings values,
 * gets a DownloadTicket through ServiceHelper.GetFileDocument, and has SendResponseMessage reply
 * to the request's ReturnAddress. An exception on that path is logged, reported as a business
 * exception message when Bus is set, and followed by a response with no ticket data.
 */
using System;
using System.Threading.Tasks;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;

using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Documents.VelviVia
{
    public class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public IEntityServiceChannel VelviViaClient;

        public FileDocumentDownloadHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        /// <summary>
        /// Handles messages of type <see cref="FileDocumentDownloadRequest"/>.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(FileDocumentDownloadRequest message)
        {
            try
            {
                // Runs synchronously and blocks on the send, so failures from connecting, fetching
                // the ticket or sending all reach the catch below.
                SearchFileDocument(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    BusinessExceptionMessage reply = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    // The exception reply goes out first; the ticketless response below is sent in
                    // both branches.
                    await AldevikBus.Send(Bus, message.ReturnAddress, reply);
                }
                await SendResponseMessage(null, message);
            }
        }

        /// <summary>
        /// Retrieves a DownloadTicket for the file document and sends it back to the requesting handler.
        /// </summary>
        /// <param name="requestMessage"></param>
        private void SearchFileDocument(FileDocumentDownloadRequest requestMessage)
        {
            // Only documents whose ObjectSource contains ".VELVIVIA", compared without regard to
            // case, belong to this handler. Any other request gets no reply at all from this path.
            if (requestMessage != null
                && requestMessage.FileDocument != null
                && !String.IsNullOrEmpty(requestMessage.FileDocument.ObjectSource)
                && requestMessage.FileDocument.ObjectSource.ToUpperInvariant().Contains(".VELVIVIA"))
            {
                ConnectServiceConnection connection = new ConnectServiceConnection(requestMessage.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                // InitConnection runs before the try, so if it throws, CloseConnection is not
                // reached and the exception goes straight to the catch in Handle.
                connection.InitConnection();
                try
                {
                    DownloadTicket downloadTicket = ServiceHelper.GetFileDocument(requestMessage.FileDocumentId, requestMessage.FileDocumentName, requestMessage.SessionId, string.Empty, connection);
                    // GetAwaiter().GetResult() blocks this void method until the send ends and
                    // rethrows a failure as itself rather than wrapped in an AggregateException.
                    SendResponseMessage(downloadTicket, requestMessage).GetAwaiter().GetResult();
                }
                finally
                {
                    connection.CloseConnection();
                    connection = null;
                }

            }
        }

        /// <summary>
        /// Sends the response message containing DownloadTicket information.
        /// </summary>
        /// <param name="downloadTicket">The downloadticket.</param>
        /// <param name="requestMessage">the original requestmessage.</param>
        /// <returns></returns>
        private async Task SendResponseMessage(DownloadTicket downloadTicket, FileDocumentDownloadRequest requestMessage)
        {
            var responseMessage = new FileDocumentDownloadResponse().InstantiateFrom(requestMessage);

            // With a null ticket, as sent from the catch in Handle, the three ticket fields keep
            // whatever InstantiateFrom gave them.
            if (downloadTicket != null)
            {
                responseMessage.TicketId = downloadTicket.TicketId;
                responseMessage.OriginalFileName = downloadTicket.OriginalFileName;
                responseMessage.LocalFileName = downloadTicket.LocalFileName;
            }

            responseMessage.Handler = this.GetType().FullName;
            // Reads the Rebus correlation id header of the message being handled; this needs a
            // current message context, which exists only while Rebus is dispatching a message, and
            // the header must be present or the indexer throws.
            responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

    }
}
