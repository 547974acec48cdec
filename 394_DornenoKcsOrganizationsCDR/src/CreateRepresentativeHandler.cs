/*
 * Turns a request to add a representative to an organization into a person-creation request, then
 * relays the person outcome back to the organization hub. Handle(CreateRepresentativeRequest)
 * checks the payload. AddNewReprensentative then builds a CreateOrUpdatePersonRequest from the
 * JSON person through ToPersonDto and sends it to the person queue.
 * Handle(CreateOrUpdatePersonResponse) wraps the person's Id and result into a
 * CreateRepresentativeResponse. The two handlers share only the bus, the logger and the cached
 * message context, and the reply's MessageId is taken from the Rebus correlation header of
 * whatever message is being handled.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using log4net;
using Dorneno.Kcs.Organizations.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Organizations.Cdr
{
    public class CreateRepresentativeHandler : IHandleMessages<CreateRepresentativeRequest>, IHandleMessages<CreateOrUpdatePersonResponse>
    {
        #region Implementation of IHandleMessages
        private IBus _bus;
        public IBus Bus { get { return _bus; } }

        private ILog _logger;
        private ILog Logger
        {
            get
            {
                if (_logger == null)
                    _logger = LogManager.GetLogger(typeof(CreateRepresentativeHandler));
                return _logger;
            }
        }
        /// <summary>
        /// Cached on first use from Rebus's ambient MessageContext.Current, which is set while a
        /// message is being handled; the three-argument constructor lets a caller supply one
        /// instead.
        /// </summary>
        private IMessageContext _messageContext = null;
        private IMessageContext CurrentMessageContext
        {
            get
            {
                if (_messageContext == null)
                    _messageContext = MessageContext.Current;
                return _messageContext;
            }
        }
        public CreateRepresentativeHandler(Rebus.Bus.IBus bus)
        {
            _bus = bus;
        }
        public CreateRepresentativeHandler(Rebus.Bus.IBus bus, IMessageContext messageContext, ILog logger)
        {
            _bus = bus;
            _messageContext = messageContext;
            _logger = logger;
        }
        public async Task Handle(CreateRepresentativeRequest requestMessage)
        {
            try
            {
                // A null or empty PersonDto string or OrganizationId is dropped silently: no
                // person request and no response are sent.
                if (!string.IsNullOrEmpty(requestMessage.PersonDto) && !string.IsNullOrEmpty(requestMessage.OrganizationId))
                {
                    await AddNewReprensentative(requestMessage);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a JSON parse error or an unrecognised gender in
                // ToPersonDto, is logged and, when a bus exists, returned to the request's
                // ReturnAddress as an OrganizationBusinessExceptionMessage.
                Logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }
        private async Task AddNewReprensentative(CreateRepresentativeRequest requestMessage)
        {
            // Mode New asks for a fresh person; session, culture, user, message and unique ids are
            // carried over unchanged from the incoming request.
            CreateOrUpdatePersonRequest createOrUpdatePersonRequest = new CreateOrUpdatePersonRequest()
            {
                Mode = RecordOperationMode.New,
                PersonDto = ToPersonDto(requestMessage.PersonDto),
                SessionId = requestMessage.SessionId,
                UICulture = requestMessage.UICulture,
                FromHandler = GetType().Namespace,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                UniqueId = requestMessage.UniqueId
            };
            // ToPersonDto never reads an organization id from the JSON, so the link to the
            // organization comes only from the request field.
            createOrUpdatePersonRequest.PersonDto.OrganizationId = requestMessage.OrganizationId;
            await AldevikBus.Send(Bus, ComponentQueueName.PERSON_CDR, createOrUpdatePersonRequest);
        }
        /// <summary>
        /// Copies a fixed subset of a JSON person into a PersonDto by hand: surname, prefix, gender
        /// and the first first name, address-name initials, and four contact fields; other JSON
        /// properties are ignored, and the literal JSON null yields null.
        /// </summary>
        public PersonDto ToPersonDto(string person)
        {
            var jPerson = JsonConvert.DeserializeObject<JObject>(person);
            PersonDto myPerson = null;

            if (jPerson != null)
            {
                myPerson = new PersonDto();

                // Any() on a JToken is true only when it has child tokens, so an empty {} Details
                // or FormalName block creates no nested DTO.
                if (jPerson["Details"] != null && jPerson["Details"].Any())
                {
                    if (jPerson["Details"]["FormalName"] != null && jPerson["Details"]["FormalName"].Any())
                    {
                        myPerson.Details = new PersonDetailsDto();
                        myPerson.Details.FormalName = new PersonNameDto();

                        if (jPerson["Details"]["FormalName"]["Surname"] != null)
                        {
                            myPerson.Details.FormalName.Surname = jPerson["Details"]["FormalName"]["Surname"].ToString();
                        }
                        if (jPerson["Details"]["FormalName"]["Prefix"] != null)
                        {
                            myPerson.Details.FormalName.Prefix = jPerson["Details"]["FormalName"]["Prefix"].ToString();
                        }
                        if (jPerson["Details"]["FormalName"]["Gender"] != null)
                        {
                            myPerson.Details.FormalName.GenderText = jPerson["Details"]["FormalName"]["Gender"].ToString();

                            // Enum.Parse ignores case, so lower-case text still matches a member
                            // spelled in mixed case; text that matches no member throws and ends
                            // in the exception message sent by Handle.
                            myPerson.Details.FormalName.Gender = (Gender)Enum.Parse(typeof(Gender), myPerson.Details.FormalName.GenderText, true);
                        }
                        if (jPerson["Details"]["FormalName"]["FirstNames"] != null)
                        {
                            // FirstNames is serialized back to text and parsed as a JArray; only
                            // element 0 is kept, so ["A","B"] yields just "A".
                            var firstNames = JsonConvert.DeserializeObject<JArray>(jPerson["Details"]["FormalName"]["FirstNames"].ToString());
                            if (firstNames != null && firstNames.Any())
                            {
                                myPerson.Details.FormalName.FirstNames.Add(firstNames[0].ToString());
                            }
                        }
                    }
                    if (jPerson["Details"]["AddressName"] != null)
                    {
                        // Initials is read only when AddressName has children; Details is created
                        // here if the FormalName block did not already create it.
                        if (jPerson["Details"]["AddressName"].Any() && jPerson["Details"]["AddressName"]["Initials"] != null)
                        {
                            if (myPerson.Details == null)
                            {
                                myPerson.Details = new PersonDetailsDto();
                            }
                            myPerson.Details.AddressName = new PersonAddressableNameDto();
                            myPerson.Details.AddressName.Initials = jPerson["Details"]["AddressName"]["Initials"].ToString();
                        }
                    }
                }
                // Value<string> returns null for an absent property, so missing contact fields
                // stay null.
                myPerson.EmailAddress = jPerson.Value<string>("EmailAddress");
                myPerson.PhoneNumber = jPerson.Value<string>("PhoneNumber");
                myPerson.MobileNumber = jPerson.Value<string>("MobileNumber");
                myPerson.Function = jPerson.Value<string>("Function");
            }

            return myPerson;
        }
        /// <summary>
        /// Forwards a person create/update outcome to the organization hub, exposing the person's
        /// Id as NewRepresentativeKey; MessageId is read from the rbs2-corr-id header of the
        /// incoming message, not from responseMessage.
        /// </summary>
        public async Task Handle(CreateOrUpdatePersonResponse responseMessage)
        {
            CreateRepresentativeResponse response = new CreateRepresentativeResponse()
            {
                Handler = GetType().FullName,
                MessageId = CurrentMessageContext.Headers["rbs2-corr-id"].ToString(),
                NewRepresentativeKey = responseMessage.PersonDto.Id,
                Result = responseMessage.Result,
                SessionId = responseMessage.SessionId,
                ObjectSource = GetType().Namespace
            };
            await AldevikBus.Send(Bus, HubQueueName.ORGANIZATION, response);

        }
        #endregion
    }
}
