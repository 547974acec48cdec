/*
 * Answers file-download requests on the bus for documents whose ObjectSource contains ".CORSA" in
 * any letter case. Handle fetches the file bytes by FileDocumentId and wraps them in a
 * DownloadTicket for the request's session and file name. SendResponseMessage fills a
 * FileDocumentDownloadResponse from the request and the ticket and sends it to the request's
 * ReturnAddress. Requests for other sources, and downloads that return null, get no reply. Any
 * exception is logged and sent back to the same address as a DocumentBusinessExceptionMessage.
 */
using System;
using log4net;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;

namespace Dorneno.Kcs.Documents.Corsa
{
    /// <summary>
    /// Handler for FileDocumentDownloadRequest class.
    /// Type:    Public Class
    /// Action:  Handles file download Request and provide the file metadata do be downloaded..
    /// </summary>
    public class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>
    {
        /// <summary>
        /// Injected through the constructor and used for both the normal reply and the error reply.
        /// </summary>
        private readonly IBus _bus;
        ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public FileDocumentDownloadHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        public async Task Handle(FileDocumentDownloadRequest message)
        {
            try
            {
                // The checks run left to right and short-circuit, so a null message, a null
                // FileDocument or an empty ObjectSource is skipped without error. The upper-casing
                // makes "report.corsa" match as well as "REPORT.CORSA".
                if(message != null && message.FileDocument != null && !string.IsNullOrEmpty(message.FileDocument.ObjectSource) && message.FileDocument.ObjectSource.ToUpperInvariant().Contains(".CORSA"))
                {
                    byte[] docContent = FileDownloadHelper.DownloadFile(message.FileDocumentId);
                    // A null result ends handling silently, with no response and no error message
                    // sent.
                    if (docContent != null)
                    {
                        DownloadTicket downloadTicket = DownloadTicket.CreateFromByteArray(docContent, message.SessionId, message.FileDocumentName, string.Empty);
                        await SendResponseMessage(downloadTicket, message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // With a null bus the failure is only logged and the sender receives nothing.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        private async Task SendResponseMessage(DownloadTicket downloadTicket, FileDocumentDownloadRequest requestMessage)
        {
            var responseMessage = new FileDocumentDownloadResponse().InstantiateFrom<FileDocumentDownloadRequest, FileDocumentDownloadResponse>(requestMessage);

            // A null ticket still produces a response carrying the copied request fields, just
            // without ticket or file names.
            if (downloadTicket != null)
            {
                responseMessage.TicketId = downloadTicket.TicketId;
                responseMessage.OriginalFileName = downloadTicket.OriginalFileName;
                responseMessage.LocalFileName = downloadTicket.LocalFileName;
            }

            responseMessage.Handler = GetType().FullName;
            // Reads the correlation id of the message being handled, so this only works inside a
            // Rebus handler context. A missing header makes the indexer throw, and Handle's catch
            // block turns that into an error reply.
            responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            // Session, ids and culture are set from the request after the copy, so the reply
            // carries the caller's values.
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }
    }
}
