/*
 * Marks one VelviVia document as processed when a request names it. Handle opens a connection
 * under the requester's log-on name and splits the document id into collections. It then queries
 * each collection with a filter built by GetFilter on the Identifier field, reading workflow
 * documents or case documents depending on HandlerSettings.DocumentMethod. The first match is
 * flagged and updated, and the search stops there. Any exception is logged and forwarded as a
 * DocumentBusinessExceptionMessage on the document hub queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Documents.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

namespace Dorneno.Kcs.Documents.VelviVia
{
    public sealed class ProcessDocumentHandler : IHandleMessages<ProcessDocumentRequest>
    {
        private readonly IBus _bus;

        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public ProcessDocumentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ProcessDocumentHandler));
        }

        public async Task Handle(ProcessDocumentRequest requestMessage)
        {
            try
            {
                // When the request carries no DocumentDto, the handler does nothing and sends no
                // reply.
                if (requestMessage.DocumentDto != null)
                {
                    // The connection uses the requester's LogOnName, so the update runs under that
                    // user's account.
                    var collectionService = new ConnectServiceConnection(requestMessage.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                    collectionService.InitConnection();
                    try
                    {

                    if (collectionService.VelviViaClient != null)
                    {
                        List<string> entityID = null;

                        List<string> collections = null;
                        // If the id cannot be parsed, nothing is updated and no error is sent.
                        if (ServiceHelper.ParseIdentifier(requestMessage.DocumentDto.Id, out entityID, out collections))
                        {
                            // The filter is built from the full id. GetFilter parses it again into
                            // the single identifier that the filter matches.
                            var filter = GetFilter(requestMessage.DocumentDto.Id);
                            if (collections != null && collections.Count > 0)
                            {
                                foreach (string col in collections)
                                {
                                    // The WorkflowFlag method updates regular documents. Any other
                                    // method updates case documents instead.
                                    if (HandlerSettings.DocumentMethod.Equals(DocumentMethod.WorkflowFlag))
                                    {
                                        var documents = collectionService.VelviViaClient.GetDocumentsFromCollection(col, filter);

                                        if (documents != null && documents.Any())
                                        {
                                            // Only the first document returned is flagged, even if
                                            // the filter matched several.
                                            documents[0].IsProcessed = true;
                                            collectionService.VelviViaClient.Update(documents[0]);
                                            // The break ends the collection loop, so at most one
                                            // document is updated per request.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        var cases = collectionService.VelviViaClient.GetCaseDocumentsFromCollection(col, filter);
                                        if (cases != null && cases.Any())
                                        {
                                            cases[0].IsProcessed = true;
                                            collectionService.VelviViaClient.Update(cases[0]);
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        _logger.Error("Failed to initialize VelviVia Connection!!!");
                    }

                    }
                    finally
                    {
                        // The connection is closed in the finally block, so it is released even if
                        // a lookup or update throws.
                        collectionService.CloseConnection();
                        collectionService = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The error reply is sent only when a bus is available. Otherwise the failure is
                // only logged.
                if (Bus != null)
                {
                    // Builds an error message from the original request and the exception, so the
                    // document hub can link the failure to the request.
                    var b = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, b);
                }
            }
        }

        private VelviViaService.Filter GetFilter(string value)
        {
            var filter = new VelviViaService.Filter();
            var filterConditions = new List<VelviViaService.FilterCondition>();

            
            string identifier = ServiceHelper.ParseIdentifier(value);

            _logger.Debug(string.Format("[Filter] Identifier: {0}", identifier));

            // This matches documents whose Identifier field equals the parsed identifier.
            var filterCondition = ServiceHelper.GetFilterCondition("Identifier", identifier, "=", "");
            filterConditions.Add(filterCondition);

            filter.FilterConditions = filterConditions.Cast<Object>().ToList();
            return filter;
        }
    }
}
