/*
 * Answers a statistics request by counting documents in the configured dashboard collections and
 * replying on the document hub queue. Handle calls GetLetterList, which opens a VelviVia
 * connection as Administrator, builds a single-condition filter through GetFilter and gathers
 * documents one collection at a time. Handle then derives the Opened and Created counts from that
 * list and passes them to SendStatisticResponseMessage. A reply is sent even when gathering fails,
 * and in that case it carries null statistics.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Documents.VelviVia;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Documents.Dtos;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

namespace Dorneno.Kcs.Documents.VelviVia
{
    [Schema(ClassType.Handler)]
    public class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEntityStatisticHandler));
        }

        public async Task Handle(FetchEntityStatisticRequest request)
        {
            // Stays null if anything in the try block throws, so the reply still goes out but with
            // no statistics.
            var result = default(EntityStatisticDto);
            try
            {
                List<DocumentDto> entities = GetLetterList();

                result = new EntityStatisticDto();
                // Created counts only documents whose ReceivedDate falls on the server's current
                // local day. For example, three documents received today and two received
                // yesterday give 3.
                result.Created = entities.Where(x => x.ReceivedDate != null && x.ReceivedDate.Date == DateTime.Now.Date).Count();
                // Opened is the total number of documents gathered, whatever their received date.
                result.Opened = entities.Count();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            // This sits outside the try block, so the requester gets a reply whether the fetch
            // succeeded or not.
            await SendStatisticResponseMessage(request, result);
        }

        private List<DocumentDto> GetLetterList()
        {
            List<DocumentDto> letterList = new List<DocumentDto>();
            // Every statistics query logs on as Administrator, not as the requesting user.
            var klantCollectionService = new ConnectServiceConnection("Administrator", HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl,HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            klantCollectionService.InitConnection();
            try
            {
            if (klantCollectionService.VelviViaClient != null)
            {
                var helper = new Helper();
                // The filter's only condition comes from the helper's processed-state condition.
                // GetFilter may also cap the number of returned records.
                VelviViaService.Filter filter = GetFilter(helper.GetIsProcessedFilterCondition());

                // If there are no filter conditions, nothing is queried and an empty list is
                // returned.
                if ((filter.FilterConditions) != null && (filter.FilterConditions).Count > 0)
                {
                    var documentCollectionIds = ConnectCollections.SplitCollections(HandlerSettings.DashboardCollectionIdentifiers);

                    List<string> collections;

                    // Splits the configured collection ids into plain collections, returned
                    // through the out parameter, and case-document-based collections, returned as
                    // the result.
                    List<string> documentBasedCollectionIds = helper.GetCaseDocumentBasedCollection(out collections, documentCollectionIds, klantCollectionService.VelviViaClient);

                    if (collections != null && collections.Count > 0)
                    {
                        foreach (var collection in collections)
                        {
                            // Each collection is queried on its own with the same filter, and the
                            // results are appended to one combined list.
                            List<DocumentDto> documents = helper.GetDocuments(klantCollectionService.VelviViaClient, new List<string> { collection }, filter);
                            if (documents.Any())
                            {
                                letterList.AddRange(documents);
                            }
                        }
                    }

                    //Document Based
                    if (!HandlerSettings.DocumentMethod.Equals(DocumentMethod.WorkflowFlag))
                    {

                        if (documentBasedCollectionIds != null && documentBasedCollectionIds.Count > 0)
                        {
                            foreach (var collection in documentBasedCollectionIds)
                            {
                                List<DocumentDto> documents = helper.GetCaseDocuments(klantCollectionService.VelviViaClient, new List<string> { collection }, filter);

                                if (documents.Any())
                                {
                                    letterList.AddRange(documents);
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
                // The connection is closed in the finally block, so it is released even when a
                // query throws. The exception then reaches Handle's catch.
                klantCollectionService.CloseConnection();
                klantCollectionService = null;
            }
            return letterList;
        }

        private VelviViaService.Filter GetFilter(VelviViaService.FilterCondition filterCondition)
        {
            var filter = new VelviViaService.Filter();

            // A setting of -1 means no record window is set. For example, a limit of 500 asks for
            // records 0 to 500.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }

            List<VelviViaService.FilterCondition> filterConditions = new List<VelviViaService.FilterCondition>();

            filterConditions.Add(filterCondition);

            // The filter stores its conditions as a list of objects, so the typed list is cast
            // before it is assigned.
            filter.FilterConditions = filterConditions.Cast<object>().ToList();

            return filter;
        }

        private async Task SendStatisticResponseMessage(FetchEntityStatisticRequest message, EntityStatisticDto letterStatisticDto)
        {
            FetchLetterStatisticResponse response = new FetchLetterStatisticResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                LetterStatisticDto = letterStatisticDto
            };
            _logger.Debug("Sending response...");
            await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, response);
        }
    }
}
