/*
 * Runs document search and document-add requests as a Rebus saga. An initiating request fills new
 * saga data with an Id and the sender's return address. It then publishes the request again,
 * carrying that Id in UniqueId where the handler sets it. SearchStarted, SearchCompleted and the
 * response messages are correlated back to the saga by UniqueId. A full-text request is first
 * turned into a structured SearchDocumentRequest and handled in the same saga instance. Responses
 * are forwarded to the stored return address. Started and completed events update
 * Data.SearchStatus through SearchEventTracker, which is given FinishSearch as its completion
 * callback.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;
using log4net;

#endregion Using Directives

namespace Dorneno.Kcs.Documents.Coordinator
{
    /// <summary>
    /// Saga for dealing with search requests in the Documents crew.
    /// </summary>
    public class SearchSaga : Saga<SearchSagaData>,
        IAmInitiatedBy<SearchDocumentRequest>,
        IAmInitiatedBy<FullTextSearchDocumentRequest>,
        IAmInitiatedBy<AddNewDocumentRequest>,
        IAmInitiatedBy<AddDocumentAsEmailRequest>,
        IHandleMessages<FullTextSearchDocumentRequest>,
        IHandleMessages<SearchDocumentRequest>,
        IHandleMessages<AddNewDocumentRequest>,
        IHandleMessages<AddDocumentAsEmailRequest>,
        IHandleMessages<AddDocumentAsEmailResponse>,
        IHandleMessages<SearchDocumentResponse>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>
    {
        /// <summary>
        /// Injected bus, used both to publish requests and to send responses and status updates.
        /// </summary>
        private readonly IBus _bus;
        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchSaga"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SearchSaga(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A Task representing the asynchronous operation.</returns>
        public async Task Handle(FullTextSearchDocumentRequest message)
        {
            // The full-text query becomes SearchDto, which is null when the query is null or
            // empty. The other fields are copied unchanged.
            var searchDocumentRequest = new SearchDocumentRequest
            {
                SearchDto = ParseDocumentFullTextQuery(message.Query),
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
                IsAllSourceRequest = message.IsAllSourceRequest,
                Handler = message.Handler,
                AlternateSearchType = message.AlternateSearchType,
                UserId = message.UserId
            };
            // Calls the search handler directly on this instance, so IsNew and Data still refer to
            // the saga this full-text request started.
            await Handle(searchDocumentRequest);
        }

        /// <summary>
        /// Handles Document SearchDocumentRequest mesages
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A Task representing the asynchronous operation.</returns>
        public async Task Handle(SearchDocumentRequest message)
        {
            // IsNew is false when correlation found existing saga data. Returning here keeps the
            // same search from being published twice.
            if (!IsNew)
            {
                // This message is already being handled (and the search is active). Don't do anything...
                return;
            }

            // The saga Id doubles as the request's UniqueId. Later events and responses carry it
            // back, and the correlation rules below map it to this saga.
            Data.Id = Guid.NewGuid();
            message.UniqueId = Data.Id.ToString();
            // Stored in the saga data because the later responses arrive in other message
            // contexts, whose return address is not the requester's.
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        public async Task Handle(AddNewDocumentRequest message)
        {
            if (!IsNew)
            {
                // This message is already being handled (and the search is active). Don't do anything...
                return;
            }

            // The Id comes from the Rebus correlation id header. The Guid constructor throws
            // FormatException if that header is not a GUID string.
            Data.Id = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]);
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        public async Task Handle(AddDocumentAsEmailRequest message)
        {
            if (!IsNew)
            {
                // This message is already being handled (and the search is active). Don't do anything...
                return;
            }

            Data.Id = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]);
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            // Putting the Id into UniqueId lets the AddDocumentAsEmailResponse find this saga
            // through the correlation rule for that type.
            message.UniqueId = Data.Id.ToString();
            await Bus.Publish(message);
        }

        public async Task Handle(SearchStarted message)
        {
            await Task.Run(() =>
            {
                // The saga's status dictionary and the return address of the endpoint that sent
                // this event go to the tracker. The tracker then decides whether to call
                // FinishSearch.
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
            });
        }

        public async Task Handle(SearchCompleted message)
        {
            await Task.Run(() =>
            {
                // Handled the same way as SearchStarted: the status is updated, then completion is
                // checked.
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch); 
            });
        }

        /// <summary>
        /// Waiting for the status update before MarkAsComplete means the update is sent before the
        /// saga data is deleted at the end of the handler.
        /// </summary>
        private void FinishSearch(bool completed)
        {
            // The status update is sent and waited for before MarkAsComplete runs.
            UpdateSearchStatus().GetAwaiter().GetResult();
            if (completed)
            {
                MarkAsComplete();
            }
        }

        private async Task UpdateSearchStatus()
        {
            // Only keys whose value is still null are reported as active. For example, {"A": null,
            // "B": "done"} gives ActiveHandlers ["A"].
            await AldevikBus.Send(Bus, Data.ReturnAddress, new SearchStatusUpdated { SearchStatus = new SearchStatusDto { ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList() } });
        }

        /// <summary>
        /// Each rule maps a message's UniqueId to SearchSagaData.Id. A message type without a rule
        /// here cannot find or start this saga.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<AddDocumentAsEmailResponse>(m => m.UniqueId, d => d.Id);

            config.Correlate<SearchDocumentRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchDocumentRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<AddNewDocumentRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<AddDocumentAsEmailRequest>(m => m.UniqueId, d => d.Id);
        }
        
        /// <summary>
        /// Forwards all search results to the original sender.
        /// </summary>
        public async Task Handle(SearchDocumentResponse message)
        {
            // Results are forwarded unchanged and the saga stays open, so any number of responses
            // can arrive before completion.
            await AldevikBus.Send(Bus, Data.ReturnAddress, message);
        }

        /// <summary>
        /// Parses the document full text query.
        /// </summary>
        /// <param name="fullTextQuery"></param>
        /// <returns></returns>
        private static SearchDto ParseDocumentFullTextQuery(string fullTextQuery)
        {
            // A null or empty query gives a null SearchDto, not an empty one.
            if (string.IsNullOrEmpty(fullTextQuery)) return null;

            var searchDto = new SearchDto();

            DateTime fullTextDate;
            // Checks run in order: a date match gives a ReceivedDate Equal criterion, otherwise a
            // number match gives an Identification criterion. Anything else, for example
            // "invoice", gives a Description criterion with EqualsIgnoreCase.
            if (StringFunctions.IsDate(fullTextQuery, out fullTextDate))
            {
                // The list is created only if SearchDto did not already provide one. The same
                // guard is used in both string branches.
                if (searchDto.DateCriteriaList == null) searchDto.DateCriteriaList = new List<DateCriteriaDto>();
                var dateCriteriaDto = new DateCriteriaDto
                {
                    CompareType = DateCompareType.Equal,
                    Name = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.RECEIVEDDATE",
                    Value = fullTextDate
                };
                searchDto.DateCriteriaList.Add(dateCriteriaDto);
            }
            else
                if (StringFunctions.IsNumber(fullTextQuery))
                {
                    if (searchDto.StringCriteriaList == null) searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                    var stringCriteriaDto = new StringCriteriaDto
                    {
                        Value = fullTextQuery,
                        Name = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION",
                        CompareType = StringCompareType.EqualsIgnoreCase
                    };
                    searchDto.StringCriteriaList.Add(stringCriteriaDto);
                }
                else
                {
                    if (searchDto.StringCriteriaList == null) searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                    var stringCriteriaDto = new StringCriteriaDto
                    {
                        Value = fullTextQuery,
                        Name = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.DESCRIPTION",
                        CompareType = StringCompareType.EqualsIgnoreCase
                    };
                    searchDto.StringCriteriaList.Add(stringCriteriaDto);
                }

            return searchDto;
        }

        /// <summary>
        /// Forwards the email-add result to the original requester. The saga is not marked complete
        /// here.
        /// </summary>
        public async Task Handle(AddDocumentAsEmailResponse message)
        {
            await AldevikBus.Send(Bus, Data.ReturnAddress, message);
        }
    }
}
