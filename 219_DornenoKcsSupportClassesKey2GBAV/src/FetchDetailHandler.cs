/*
 * Answers a person detail request for one external source: it checks the user's view right,
 * fetches the full person through EdpHelper, merges it with locally stored data, hides private
 * fields and sends the result to the request's return address. Handle rebuilds HandlerSettings
 * from the passed dictionary into a field before calling FetchPerson, which relies on that order.
 * Any exception in this chain, including one raised while sending the reply, is logged and, when a
 * bus is present, sent back as a PersonBusinessExceptionMessage to the same return address. A
 * request that fails authorization, names another source or finds no person gets no reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    public class FetchDetailHandler
    {
        #region Declarations

        private readonly IBus _bus;
        private ILog _logger;
        private readonly string _objectSource;
        /// <summary>
        /// Set by Handle before each fetch, so an instance holds the settings of the latest message
        /// it handled.
        /// </summary>
        private HandlerSettings _handlerSettings;

        #region Public

        public IBus Bus
        {
            get { return _bus; }
        }
        #endregion
        #endregion

        #region Constructor

        public FetchDetailHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
            _objectSource = objectSource;
        }


        #endregion

        #region Public Method to handle FetchPersonDetailRequest

        /// <summary>
        /// Settings arrive with each message instead of at construction; building them inside the
        /// try means a bad settings dictionary is also reported back as an exception message.
        /// </summary>
        public async Task Handle(FetchPersonDetailRequest message, IDictionary<string, string> handlerSettings)
        {
            try
            {
                _handlerSettings = new HandlerSettings(handlerSettings);
                FetchPerson(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the error is only logged and the sender gets no reply.
                if (Bus != null)
                {
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                }
            }

        }
        #endregion


        #region Private Methods
        private void FetchPerson(FetchPersonDetailRequest fetchPersonDetailRequest)
        {
            //Step-1: Validate the Privilege
            if (fetchPersonDetailRequest != null)
            {

                // View rights on Person are checked for the requesting user against this source;
                // on failure only a log entry is written.
                if (AuthorizationManager.HasRights(EntityFqdn.Person, fetchPersonDetailRequest.UserId, _objectSource, OperationType.View))
                {
                    var requestedDto = fetchPersonDetailRequest.PartialDto;
                    // Only a partial DTO whose ObjectSource matches this source, compared
                    // case-insensitively, is handled; any other request ends here without a reply.
                    if (requestedDto != null && string.Compare(requestedDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        //We got partial DTO in FetchPersonDetailRequest, let use id will fetch the full person DTO from source with the support of 3rd party services

                        var personIds = new List<string> { requestedDto.Id };
                        
                        // The request's UserId serves as the EDP user name, with the fixed
                        // department "DSE".
                        var personDto = new EdpHelper(_handlerSettings, _objectSource).GetPersonById(personIds, fetchPersonDetailRequest.UserId, "DSE");

                        // Only the first returned person is used; a null or empty result sends
                        // nothing.
                        if (personDto != null && personDto.Count > 0)
                        {
                            var personDtoObj = personDto[0];
                            if (personDtoObj.Partners != null && personDtoObj.Partners.Count > 0)
                            {
                                // Partners and children are marked partial and tagged with this
                                // source, while only the main person is sent as full.
                                personDtoObj.Partners.ForEach(x =>
                                                              {
                                                                  x.ObjectSource = _objectSource;
                                                                  x.Partial = true;
                                                              });
                            }

                            if (personDtoObj.Children != null && personDtoObj.Children.Count > 0)
                            {
                                personDtoObj.Children.ForEach(x =>
                                                              {
                                                                  x.ObjectSource = _objectSource;
                                                                  x.Partial = true;
                                                              });
                            }
                            //We have old data as per person in database (already fetched from source or manualy added) for the following person id, if existed, let us merge external data with this data

                            var mergedObj = (ExternalEntityDataManager.MergeExternalData(personDtoObj) as PersonDto);
                            // The merge result may be null; the Partial reset and phone number
                            // parsing run only when it is not.
                            if (mergedObj != null)
                            {
                                mergedObj.Partial = false;
                                mergedObj.PhoneNumber = PhoneNumberParser.ParseNumber(mergedObj.PhoneNumber);
                                mergedObj.MobileNumber = PhoneNumberParser.ParseNumber(mergedObj.MobileNumber);
                            }


                            // Private fields are looked up under this class's namespace rather
                            // than _objectSource, then stripped by Person.ToPrivateDto.
                            var privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, fetchPersonDetailRequest.UserId, GetType().Namespace);
                            mergedObj = Person.ToPrivateDto(mergedObj, privateFields) as PersonDto;
                            
                            // Blocks on the async send, so a send failure surfaces here and
                            // reaches the catch in Handle.
                            SendFetchPersonDetailResponse(mergedObj, fetchPersonDetailRequest).GetAwaiter().GetResult();
                        }
                       
                    }
                }
                else
                {
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", fetchPersonDetailRequest.UserId);
                }
            }
        }

        private async Task SendFetchPersonDetailResponse(BaseDto personDto, FetchPersonDetailRequest requestMessage)
        {
            #region Return response
            var responseMessage = new FetchPersonDetailResponse();
            responseMessage.Handler = _objectSource;
            // The reply carries the incoming message's Rebus correlation id header as its
            // MessageId; MessageContext.Current exists only while a Rebus handler is running.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.DetailDto = personDto;
            responseMessage.SessionId = requestMessage.SessionId;
            var message = responseMessage.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
            #endregion

        }
        #endregion
    }
}
