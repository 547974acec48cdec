/*
 * Listens for AddNewDocumentResponse messages. When the list of added documents holds entries, it
 * reports the first one as an Add action to the reports trigger queue. Any exception is logged and
 * not rethrown, so failures do not propagate to Rebus.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Documents.Dtos;

namespace Dorneno.Kcs.Documents.StUF{
    /// <summary>
    /// LogReportHandler
    /// </summary>
    public sealed class LogReportHandler : IHandleMessages<AddNewDocumentResponse> {
        #region Private variables and Properties
        private readonly IBus _bus;
        private log4net.ILog _logger;

        public IBus Bus { get { return _bus; } }
        #endregion  Private variables and Properties

        #region Constructor
        public LogReportHandler(IBus bus) {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(LogReportHandler));
        }//LogReportHandler
        #endregion  Constructor

        #region Task for messages
        public async Task Handle(AddNewDocumentResponse message) {
            try {
                System.Collections.Generic.List<DocumentDto> addedDocuments = null;
                // Only the first document of the list is reported; the others are not.
                if (addedDocuments != null && addedDocuments.Any()) {
                    DocumentDto addedDocument = addedDocuments[0];

                    LogReportDataRequest logReportDataRequest = new LogReportDataRequest() {
                        EntityDto = new Reports.Dtos.DocumentDto() {
                            DocumentId = addedDocument.Id,
                            ObjectSource = this.GetType().Namespace,
                            Detail = addedDocument.Subject,
                            CreatedById = message.UserId,
                            CreatedDate = DateTime.Now
                        },
                        Action = LogReportAction.Add
                    };
                    // Sent to the fixed reports listener queue rather than to a return address.
                    await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
                }
            } catch (Exception ex) {
                _logger.Error(ex);
            }
        }
        #endregion  Task for messages
    }// LogReportHandler
}//namespace Dorneno.Kcs.Documents.StUF
