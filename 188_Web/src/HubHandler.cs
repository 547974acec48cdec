/*
 * Forwards bus replies and notifications about person searches and person records to a client
 * object obtained from HubHelper. Rebus calls the matching Handle overload for each message type
 * this class declares through IHandleMessages. Each overload awaits exactly one call on that
 * client and then returns. The class has no fields, so the handlers share no state here.
 */
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Web;

/// <summary>
/// Each IHandleMessages entry makes Rebus route that message type to this class, fifteen types in
/// all. Adding a type needs both the interface entry and a matching Handle overload: without the
/// overload the class will not compile, and without the interface entry the overload is never
/// routed to.
/// </summary>
public class HubHandler : IHandleMessages<SearchPersonResponse>,
    IHandleMessages<SearchStatusUpdated>,
    IHandleMessages<TokenFailedResponse>,
    IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<SearchRelatedRepresentativeResponse>,
    IHandleMessages<PersonBusinessExceptionMessage>,
    IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<CreateOrUpdatePersonResponse>,
    IHandleMessages<AlternateSearchResponse>,
    IHandleMessages<FetchPersonDetailResponse>,
    IHandleMessages<SearchPrivateFieldValidationResponse>,
    IHandleMessages<DeletePersonResponse>,
    IHandleMessages<MergePersonResponse>,
    IHandleMessages<PrefetcPersonResponse> {

    public async Task Handle(SearchPersonResponse message) {

        await HubHelper.GetClient<KcsHub>().searchResultFound(message.PersonDtoList, message.MessageId);
    }

    public async Task Handle(SearchPrivateFieldValidationResponse message) {

        await HubHelper.GetClient<KcsHub>().searchPrivateFieldValidationResponse(message.SearchPrivateFieldValidationDto);
    }

    public async Task Handle(FetchPersonDetailResponse message) {

        await HubHelper.GetClient<KcsHub>().personDetailResponse(message.DetailDto);
    }

    public async Task Handle(SearchStatusUpdated message) {
        await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
    }

    public async Task Handle(TokenFailedResponse message) {
        // The token failure passes no data on; only the notification itself is sent.
        await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
    }

    public async Task Handle(SearchRelatedResponse message) {

        // This handler and the representative one below pass the message into GetClient, so the
        // client chosen can depend on the message; all other handlers use the parameterless
        // overload.
        await HubHelper.GetClient<KcsHub>(message).relatedPersonResultFound(message.DtoList, message.MessageId);
    }

    public async Task Handle(SearchRelatedRepresentativeResponse message) {
        await HubHelper.GetClient<KcsHub>(message).relatedRepresentativeResultFound(message.DtoList, message.MessageId);
    }

    public async Task Handle(PersonBusinessExceptionMessage message) {
        // This is the only handler that checks for null: if the message or its ExceptionDetails is
        // null, nothing is sent and the handler still completes normally.
        if (message != null && message.ExceptionDetails != null) {
            await HubHelper.GetClient<KcsHub>().personBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(SearchStarted message) {
        // This handler and the search-completed, create-or-update, alternate-search, delete and
        // merge handlers send the whole message rather than a single property of it.
        await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
    }

    public async Task Handle(SearchCompleted message) {
        await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);

    }

    public async Task Handle(CreateOrUpdatePersonResponse message) {
        await HubHelper.GetClient<KcsHub>().createPersonResponseReceived(message);

    }

    public async Task Handle(AlternateSearchResponse message) {
        await HubHelper.GetClient<KcsHub>().alternateSearchResponseReceived(message, message.MessageId);

    }

    public async Task Handle(DeletePersonResponse message) {
        await HubHelper.GetClient<KcsHub>().deletePersonResponse(message);
    }

    public async Task Handle(MergePersonResponse message) {
        await HubHelper.GetClient<KcsHub>().mergePersonResponse(message);
    }

    public async Task Handle(PrefetcPersonResponse message) {
        await HubHelper.GetClient<KcsHub>().prefetchPersonResponse(message.PrefetchDto);
    }

}
