/*
 * Answers a FetchOrganizationDetailRequest with a FetchOrganizationDetailResponse sent over the
 * Rebus bus to the request's ReturnAddress. Handle wraps the message's settings in a
 * HandlerSettings and calls FetchOrganization. That method checks view rights and checks that the
 * requested object's source matches this handler's source. It then looks the organization up by id
 * through EdpHelper, applies the private-field list, merges external data and sends the result.
 * Any exception on that path is logged and, when a bus is present, sent back to the requester as
 * an OrganizationBusinessExceptionMessage.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Organizations.Entities;

namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    /// <summary>
    /// FetchDetailHandler
    /// </summary>
    [Schema(ClassType.Handler)]
    public class FetchDetailHandler
    {
        private readonly IBus _bus;
        private ILog _logger;
        private string _objectSource;
        /// <summary>
        /// Replaced on every Handle call before FetchOrganization runs, which reads it when it
        /// builds the EdpHelper.
        /// </summary>
        private HandlerSettings _handlerSettings;

        /// <summary>
        /// Gets the Bus.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="FetchDetailHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        /// <param name="objectSource">The ObjectSource.</param>
        public FetchDetailHandler(IBus bus, string objectSource)
        {
            this._bus = bus;
            this._objectSource = objectSource;
            _logger = log4net.LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        /// <summary>
        /// Handles message FetchOrganizationDetailRequest.
        /// </summary>
        /// <param name="message">Message instance to handle.</param>
        public async Task Handle(Organizations.Messages.FetchOrganizationDetailRequest message, IDictionary<string, string> settings)
        {
            // Everything FetchOrganization does runs inside this try, including the blocking send,
            // so any failure ends in the catch below.
            try
            {
                _handlerSettings = new HandlerSettings(settings);
                FetchOrganization(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The exception is not rethrown. With a bus, the requester gets an exception
                // message built from the request and the error. With a null Bus, the failure is
                // only logged.
                if (Bus != null)
                {
                    BusinessExceptionMessage fetchOrganizationDetailException =
                        Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, fetchOrganizationDetailException);
                }
            }
        }

        /// <summary>
        /// Fetches the organization as per the search criteria
        /// </summary>
        /// <param name="fetchOrgDetailRequest">Request Object having the search criteria</param>
        private void FetchOrganization(FetchOrganizationDetailRequest fetchOrgDetailRequest)
        {
            if (fetchOrgDetailRequest != null)
            {
                // Rights to view Organization are checked for the requesting user, scoped by this
                // handler's namespace. A user without them gets no reply, only a log entry.
                if (!AuthorizationManager.HasRights(EntityFqdn.Organization, fetchOrgDetailRequest.UserId, GetType().Namespace, OperationType.View))
                {
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", fetchOrgDetailRequest.UserId);
                    return;
                }
                // Only requests whose PartialDto.ObjectSource equals this handler's source,
                // ignoring case, are answered. A null PartialDto or a different source gets no
                // reply from this handler.
                if (fetchOrgDetailRequest.PartialDto != null && string.Compare(fetchOrgDetailRequest.PartialDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var organizationId = fetchOrgDetailRequest.PartialDto.Id;

                    //Query request
                    var organizationDtoList = new EdpHelper(_handlerSettings, _objectSource).GetOrganizationById(new List<string>() { organizationId }, fetchOrgDetailRequest.LogOnName, false);
                    // A null or empty result still produces a response, with a null DetailDto.
                    if (organizationDtoList != null && organizationDtoList.Count > 0)
                    {
                        // The user's private field list is applied to the whole list by
                        // ToPrivateDto, and only the first entry of the result is merged with
                        // external data and returned.
                        string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, fetchOrgDetailRequest.UserId, GetType().Namespace);
                        organizationDtoList = Organization.ToPrivateDto(organizationDtoList, privateFieldList);
                        BaseDto organization = ExternalEntityDataManager.MergeExternalData(organizationDtoList[0]);
                        if (organization != null)
                        {
                            // Marks the merged DTO as not partial; a null merge result is sent as
                            // a null DetailDto.
                            organization.Partial = false;
                        }
                        // Blocking on the send keeps it inside Handle's try, so a send failure is
                        // caught and reported like any other error.
                        SendFetchOrganizationDetailResponse(organization, fetchOrgDetailRequest).GetAwaiter().GetResult();
                    }
                    else
                    {
                        SendFetchOrganizationDetailResponse(null, fetchOrgDetailRequest).GetAwaiter().GetResult();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the response to Organization Fetch Detail Request.
        /// </summary>
        /// <param name="organizationDto">Dto of an Organization.</param>
        /// <param name="requestMessage">Organization Fetch Detail Request Message.</param>
        private async Task SendFetchOrganizationDetailResponse(BaseDto organizationDto, FetchOrganizationDetailRequest requestMessage)
        {
            // MessageId comes from the correlation id header of the Rebus message being handled.
            // This needs MessageContext.Current, which Rebus only sets while a handler runs.
            FetchOrganizationDetailResponse response = new FetchOrganizationDetailResponse
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = organizationDto,
                SessionId = requestMessage.SessionId
            };
            // The message sent is the one returned by InstantiateFrom with the request, not the
            // object built above.
            FetchOrganizationDetailResponse resMessg = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, resMessg);
        }
    }
}
