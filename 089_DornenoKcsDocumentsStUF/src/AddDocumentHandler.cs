/*
 * Handles an add-new-document request from the bus. When the settings allow the add operation and
 * a handler setting exists, it builds a document DTO and replies with an AddNewDocumentResponse;
 * otherwise it does nothing. The reply goes to the document hub queue, or to the queue of the
 * handler named in the request's FromHandler. After sending, a response that carries a DTO gets
 * the DTO's Id as EntityId and is passed to a LogReportHandler. Any exception is logged and turned
 * into a DocumentBusinessExceptionMessage that is sent to the document hub queue.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Pipeline;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Documents.StUF
{
    public sealed class AddDocumentHandler : IHandleMessages<AddNewDocumentRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }
        public AddDocumentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AddDocumentHandler));
        }

        public async Task Handle(AddNewDocumentRequest message)
        {
            try
            {
                // The null check on NewHandlerSetting matters because SendResponseMessage reads
                // its ObjectSource whenever the DTO is not null.
                if (SettingManager.CanPerformAddOperation && null != SettingManager.NewHandlerSetting)
                {
                    var newDocumentDto = AddDocument(message);
                    // Awaited, so a send failure inside it reaches the catch below.
                    await SendResponseMessage(newDocumentDto, message);
                }
            }
            catch (Exception ex)
            {
               
                _logger.Error(ex);
                // The error report needs a bus. When none was injected, the exception is only
                // logged.
                if (Bus != null)
                {
                    var businessExceptionMessage =
                    ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message,
                                                                                                    ex);
                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, businessExceptionMessage);
                }
            }
        }

        private DocumentDto AddDocument(AddNewDocumentRequest requestMessage)
        {
            
            return null;
        }

        /// <summary>
        /// Handle never passes barCode, so the default is what ends up in BarcodeData.
        /// </summary>
        private async Task SendResponseMessage(DocumentDto newDocumentDto, Message requestMessage, string barCode = "")
        {
            if (null != newDocumentDto)
            {
                newDocumentDto.ObjectSource = SettingManager.NewHandlerSetting.ObjectSource;
            }

            // If the request has no MessageId, the current message context's correlation-id header
            // is used instead. That needs MessageContext.Current, which Rebus sets only while a
            // handler pipeline is running.
            var response = new AddNewDocumentResponse
            {
                Handler = GetType().FullName,
                MessageId = string.IsNullOrEmpty(requestMessage.MessageId) ?
                MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId] : requestMessage.MessageId,
                NewDocumentDto = newDocumentDto,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                LogOnName = requestMessage.LogOnName,
                UniqueId = requestMessage.UniqueId,
                BarcodeData = barCode
            };

            // Replies go back to the requesting component's queue when FromHandler names one, and
            // otherwise to the document hub.
            if (String.IsNullOrEmpty(requestMessage.FromHandler))
                await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, response);
            else
            {
                await AldevikBus.Send(Bus, ComponentQueueName.GetName(requestMessage.FromHandler), response);                
            }
            // Only responses that carry a DTO reach the log report handler, with EntityId copied
            // from the DTO's Id after the send.
            if (null != response.NewDocumentDto)
            {
                response.EntityId = response.NewDocumentDto.Id;
                LogReportHandler logReportHandler = new LogReportHandler(Bus);
                await logReportHandler.Handle(response);
            }
            
        }      
    }
}
