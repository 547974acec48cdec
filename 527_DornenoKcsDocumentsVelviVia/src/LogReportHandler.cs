/*
 * Turns an AddNewDocumentResponse into a report log entry. Handle calls TriggerAddDocument, which
 * opens a VelviVia service connection under the message's logon name and looks up documents for
 * the new document's identifier through Helper, using the filter from GetFilter. It then closes
 * the connection and sends a LogReportDataRequest for the first document found to the reports
 * trigger queue. Exceptions are caught and logged in Handle and are not rethrown. LogDocumentCount
 * is a separate entry point that wraps a LetterCountDto in a request to the same queue, without
 * opening a connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// Message handler for AddNewDocumentResponse
    /// </summary>
    public sealed class LogReportHandler
    {
        private readonly IBus _bus;
        private ILog _logger;
        public Helper Helper;
        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get { return _bus; }
        }

        public LogReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LogReportHandler));
            Helper = new Helper();
        }

        /// <summary>
        /// Any failure in the lookup or the send is only logged, so the message counts as handled
        /// and no error reply goes back.
        /// </summary>
        public async Task Handle(AddNewDocumentResponse message)
        {
            try
            {               
                await TriggerAddDocument(message);

            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }
        }

        private async Task TriggerAddDocument(AddNewDocumentResponse message)
        {
            // Nothing is looked up or sent when the message, its NewDocumentDto or the document Id
            // is null or empty.
            if (message != null && message.NewDocumentDto != null && string.IsNullOrEmpty(message.NewDocumentDto.Id) == false)
            {
                var dtos = new List<Documents.Dtos.DocumentDto>();

                List<string> returnValue;
                List<string> caseIdentifiers;

                var serviceConnection = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, null, null, HandlerSettings.EnableHttpsOffloading,HandlerSettings.ConnectViaUrl);
                // A new connection is built and opened on every call; it is not kept between
                // messages.
                serviceConnection.InitConnection();

                try
                {
                if (serviceConnection.VelviViaClient != null)
                {
                    // The filter is built before the Id is parsed, so GetFilter parses the same Id
                    // again on its own with the one-argument ParseIdentifier.
                    var filter = GetFilter(message.NewDocumentDto.Id);
                    // ParseIdentifier fills caseIdentifiers through its out parameter; when it
                    // returns false, dtos stays empty and no report is sent.
                    if (ServiceHelper.ParseIdentifier(message.NewDocumentDto.Id, out returnValue, out caseIdentifiers))
                    {
                        //if document count is more than one no need for further steps 
                        if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                        {
                            if (caseIdentifiers != null && caseIdentifiers.Count > 0)
                            {
                                dtos = Helper.GetDocuments(serviceConnection.VelviViaClient, caseIdentifiers, filter);
                            }

                            // When a DocumentMethod is configured and the case-document lookup
                            // returns at least one item, that list replaces the one from
                            // GetDocuments; a null or empty result keeps the earlier list.
                            if (HandlerSettings.DocumentMethod != DocumentMethod.NotSet)
                            {
                                if (caseIdentifiers != null && caseIdentifiers.Count > 0)
                                {
                                    var caseDocument = Helper.GetCaseDocuments(serviceConnection.VelviViaClient, caseIdentifiers, filter);
                                    if (caseDocument != null && caseDocument.Count > 0)
                                    {
                                        dtos = caseDocument;
                                    }
                                }
                            }
                        }
                    }
                }
                }
                finally
                {
                    // The connection is closed even when a lookup throws, and before the report is
                    // sent, so the bus send never runs while the connection is open.
                    serviceConnection.CloseConnection();
                }

                if (dtos != null && dtos.Any())
                {
                    // Only the first matching document is reported, even when several match;
                    // CreatedDate takes the local time of this process.
                    var firstDocumentDto = dtos[0];
                    var logReportDataRequest = new LogReportDataRequest
                    {
                        EntityDto = new Reports.Dtos.DocumentDto
                        {
                            DocumentId = firstDocumentDto.Id,
                            ObjectSource = this.GetType().Namespace,
                            Detail = firstDocumentDto.Subject,
                            CreatedById = message.UserId,
                            CreatedDate = DateTime.Now
                        },
                        Action = LogReportAction.Insert
                    };
                    await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
                }
            }
        }

        /// <summary>
        /// The caller chooses the action, so the same method can log insert or other count changes
        /// without any service lookup.
        /// </summary>
        internal async Task LogDocumentCount(LetterCountDto itemCountDto, LogReportAction action)
        {
            LogReportDataRequest logReportDataRequest = null;

            logReportDataRequest = new LogReportDataRequest
            {
                EntityDto = itemCountDto,
                Action = action
            };
            

            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
        }
        private Filter GetFilter(string value)
        {
            var filter = new Filter();

            // A limit of -1 leaves StartRecord and EndRecord at their defaults; any other value,
            // say 50, asks for records 0 to 50.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }
            var filterConditions = new List<FilterCondition>();

            var identifier = ServiceHelper.ParseIdentifier(value);
            _logger.Debug(string.Format("[Filter] Identifier: {0}", identifier));
            // The filter carries exactly one condition, matching the Identifier field for equality
            // with the parsed identifier.
            var filterConditionIdentifier = ServiceHelper.GetFilterCondition("Identifier", identifier, "=", "");
            filterConditions.Add(filterConditionIdentifier);

            // FilterConditions is a list of object, so the typed conditions are copied into a new
            // List<object>.
            filter.FilterConditions = filterConditions.ToList<object>();
            return filter;
        }
    }
}
