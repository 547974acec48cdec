/*
 * Handles a request to create or update a contact person and, for new persons, link them to an
 * organization in the VelviVia service. Handle checks the request and settings, then
 * AddNewReprensentative opens a connection, stores the person through AddOrUpdateItem and sends a
 * success response. AddOrUpdateItem turns the JSON person text into a Person with ToPerson and,
 * after a write, builds the returned key with GetUniqueId. Any exception along this path reaches
 * Handle, which logs it and sends an exception message to the request's return address.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    public class CreateRepresentativeHandler : IHandleMessages<CreateRepresentativeRequest>
    {
        /// <summary>
        /// Bus used for every reply; Handle skips the exception reply when it is null.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get
            {
                return this._bus;
            }
        }
        public CreateRepresentativeHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(CreateRepresentativeHandler));
        }

        /// <summary>
        /// Returns without any reply when PersonDto or OrganizationId is empty or the settings
        /// disallow adding persons. The sender only hears back on success or when an exception is
        /// caught here.
        /// </summary>
        public async Task Handle(CreateRepresentativeRequest requestMessage)
        {
            try
            {
                if (!string.IsNullOrEmpty(requestMessage.PersonDto) && !string.IsNullOrEmpty(requestMessage.OrganizationId)
                    && HandlerSettings.CanPerformAddPersonOpertion)
                {
                    this.AddNewReprensentative(requestMessage);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);

                if (this.Bus != null)
                {
                    // Exceptions from the connection, the JSON parsing and the response send all
                    // land here, so a failure after the person was stored still produces an
                    // exception message rather than a success.
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }

        /// <summary>
        /// The connection uses the request's logon name with the configured password, system code
        /// and URLs. A null client after InitConnection is only logged, so no response of either
        /// kind is sent for that case.
        /// </summary>
        private void AddNewReprensentative(CreateRepresentativeRequest requestMessage)
        {
            ConnectServiceConnection connectServiceConnection = new ConnectServiceConnection(requestMessage.LogOnName,
                            HandlerSettings.ConnectPassword,
                            HandlerSettings.ConnectSystemCode,
                            HandlerSettings.ConnectUrl,
                            HandlerSettings.EnableHttpsOffloading,
                            HandlerSettings.ConnectViaUrl);

            connectServiceConnection.InitConnection();
            try
            {
            if (connectServiceConnection.VelviViaClient != null)
            {
                string newPersonkey = this.AddOrUpdateItem(connectServiceConnection, requestMessage.PersonDto, HandlerSettings.NewContactPersonCollectionIdentifier, requestMessage.Mode);

                // Linking needs the key of a newly inserted person. An empty key means nothing was
                // stored, and Update mode skips linking because the person is assumed to be linked
                // already.
                if (!string.IsNullOrEmpty(newPersonkey) && requestMessage.Mode == RecordOperationMode.New)
                {
                    // The person key passed here is the composite "collection|identifier" string
                    // from GetUniqueId, not a bare identifier.
                    connectServiceConnection.LinkItems(newPersonkey, requestMessage.OrganizationId, EntityFqdn.Person, EntityFqdn.Organization, true, null, false, false);
                }

                // Blocks on the async send so that it finishes inside the try, before the finally
                // closes the connection. Success is reported even when newPersonkey is empty.
                this.SendCreateRepresentativeResponse(ActionResult.Success, requestMessage, newPersonkey).GetAwaiter().GetResult();
            }
            else
            {
                this._logger.Error("Failed to initialize VelviVia Connection!!!");
            }
            }
            finally
            {
                // The connection is closed on every path once it has been initialized.
                connectServiceConnection.CloseConnection();
                connectServiceConnection = null;
            }
        }


        /// <summary>
        /// Builds the reply inside the Rebus handler pipeline, where MessageContext.Current is set
        /// because this runs synchronously within Handle.
        /// </summary>
        private async Task SendCreateRepresentativeResponse(ActionResult result, CreateRepresentativeRequest requestMessage, string newPersonKey)
        {
            CreateRepresentativeResponse createRepresentativeResponse = new CreateRepresentativeResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Result = result,
                SessionId = requestMessage.SessionId,
                ObjectSource = GetType().Namespace,
                NewRepresentativeKey = newPersonKey
            };

            var response = createRepresentativeResponse.InstantiateFrom(requestMessage);

            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, response);
        }

        /// <summary>
        /// Returns an empty string when personDto is null, the collection identifier is empty, the
        /// "PERSON" collection list lacks that identifier, or ToPerson yields null. Otherwise it
        /// returns the GetUniqueId key of the entity the service returned.
        /// </summary>
        public string AddOrUpdateItem(ConnectServiceConnection connectServiceConnection, string personDto, string collectionIdentifier, RecordOperationMode mode)
        {
            this._logger.Debug(">> AddItem method.");
            string createdItemUniqueId = "";

            if (personDto != null && !string.IsNullOrEmpty(collectionIdentifier))
            {
                this._logger.Debug(string.Format("Adding item in collection identifier '{0}'", collectionIdentifier));

                List<string> collection = ConnectCollections.GetCollection(connectServiceConnection.VelviViaClient, "PERSON", true);
                // The identifier must be an exact, case-sensitive member of the list the service
                // reports.
                if (collection != null && collection.Any() && collection.Contains(collectionIdentifier))
                {
                    Person person = this.ToPerson(personDto);
                    if (person != null)
                    {
                        person.CollectionIdentifier = collectionIdentifier;

                        Entity createdItem = new Entity();
                        // New inserts through the connection wrapper; any other mode updates
                        // through the client directly. The Entity created above is only a
                        // placeholder that both branches replace.
                        if (mode == RecordOperationMode.New)
                        {
                            createdItem = connectServiceConnection.InsertEntity(person);
                        }
                        else
                        {
                            createdItem = connectServiceConnection.VelviViaClient.Update(person);
                        }

                        createdItemUniqueId = GetUniqueId(createdItem);
                    }
                }
            }

            this._logger.Debug("<< AddItem method.");
            return createdItemUniqueId;
        }
        /// <summary>
        /// Fills the given person, or a new one, from JSON text. The nested Details fields are each
        /// read only when present, so missing parts leave the person's values as they were. A JSON
        /// value that is not an object makes DeserializeObject throw.
        /// </summary>
        public Person ToPerson(string personDto, Person person = null)
        {
            JObject personDtObject = JsonConvert.DeserializeObject<JObject>(personDto);
            if (personDtObject != null)
            {
                if (person == null)
                {
                    person = new Person();
                }

                // A missing "Id" gives null here, which is passed to ParseIdentifier as it is.
                person.Identifier = ServiceHelper.ParseIdentifier(personDtObject.Value<string>("Id"));

                // Any() on a JToken requires child tokens, so an empty Details object {} is
                // skipped.
                if (personDtObject["Details"] != null && personDtObject["Details"].Any())
                {
                    if (personDtObject["Details"]["FormalName"] != null && personDtObject["Details"]["FormalName"].Any())
                    {
                        if (personDtObject["Details"]["FormalName"]["Surname"] != null)
                        {
                            person.LastName = personDtObject["Details"]["FormalName"]["Surname"].ToString();
                        }
                        if (personDtObject["Details"]["FormalName"]["Prefix"] != null)
                        {
                            person.Prefix = personDtObject["Details"]["FormalName"]["Prefix"].ToString();
                        }
                        if (personDtObject["Details"]["FormalName"]["Gender"] != null)
                        {
                            person.Sex = personDtObject["Details"]["FormalName"]["Gender"].ToString();
                        }
                        if (personDtObject["Details"]["FormalName"]["FirstNames"] != null)
                        {
                            // The token is turned back into text and parsed as an array, and only
                            // the first name is kept. For example ["Jan","Piet"] sets FirstName to
                            // "Jan".
                            JArray firstnames = JsonConvert.DeserializeObject<JArray>(personDtObject["Details"]["FormalName"]["FirstNames"].ToString());
                            if (firstnames != null && firstnames.Any())
                            {
                                person.FirstName = firstnames[0].ToString();
                            }
                        }
                    }

                    if (personDtObject["Details"]["AddressName"] != null && personDtObject["Details"]["AddressName"].Any())
                    {
                        if (personDtObject["Details"]["AddressName"]["Initials"] != null)
                        {
                            person.Initials = personDtObject["Details"]["AddressName"]["Initials"].ToString();
                        }
                    }
                }

                // Unlike the Details fields, these three are always assigned, so a missing key
                // sets the property to null even on a person that was passed in.
                person.EmailAddress = personDtObject.Value<string>("EmailAddress");
                person.PhoneNumber = personDtObject.Value<string>("PhoneNumber");
                person.MobilePhoneNumber = personDtObject.Value<string>("MobileNumber");

                // The value is appended rather than replaced, so calling this twice with the same
                // person adds two "Function" entries.
                if (personDtObject["Function"] != null && !string.IsNullOrEmpty(personDtObject["Function"].ToString()))
                {
                    if (person.ExtendedProperties == null)
                    {
                        person.ExtendedProperties = new List<ExtendedPropertyValue>();
                    }

                    ExtendedPropertyStringValue jobPosition = new ExtendedPropertyStringValue()
                    {
                        Name = "Function", 
                        Value = personDtObject["Function"].ToString()
                    };
                    person.ExtendedProperties.Add(jobPosition);
                }
            }

            return person;
        }

        /// <summary>
        /// Joins the collection and identifier with a pipe. For example, CollectionIdentifier "A"
        /// and Identifier 7 give "A|7". A null entity gives an empty string.
        /// </summary>
        private static string GetUniqueId(Entity entity)
        {
            string uniqueId = string.Empty;
            if (entity != null)
            {
                uniqueId = entity.CollectionIdentifier + "|" + entity.Identifier;
            }

            return uniqueId;
        }
    }
}
