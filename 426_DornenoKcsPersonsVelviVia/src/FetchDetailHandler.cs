/*
 * Handles a Rebus request for the detail of one person. Handle wraps FetchPerson so that any
 * exception is logged and, when a bus is present, returned to the request's return address as a
 * PersonBusinessExceptionMessage. FetchPerson checks view rights, accepts only partial DTOs from
 * this handler's namespace or the organizations VelviVia namespace, opens a service connection,
 * filters on the identifier built by GetFilter, queries persons or contact persons, orders
 * partners and past addresses, strips private fields and replies through
 * SendFetchPersonDetailResponse. Once InitConnection has returned, the connection is closed in a
 * finally block after the reply is sent or the attempt fails.
 */
using log4net;
using Rebus.Handlers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Users.Authorization;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// The handler that processes requests for a single Person instance.
    /// </summary>
    [Schema(ClassType.HandlerApplication)]
    // ReSharper disable once UnusedMember.Global
    public class FetchDetailHandler:
        // ReSharper disable once UnusedMember.Global
        IHandleMessages<FetchPersonDetailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        private ILog _logger;
        /// <summary>
        /// Public field handed unchanged to each ConnectServiceConnection; nothing in this class
        /// assigns it.
        /// </summary>
        public IEntityServiceChannel VelviViaClient;
        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        #region IHandleMessages<FetchPersonDetailRequest> Members
        /// <summary>
        /// The method that processes a request for a single <see cref="PersonDto"/> instance.
        /// </summary>
        /// <param name="message">The message containing the request.</param>
        public async Task Handle(FetchPersonDetailRequest message)
        {
            // Exceptions from FetchPerson end up here, including a failed reply send, because that
            // send is blocked on inside FetchPerson; with a null Bus they are only logged.
            try
            {
                FetchPerson(message);
            }
            catch (System.Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    var personBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus,message.ReturnAddress, personBusinessExceptionMessage);
                }
            }
        }

        private void FetchPerson(FetchPersonDetailRequest fetchPersonDetailRequest)
        {
            // A null request does nothing and sends no reply.
            if (fetchPersonDetailRequest != null)
            {
                if (AuthorizationManager.HasRights(EntityFqdn.Person, fetchPersonDetailRequest.UserId, GetType().Namespace, OperationType.View))
                {
                    BaseDto partialDto = fetchPersonDetailRequest.PartialDto;
                    // ObjectSource is compared case-insensitively with two namespaces; a null
                    // partial DTO or any other source falls through with no reply and no log
                    // entry.
                    if (partialDto != null && ((string.Compare(partialDto.ObjectSource, GetType().Namespace, System.StringComparison.OrdinalIgnoreCase) == 0) || (string.Compare(partialDto.ObjectSource, "Dorneno.Kcs.Organizations.VelviVia", System.StringComparison.OrdinalIgnoreCase) == 0)))
                    {
                        var velviViaService = new ConnectServiceConnection(fetchPersonDetailRequest.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                        // Called before the try, so CloseConnection in the finally runs only once
                        // InitConnection has returned.
                        velviViaService.InitConnection();
                        try
                        {

                        if (velviViaService.VelviViaClient != null)
                        {
                            List<string> collectionNames, singleIdentifiers;
                            var filter = GetFilter(partialDto.Id);

                            // Continues only when the Id parses and yields at least one collection
                            // name; GetFilter always adds one condition, so its checks hold
                            // whenever it returns.
                            if (ServiceHelper.ParseIdentifier(partialDto.Id, out singleIdentifiers, out collectionNames) && filter.FilterConditions != null && filter.FilterConditions.Count > 0 && collectionNames != null && collectionNames.Count > 0)
                            {
                                List<PersonDto> personList = null;
                                // This handler's own namespace selects GetPersons; the
                                // organizations source selects GetContactPersons over the same
                                // collections and filter.
                                if (string.Compare(partialDto.ObjectSource, GetType().Namespace, System.StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    personList = VelviViaHelper.GetPersons(velviViaService.VelviViaClient, collectionNames, filter);
                                }
                                else
                                {
                                    personList = VelviViaHelper.GetContactPersons(velviViaService.VelviViaClient, collectionNames, filter);
                                }
                                // A null or empty result sends no reply.
                                if (personList != null && personList.Any())
                                {
                                    if (personList[0] != null && personList[0].Partners != null && personList[0].Partners.Count > 0)
                                    {
                                        // Partners with no divorce date map to DateTime.MaxValue
                                        // and sort first; divorced partners follow, the most
                                        // recent divorce first.
                                        var partnerList = personList[0].Partners.OrderByDescending(row => (row.DivorceDate == null ? System.DateTime.MaxValue : row.DivorceDate.Value));
                                        if (partnerList != null && partnerList.Count() > 0)
                                        {
                                            personList[0].Partners = partnerList.ToList();
                                        }
                                    }

                                    if (personList[0].HistoricalAddress != null && personList[0].HistoricalAddress != null && personList[0].HistoricalAddress.Count > 0)
                                    {
                                        // Addresses are ordered the same way by StartDate: entries
                                        // with no start date first, then the newest start first.
                                        var personAddressList = personList[0].HistoricalAddress.OrderByDescending(row => (row.StartDate == null ? System.DateTime.MaxValue : row.StartDate.Value));
                                        if (personAddressList != null && personAddressList.Count() > 0)
                                        {
                                            personList[0].HistoricalAddress = personAddressList.ToList();
                                        }
                                    }
                                    // Only the first result is used; the private field list for
                                    // this user is passed with it to Person.ToPrivateDto, and that
                                    // DTO is what gets sent.
                                    string privateFields =  AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, fetchPersonDetailRequest.UserId, GetType().Namespace);
                                    PersonDto privatePersonDto =  Entities.Person.ToPrivateDto(personList[0], privateFields);
                                    // Blocks until the send completes, so the finally closes the
                                    // connection only afterwards and a send failure reaches the
                                    // catch in Handle.
                                    this.SendFetchPersonDetailResponse(privatePersonDto, fetchPersonDetailRequest).GetAwaiter().GetResult();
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
                        velviViaService.CloseConnection();
                        velviViaService = null;
                        }
                    }
                }
                else
                {
                    // A denied request is logged with the user id and gets neither a response nor
                    // an exception message.
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", fetchPersonDetailRequest.UserId);
                    return;
                }
            }
        }

        private Filter GetFilter(string value)
        {
            var filter = new Filter();

            // A limit of -1 leaves StartRecord and EndRecord unset; any other value, such as 50,
            // sets StartRecord 0 and EndRecord 50.
            if(HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }

            var filterConditions = new List<FilterCondition>();

            // The identifier from the single-argument ParseIdentifier overload becomes the only
            // condition, an equality test on the Identifier field.
            string identifier = ServiceHelper.ParseIdentifier(value);
            _logger.Debug($"[Filter] Identifier: {identifier}");
            var filterConditionIdentifier = ServiceHelper.GetFilterCondition("Identifier", identifier, "=", "");
            filterConditions.Add(filterConditionIdentifier);

            // FilterConditions is filled as a list of object, so each condition is converted to
            // object here.
            filter.FilterConditions = filterConditions.ToList<object>();

            return filter;
        }


        /// <summary>
        /// Send the fetch person detail response.
        /// </summary>
        /// <param name="personDto">Message that contains a person</param>
        /// <param name="requestMessage">The message that contains the request that was previously sent</param>
        private async Task SendFetchPersonDetailResponse(PersonDto personDto, FetchPersonDetailRequest requestMessage)
        {
            var fetchPersonDetailResponse = new FetchPersonDetailResponse();
            fetchPersonDetailResponse.Handler = this.GetType().FullName;
            // The reply's MessageId is Rebus's correlation id header of the message being handled;
            // MessageContext.Current is available because this runs inside Handle.
            fetchPersonDetailResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            fetchPersonDetailResponse.DetailDto = personDto;
            fetchPersonDetailResponse.SessionId = requestMessage.SessionId;
            // The object actually sent is the one returned by InstantiateFrom, built from the
            // filled response and the request.
            FetchPersonDetailResponse response = MessageExtension.InstantiateFrom(fetchPersonDetailResponse, requestMessage);
            await AldevikBus.Send(Bus,requestMessage.ReturnAddress, response);
        }
        #endregion
    }
}
