/*
 * Handles a Rebus request for one organization's details. Handle wraps FetchOrganization, so any
 * failure is logged and sent to the request's ReturnAddress as an
 * OrganizationBusinessExceptionMessage. FetchOrganization checks view rights and that the partial
 * DTO's ObjectSource is this handler's namespace, then opens a Connect service connection from
 * HandlerSettings values. It queries the collections parsed from the DTO Id with an Identifier
 * filter from GetFilter and replies with the first match through
 * SendFetchOrganizationDetailResponse. Unauthorized, foreign-source and no-match requests end with
 * no reply.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    /// <summary>
    /// Fetches the Organization detail from the Connect service, using Id.    
    /// </summary>
    [Schema(ClassType.ProcessRouting)]
    public class FetchDetailHandler : IHandleMessages<FetchOrganizationDetailRequest>
    {
        #region data members
        private readonly IBus _bus;
        private ILog _logger;
        #endregion

        #region properties
        /// <summary>
        /// Exposes the injected bus; Handle checks it for null before sending the exception
        /// message.
        /// </summary>
        public IBus Bus => _bus;
        #endregion

        #region constructor
        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }
        #endregion

        #region public methods
        /// <summary>
        /// Rebus Handler
        /// </summary>
        /// <param name="message"></param>
        /// <returns>Task</returns>
        public async Task Handle(FetchOrganizationDetailRequest message)
        {            
            try
            {
                // The reply is sent before this call returns, so errors raised while sending it
                // are caught here.
                FetchOrganization(message);
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The exception reply is built from the failing request and the caught
                    // exception. It is then sent to the same ReturnAddress that a normal response
                    // would use.
                    OrganizationBusinessExceptionMessage busExceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, busExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Fetch Organizatin detail from the data source.
        /// </summary>
        /// <param name="fetchOrgDetailRequest" > fetchOrgDetailRequest</param>
        private void FetchOrganization(FetchOrganizationDetailRequest fetchOrgDetailRequest)
        {
            // A null request ends the call with no reply and no log entry.
            if (fetchOrgDetailRequest != null)
            {
                // Checks the right to view Organization entities for the requesting user in this
                // handler's namespace. A denial is logged and returns, so the sender gets neither
                // a response nor an exception message.
                if (!AuthorizationManager.HasRights(EntityFqdn.Organization, fetchOrgDetailRequest.UserId,
                                                       this.GetType().Namespace, OperationType.View))
                {
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", fetchOrgDetailRequest.UserId);
                    return;
                }
                var baseDto = fetchOrgDetailRequest.PartialDto;
                if (baseDto != null)
                {
                    // Uses an OrdinalIgnoreCase comparison, so an ObjectSource of
                    // "dorneno.kcs.organizations.velvivia" is accepted. A null or any other source
                    // returns without a reply.
                    if (baseDto.ObjectSource == null || string.Compare(baseDto.ObjectSource, this.GetType().Namespace, System.StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        return;
                    }
                    // The HandlerSettings getters run here, before the try below. If ConnectUrl
                    // throws CE15061 for an empty URL, there is no connection to close, and
                    // Handle's catch sends the exception message.
                    ConnectServiceConnection connectServiceConnection = new ConnectServiceConnection(fetchOrgDetailRequest.LogOnName, HandlerSettings.ConnectPassword,
                        HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, null, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                    try
                    {
                    connectServiceConnection.InitConnection();
                    // A null client after InitConnection is only logged. The finally block still
                    // closes the connection, and no reply is sent.
                    if (connectServiceConnection.VelviViaClient != null)
                    {
                        List<string> collectionList;
                        List<string> paraIdentifier;

                        Filter organizationFilter = GetFilter(baseDto.Id);
                        // Proceeds only when the Id parses into a non-empty collection list and
                        // the filter holds a condition. GetFilter always adds one condition, so
                        // the filter test passes whenever GetFilter returns.
                        if (ServiceHelper.ParseIdentifier(baseDto.Id, out paraIdentifier, out collectionList)
                            && organizationFilter.FilterConditions != null && organizationFilter.FilterConditions.Count > 0
                            && collectionList != null && collectionList.Count > 0)
                        {
                            var organizationDatas = VelviViaHelper.GetOrganizations(connectServiceConnection.VelviViaClient,
                                collectionList, organizationFilter);

                            if (organizationDatas != null && organizationDatas.Any())
                            {
                                // Private fields are looked up per user and namespace and marked
                                // on the returned organizations before the reply is built.
                                var privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, fetchOrgDetailRequest.UserId,
                                                                                    this.GetType().Namespace);
                                //Mark the private fields of the organizations.
                                organizationDatas = Organization.ToPrivateDto(organizationDatas, privateFields);
                                // Blocks until the send completes, so its exceptions surface
                                // inside FetchOrganization. Only the first organization is sent
                                // back, and further matches are dropped.
                                SendFetchOrganizationDetailResponse(organizationDatas[0], fetchOrgDetailRequest).GetAwaiter().GetResult();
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
                        // Reached on every path past the connection's construction, including
                        // when an exception is thrown.
                        connectServiceConnection.CloseConnection();
                        connectServiceConnection = null;
                    }
                }
            }
        }

        /// <summary>
        /// Get filter
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private Filter GetFilter(string value)
        {
            Filter filter = new Filter();
            // A limit of -1 leaves StartRecord and EndRecord unset. Any other limit requests
            // records 0 to that limit, for example 0 to 50 with the default setting.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }

            List<FilterCondition> filterConditions = new List<FilterCondition>();

            // The one-argument ParseIdentifier overload yields the single identifier value
            // compared below. The out-parameter overload in FetchOrganization yields the
            // collection list.
            var identifierValue = ServiceHelper.ParseIdentifier(value);            
            _logger.Debug($"[Filter] Identifier: {identifierValue}");

            FilterCondition identifierFilterCondition = ServiceHelper.GetFilterCondition("Identifier", identifierValue, "=", "");
            filterConditions.Add(identifierFilterCondition);
            filter.FilterConditions = filterConditions.ToList<object>();
            return filter;
        }

        /// <summary>
        /// SendFetchOrganizationDetailResponse
        /// </summary>
        /// <param name="organizationDto"></param>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private async Task SendFetchOrganizationDetailResponse(OrganizationDto organizationDto, FetchOrganizationDetailRequest requestMessage)
        {
            // MessageId comes from the Rebus message context of the request being handled, so this
            // method has to run while Handle is processing a message.
            FetchOrganizationDetailResponse fetchOrganizationDetailResponse = new FetchOrganizationDetailResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                DetailDto = organizationDto,
                SessionId = requestMessage.SessionId
            };
            FetchOrganizationDetailResponse message = fetchOrganizationDetailResponse.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }

        #endregion public methods        
    }
}
