/*
 * Handles a FetchPersonDetailRequest from the bus. It builds HandlerSettings from the supplied
 * dictionary, checks the user's view right and fetches the person through EdpHelper, either by id
 * or by a service-number search. It then tidies the related lists, merges external data, applies
 * the privacy rules and sends a FetchPersonDetailResponse to the request's return address.
 * Connection, fault and timeout failures are rethrown as BusinessException; any other failure is
 * logged and, when a bus exists, sent back as an exception message.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Dorneno.Kcs.Persons.Entities;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using Rebus.Bus;


namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    /// <summary>
    /// PersonDornenoSupport Handler for FetchPersonDetailRequest to fetch Person detail information given either of Person Id.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class FetchDetailHandler
    {
        /// <summary>
        /// Bus used for replies; when it is null, general failures are only logged.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        private string _objectSource;
        /// <summary>
        /// Replaced on every Handle call, and read by FetchPersonById, so Handle must set it before
        /// any fetch.
        /// </summary>
        private HandlerSettings _handlerSettings;
        /// <summary>
        /// Bus
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// PersonStUFSupportClasses handler for FetchPersonDetailRequest to fetch Person detailed information given either Person Id.
        /// </summary>
        public FetchDetailHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        /// <summary>
        /// Handler method for this instance of Handler. This handler receives FetchPersonDetailRequest message to send response
        /// back with detailed informsation about Person
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(FetchPersonDetailRequest message, IDictionary<string, string> settings)
        {
            try
            {
                // Settings are rebuilt per message, so each request uses the dictionary that came
                // with it.
                _handlerSettings = new HandlerSettings(settings);
                await FetchPerson(message);
            }
            catch (EndpointNotFoundException ex)
            {
                // These three catches rethrow, so the caller receives a BusinessException and no
                // exception message is sent. An exception thrown inside a catch block is not
                // caught by the sibling catch (Exception) below.
                throw new BusinessException("BE15079", ex);
            }
            catch (FaultException ex)
            {
                throw new BusinessException("BE15081", ex);
            }
            catch (TimeoutException ex)
            {
                throw new BusinessException("BE15082", ex);
            }
            catch (Exception ex)
            {
                // Every other exception ends here and is not rethrown, including one raised while
                // sending the response.
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
                }
            }
        }

        private async Task FetchPerson(FetchPersonDetailRequest fetchPersonDetailRequest)
        {
            // A null request produces no response and no log entry.
            if (fetchPersonDetailRequest != null)
            {
                #region Check Authorization

                // Without the view right, only an error is logged and no response is sent.
                if (AuthorizationManager.HasRights(EntityFqdn.Person, fetchPersonDetailRequest.UserId, _objectSource, OperationType.View))
                {
                    BaseDto partialDto = fetchPersonDetailRequest.PartialDto;

                    // The request is answered only when its partial DTO belongs to this handler's
                    // object source, compared case-insensitively; otherwise nothing is sent.
                    if (partialDto != null && string.Compare(partialDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        List<PersonDto> persons = FetchPersonById(partialDto.Id, fetchPersonDetailRequest.LogOnName);

                        if (persons != null && persons.Count > 0)
                        {
                            // When the lookup returns several persons, only the first one is used.
                            var person = persons[0];

                            if (person.Partners != null && person.Partners.Count > 0)
                            {
                                // Related partners are flagged Partial and tagged with this
                                // source, unlike the main person, which is set to non-partial
                                // further down.
                                person.Partners.ForEach(x => { x.ObjectSource = _objectSource; x.Partial = true; });
                                // A missing divorce date sorts as DateTime.MaxValue, so a partner
                                // with no divorce date comes first. Example: divorce dates A
                                // earlier than B, plus one with none, end up ordered as none, B,
                                // A.
                                person.Partners = person.Partners.OrderByDescending(row => row.DivorceDate ?? DateTime.MaxValue).ToList();
                            }
                            // sorting with descending and also null check for divorcedate in sorting
                            if (person.HistoricalAddress != null && person.HistoricalAddress.Count > 0)
                            {
                                person.HistoricalAddress.ForEach(x => { x.ObjectSource = _objectSource; x.Partial = true; });
                                // The same rule applies to addresses: those without a start date
                                // come first, then the rest from the latest start date down.
                                person.HistoricalAddress = person.HistoricalAddress.OrderByDescending(row => row.StartDate ?? DateTime.MaxValue).ToList();
                            }

                            if (person.Children != null && person.Children.Count > 0)
                            {
                                person.Children.ForEach(x => { x.ObjectSource = _objectSource; x.Partial = true; });
                            }

                            if (person.Parents != null && person.Parents.Count > 0)
                            {
                                person.Parents.ForEach(x => { x.ObjectSource = _objectSource; x.Partial = true; });
                            }

                            // The merge result is cast with as; if it is not a PersonDto, the
                            // phone parsing is skipped and null goes on to the privacy step.
                            var personDto = ExternalEntityDataManager.MergeExternalData(person) as PersonDto;
                            if (personDto != null)
                            {
                                // The main person is marked complete while its related entries
                                // stay partial.
                                personDto.Partial = false;
                                personDto.PhoneNumber = PhoneNumberParser.ParseNumber(personDto.PhoneNumber);
                                personDto.MobileNumber = PhoneNumberParser.ParseNumber(personDto.MobileNumber);
                            }

                            #region Checking Privacy Setting

                            // The private-field list is looked up for this user and keyed by this
                            // handler's namespace.
                            var privateList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, fetchPersonDetailRequest.UserId,GetType().Namespace);
                            personDto = Person.ToPrivateDto(personDto, privateList); ;

                            #endregion Checking Privacy Setting

                            await SendFetchPersonDetailResponse(personDto, fetchPersonDetailRequest);
                        }
                        else
                        {
                            // An empty result still gets a response, with a null DetailDto.
                            await SendFetchPersonDetailResponse(null, fetchPersonDetailRequest);
                        }
                    }
                }
                else
                {
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", fetchPersonDetailRequest.UserId);
                }

                #endregion Check Authorization
            }
        }

        private async Task SendFetchPersonDetailResponse(BaseDto personDto, FetchPersonDetailRequest requestMessage)
        {
            // MessageId is taken from the Rebus correlation-id header of the message being
            // handled. This only works inside Rebus message handling, where MessageContext.Current
            // is set.
            var response = new FetchPersonDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = personDto,
                SessionId = requestMessage.SessionId
            };


            var responseMessage = MessageExtension.InstantiateFrom(response, requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Returns the persons for one id, already filtered for deceased persons and tagged with
        /// this source by EdpHelper.
        /// </summary>
        internal List<PersonDto> FetchPersonById(string id, string logOnName)
        {
            var persons = new List<PersonDto>();

            // With UseBsnAsId set, the id is treated as the service number and found by an
            // exact-match search instead of an id lookup.
            if (_handlerSettings.UseBsnAsId)
            {
                _logger.Debug("UseBsnAsId");

                SearchDto dto = new SearchDto();
                StringCriteriaDto criteria = new StringCriteriaDto { CompareType = StringCompareType.EqualsTo, Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ADMINISTEREDPERSONDTO.SERVICENUMBER", Value = id };

                dto.StringCriteriaList.Add(criteria);

                // Each branch creates its own EdpHelper, which reloads the privacy flags and opens
                // a new connection.
                persons = new EdpHelper(_handlerSettings, _objectSource).SearchPerson(dto, logOnName);
            }
            else
            {
                // Wrapped in a one-item list because the id lookup takes a list.
                var personIds = new List<string> { id };
                persons = new EdpHelper(_handlerSettings, _objectSource).GetPersonById(personIds, logOnName);
            }

            return persons;
        }
    }
}
