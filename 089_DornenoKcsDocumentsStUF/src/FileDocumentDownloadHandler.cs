/*
 * Answers a download request for a file document held in a StUF source. It fetches the content
 * through a StUFZKN client, turns it into a download ticket and sends a response to the request's
 * return address. Handle wraps the synchronous SearchFileDocument, which does the lookup and sends
 * the response itself. Any exception there is logged, reported back as a document business
 * exception message and followed by a response without ticket data. Requests whose source does not
 * contain ".STUF" get no reply at all.
 */
using System;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.StUF;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Documents.StUF {
    public class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest> {

        /// <summary>
        /// Bus used for every reply; set once by the constructor.
        /// </summary>
        private readonly IBus _bus;
        private log4net.ILog _logger;

        public IBus Bus { get { return _bus; } }

        public FileDocumentDownloadHandler(IBus bus) {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        public async Task Handle(FileDocumentDownloadRequest message) {
            try {
                // The response send is waited for, so its failures reach this catch as well.
                SearchFileDocument(message);
            }
            catch (Exception ex) {
                _logger.Error(ex);

                // The exception message needs an injected bus, but the response below is sent
                // regardless.
                if (Bus != null) {
                    BusinessExceptionMessage bem = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, bem);
                }

                // After a failure the requester still receives a response built from the request,
                // with TicketId, OriginalFileName and LocalFileName not filled from any ticket.
                await SendResponseMessage(null, message);
            }
        }

        private void SearchFileDocument(FileDocumentDownloadRequest requestMessage) {
            // The check is case-insensitive because the source is upper-cased before looking for
            // ".STUF"; a null request, null file document or empty source also falls through with
            // nothing sent.
            if (requestMessage != null
                && requestMessage.FileDocument != null && !string.IsNullOrEmpty(requestMessage.FileDocument.ObjectSource)
                && requestMessage.FileDocument.ObjectSource.ToUpperInvariant().Contains(".STUF")) {

                _logger.DebugFormat("Fetching handler setting by source: {0}", requestMessage.FileDocument.ObjectSource);
                // A null setting becomes the exception below, which Handle turns into a business
                // exception message plus an empty response.
                HandlerSetting handlerSetting=SettingManager.GetHandlerSettings(requestMessage.FileDocument.ObjectSource);

                if (handlerSetting != null) {
                    _logger.DebugFormat("Fetching document by id: {0}", requestMessage.FileDocument.Id);
                    using (StUFZKNClient stUFClient = new StUFZKNClient(handlerSetting, true)) {
                        Dorneno.Kcs.Core.Dtos.FileDocumentDto resultDocument = stUFClient.SearchFileDocumentById(requestMessage.FileDocument.Id);
                        // The ticket is built from the fetched content and file name and tied to
                        // the request's session id; the client is disposed only after the response
                        // has been sent.
                        DownloadTicket downloadTicket = DownloadTicket.CreateFromByteArray(resultDocument.Content, requestMessage.SessionId, resultDocument.FileName, "");
                        SendResponseMessage(downloadTicket, requestMessage).GetAwaiter().GetResult();
                    }
                } else {
                    _logger.ErrorFormat("Failed to fetch handler setting by source: {0}", requestMessage.FileDocument.ObjectSource);
                    throw new InvalidOperationException("Failed to fetch handler setting by source: " + requestMessage.FileDocument.ObjectSource);
                }
            }
        }

        /// <summary>
        /// Used to send response on response queue.
        /// </summary>
        /// <param name="downloadTicket"></param>
        /// <param name="requestMessage"></param>
        private async Task SendResponseMessage(DownloadTicket downloadTicket, FileDocumentDownloadRequest requestMessage) {
            // Starts from the request's values mapped by InstantiateFrom, then sets routing and
            // identity fields explicitly; ticket fields are filled only when a ticket is given.
            FileDocumentDownloadResponse response = new FileDocumentDownloadResponse().InstantiateFrom<FileDocumentDownloadRequest, FileDocumentDownloadResponse>(requestMessage);

            if (downloadTicket != null) {
                response.TicketId = downloadTicket.TicketId;
                response.OriginalFileName = downloadTicket.OriginalFileName;
                response.LocalFileName = downloadTicket.LocalFileName;
            }

            response.Handler = this.GetType().FullName;
            // Rebus exposes MessageContext.Current only while a message is being handled, so this
            // method must run inside message handling.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }
    }

}
