/*
 * Handles SearchRelatedDomainToNative messages by grouping the requested related objects by their
 * ObjectSource and routing each group, by the last dot-separated segment of the source, to one of
 * five search routines. Each routine checks the user's view right for its domain, opens a service
 * connection (VerbintenisConnection for Verbintenis, Stage and Intake, PresentieConnection for
 * Verzuim, DeelnemerConnection for Relatie), then sends a SearchStarted notification, one batch of
 * responses per related object, and a SearchCompleted notification. Every message goes to the
 * request's ReturnAddress. The isSearchStartedMessageSent field pairs each started notification
 * with at most one completed notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Windsor;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Domains.Dtos;
using Rebus.CastleWindsor;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Domains.Eduarte
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedDomainToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus { get { return _bus; } }
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        public async Task Handle(SearchRelatedDomainToNative message)
        {
            try
            {
                // A null or empty list means nothing is searched and nothing is sent.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    // Example: sources "A.Verbintenis" twice and "B.Verbintenis" once give two
                    // groups. Both go to SearchRelatedCommiment, and each group gets its own
                    // started and completed pair. A null ObjectSource makes ToDictionary throw,
                    // which ends the whole message in the catch below.
                    var dictionary = message.SearchRelatedObjectList.GroupBy(m => m.ObjectSource)
                                                    .ToDictionary(g => g.Key, g => g.ToList());
                    foreach (var objectSource in dictionary)
                    {
                        // "Dorneno.Kcs.Domains.Stage" yields "Stage"; a source without a dot is
                        // compared as a whole.
                        switch (objectSource.Key.Split('.').LastOrDefault())
                        {
                            case "Verbintenis": await SearchRelatedCommiment(objectSource.Value, message); break;
                            case "Stage": await SearchRelatedInternship(objectSource.Value, message); break;
                            case "Intake": await SearchRelatedIntake(objectSource.Value, message); break;
                            case "Verzuim": await SearchRelatedAbsence(objectSource.Value, message); break;
                            case "Relatie": await SearchRelatedRelative(objectSource.Value, message); break;
                            // Sources whose last segment matches none of the names above are
                            // skipped without any notification.
                            default: break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Each routine catches its own errors, so this mainly catches failures while
                // grouping, and such a failure skips all remaining groups.
                _logger.Error(ex);
            }
        }

        private async Task SearchRelatedCommiment(List<SearchRelatedObject> relatedObjects, SearchRelatedDomainToNative message)
        {
            try
            {
                // Without the view right this group sends nothing at all.
                if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Verbintenis", OperationType.View))
                {
                    var serviceConnection = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();

                    // A null client means the connection failed, and the group is dropped without
                    // notifications.
                    if (serviceConnection.ConnectClient != null)
                    {
                        await SendSearchStartedNotification(message, "Verbintenis");

                        foreach (var relatedObject in relatedObjects)
                        {
                            // One search per related object; the results are sent per object, so
                            // batching by ResultPerResponse applies to each object separately.
                            var dtoList = EduarteHelper.SearchCommitment(serviceConnection, relatedObject.ObjectId);
                            // A null search result makes ToList throw, which lands in the catch
                            // and still sends the completed notification.
                            await SendResponseMessage(dtoList.ToList<BaseDto>(), message, "Verbintenis");
                        }

                        await SendSearchCompletedNotification(message, "Verbintenis");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The completed notification goes out here only if the started one was already
                // sent, because of the isSearchStartedMessageSent check.
                await SendSearchCompletedNotification(message, "Verbintenis");
            }
        }
        private async Task SearchRelatedInternship(List<SearchRelatedObject> relatedObjects, SearchRelatedDomainToNative message)
        {
            try
            {
                if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Stage", OperationType.View))
                {
                    // Internships are searched over the same VerbintenisConnection type as
                    // commitments.
                    var serviceConnection = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();

                    if (serviceConnection.ConnectClient != null)
                    {
                        await SendSearchStartedNotification(message, "Stage");

                        foreach (var relatedObject in relatedObjects)
                        {
                            var dtoList = EduarteHelper.SearchInternship(serviceConnection, relatedObject.ObjectId);
                            await SendResponseMessage(dtoList.ToList<BaseDto>(), message, "Stage");
                        }

                        await SendSearchCompletedNotification(message, "Stage");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // If the failure came before the started notification, the flag suppresses this
                // completed notification.
                await SendSearchCompletedNotification(message, "Stage");
            }
        }
        private async Task SearchRelatedIntake(List<SearchRelatedObject> relatedObjects, SearchRelatedDomainToNative message)
        {
            try
            {
                if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Intake", OperationType.View))
                {
                    // Intakes also use a VerbintenisConnection.
                    var serviceConnection = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();

                    if (serviceConnection.ConnectClient != null)
                    {
                        await SendSearchStartedNotification(message, "Intake");

                        foreach (var relatedObject in relatedObjects)
                        {
                            var dtoList = EduarteHelper.SearchIntake(serviceConnection, relatedObject.ObjectId);
                            await SendResponseMessage(dtoList.ToList<BaseDto>(), message, "Intake");
                        }

                        await SendSearchCompletedNotification(message, "Intake");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendSearchCompletedNotification(message, "Intake");
            }
        }
        private async Task SearchRelatedAbsence(List<SearchRelatedObject> relatedObjects, SearchRelatedDomainToNative message)
        {
            try
            {
                if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Verzuim", OperationType.View))
                {
                    // Absence is the only domain searched through a PresentieConnection.
                    var serviceConnection = new PresentieConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();

                    if (serviceConnection.ConnectClient != null)
                    {
                        await SendSearchStartedNotification(message, "Verzuim");

                        foreach (var relatedObject in relatedObjects)
                        {
                            var dtoList = EduarteHelper.SearchAbsence(serviceConnection, relatedObject.ObjectId);
                            await SendResponseMessage(dtoList.ToList<BaseDto>(), message, "Verzuim");
                        }

                        await SendSearchCompletedNotification(message, "Verzuim");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendSearchCompletedNotification(message, "Verzuim");
            }
        }
        private async Task SearchRelatedRelative(List<SearchRelatedObject> relatedObjects, SearchRelatedDomainToNative message)
        {
            try
            {
                if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Relatie", OperationType.View))
                {
                    // Relatives are searched through a DeelnemerConnection.
                    var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();

                    if (serviceConnection.ConnectClient != null)
                    {
                        await SendSearchStartedNotification(message, "Relatie");

                        foreach (var relatedObject in relatedObjects)
                        {
                            var dtoList = EduarteHelper.SearchRelative(serviceConnection, relatedObject.ObjectId);
                            await SendResponseMessage(dtoList.ToList<BaseDto>(), message, "Relatie");
                        }

                        await SendSearchCompletedNotification(message, "Relatie");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendSearchCompletedNotification(message, "Relatie");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> domainDtoList, SearchRelatedDomainToNative requestMessage, string subContentType)
        {
            // An object with no matches contributes no response message, although its group still
            // gets started and completed notifications.
            if (domainDtoList != null && domainDtoList.Any())
            {
                //Partial all domains that are send back...
                domainDtoList.ForEach(domain => domain.Partial = true);

                // Each chunk of at most ResultPerResponse items becomes its own
                // SearchRelatedResponse.
                var splitResults = domainDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (var result in splitResults)
                {
                    // The response is first instantiated from the request, and the fields set
                    // below then overwrite whatever that copy produced.
                    var responsemessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDomainToNative, SearchRelatedResponse>(requestMessage);
                    responsemessage.Handler = GetType().FullName;
                    // The correlation id of the message being handled ties every batch to the
                    // request.
                    responsemessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                    responsemessage.SessionId = requestMessage.SessionId;
                    responsemessage.UniqueId = requestMessage.UniqueId;
                    responsemessage.DtoList = result;
                    responsemessage.UserId = requestMessage.UserId;
                    responsemessage.UICulture = requestMessage.UICulture;
                    responsemessage.ResponseEntityType = EntityFqdn.Domain;
                    responsemessage.ResponseSubEntityType = subContentType;

                    // Responses go to the address the requester supplied, not as a bus reply.
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responsemessage);
                }
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedDomainToNative requestMessage, string subContentType)
        {
            var searchStartedMessage = new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.Domain, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId, SubContentType = subContentType };

            var responseMessage = searchStartedMessage.InstantiateFrom<SearchRelatedDomainToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if the send throws, the catch in the calling
            // routine still sends a completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// The flag lives on the handler instance and is shared by all groups handled in one Handle
        /// call.
        /// </summary>
        private bool isSearchStartedMessageSent;
        private async Task SendSearchCompletedNotification(SearchRelatedDomainToNative requestMessage, string subContentType)
        {
            // A completed notification without a preceding started one is suppressed.
            if(isSearchStartedMessageSent)
            {
                var searchCompletedMessage = new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.Domain, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId, SubContentType = subContentType };

                var responseMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedDomainToNative, SearchCompleted>(requestMessage);
                // Resetting the flag means the next group must send its own started notification
                // before it can complete.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }
    }
}
