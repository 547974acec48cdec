/*
 * Processes bus requests to create or edit a person in the Cdr store. Handle lets a request
 * through only if it passes the mode, add-setting and object-source gate and the user's rights
 * check. CreateOrUpdatePerson then checks that the ServiceNumber and Identification are unique,
 * saves the person with its addresses and countries, runs the link and caller-id updates, and
 * replies with a CreateOrUpdatePersonResponse. An exception anywhere in that path is logged and
 * sent back to the request's ReturnAddress as a PersonBusinessExceptionMessage. Each lookup opens
 * its own PersistenceManager, and only the saves of the person, its addresses and its countries
 * share one unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Pipeline;
using log4net;
using Phone = Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Persons.Cdr
{
    public class CreateOrUpdatePersonHandler : IHandleMessages<CreateOrUpdatePersonRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Handle's catch block reads this property to decide whether an error message can be sent
        /// at all.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }
        public CreateOrUpdatePersonHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdatePersonHandler));
        }

        public async Task Handle(CreateOrUpdatePersonRequest requestMessage)
        {
            // By C# precedence the gate is (PersonDto non-null and adding enabled and Mode New) or
            // (Mode Edit and ObjectSource equal to this namespace ignoring case). A request that
            // matches neither is dropped with no log entry and no response.
            try
            {
                // 1. Only if message to add person
                // 2. Or message to change person who was added by Persons Cdr only.
                if (requestMessage.PersonDto != null && (HandlerSettings.CanPerformAddOperation && requestMessage.Mode == RecordOperationMode.New)
                    || (requestMessage.Mode == RecordOperationMode.Edit && String.Compare(requestMessage.PersonDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // Rights are checked for Add when Mode is New and for Edit otherwise. A
                    // refused request is only logged, and no response goes back to the sender.
                    if (AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId, this.GetType().Namespace, requestMessage.Mode == RecordOperationMode.New ? OperationType.Add : OperationType.Edit))
                    {
                        CreateOrUpdatePerson(requestMessage);
                    }
                    else
                    {
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit person without having privilege of the operation", requestMessage.UserId);
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the gate, the rights check, persistence or the response send all
                // end up here. Because CreateOrUpdatePerson blocks with Wait on the response send,
                // a failure while sending arrives here wrapped in an AggregateException.
                _logger.Error(exception);

                //Send error message to nominated client receiver
                if (Bus != null)
                {
                    // The error message is built from both the original request and the exception,
                    // and it goes to the request's ReturnAddress rather than to any routed queue.
                    var message = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
                }
            }
        }

        /// <summary>
        /// Add a Person record to Cdr
        /// </summary>
        /// <param name="requestMessage">CreateOrUpdatePersonRequest</param>
        private void CreateOrUpdatePerson(CreateOrUpdatePersonRequest requestMessage)
        {
            // The result stays Error whenever a duplicate ServiceNumber or Identification blocks
            // the save. In that case the response carries Error and the untouched request DTO, and
            // none of the follow-up steps below run.
            ActionResult result = ActionResult.Error;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            using (IPersistenceManager uow = persistenceManager.CdrPersistenceManager())
            {
                // Each uniqueness check opens its own PersistenceManager, separate from uow. The
                // Identification query runs only if the ServiceNumber check passes.
                if (IsBSNNotExist(requestMessage) && IsIdNotExist(requestMessage))
                {
                    var person = SaveOrUpdatePerson(uow, requestMessage.PersonDto);
                    // A saved person with a non-empty Id counts as Processed. Anything else counts
                    // as Failed and skips the follow-up steps.
                    result = !string.IsNullOrEmpty(person.Id) ? ActionResult.Processed : ActionResult.Failed;
                    // The DTO is rebuilt from the saved entity, so the link, caller-id and
                    // response steps see the Id assigned by the store.
                    requestMessage.PersonDto = Person.ToDto(person);
                }
            }
            if (result == ActionResult.Processed )
            {
                // Social media and email link updates run when FromHandler is null or empty, or
                // when it names none of the three coordinators. This keeps those updates from
                // being triggered again for changes that a coordinator sent in.
                if (string.IsNullOrEmpty(requestMessage.FromHandler) ||
                    (!string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.SocialMedia.Coordinator", StringComparison.OrdinalIgnoreCase) &&
                     !string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.Email.Coordinator", StringComparison.OrdinalIgnoreCase) &&
                     !string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.Phone.Coordinator", StringComparison.OrdinalIgnoreCase)))
               {
                    SocialMediaManager.UpdateSocialMediaLinkUnlinkForPerson(requestMessage.PersonDto);
                    LinkEmailManager.UpdateEmailLinkUnlinkForPerson(requestMessage.PersonDto);
                }
                 //For Add Person and UpdatePerson only to suppress error toast on client
                Phone::CallerIdHelper.DeleteAndAddCallerId(requestMessage.PersonDto.Id, StringFunctions.ToString(EntityFqdn.Person), requestMessage.PersonDto.ObjectSource, requestMessage.PersonDto.PhoneNumber, requestMessage.PersonDto.MobileNumber);

                // The private field list is fetched for this user and the Person entity, and the
                // DTO is rebuilt through ToPrivateDto with that list before it goes into the
                // response.
                var propertyList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, requestMessage.UserId, this.GetType().Namespace);
                requestMessage.PersonDto = Person.ToPrivateDto(requestMessage.PersonDto, propertyList);
                requestMessage.PersonDto.Partial = false;
                // Stamping ObjectSource with this namespace is what a later Edit request must
                // carry to pass the object-source test in Handle.
                requestMessage.PersonDto.ObjectSource = this.GetType().Namespace;
            }
            // Every request that reaches this method gets a response, whether the result is Error,
            // Failed or Processed. Wait blocks the calling thread because this method is
            // synchronous.
            SendCreateOrUpdatePersonResponse(requestMessage.PersonDto, result, requestMessage).Wait();
        }

        private PersonDto GetPersonById(string Id)
        {
            // Returns null when no person has the given Id. Otherwise it returns a DTO of the
            // first match, with ObjectSource set to this namespace. Distinct collapses repeated
            // references to the same entity in the query result.
            PersonDto personDto = null;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            using (IPersistenceManager uow = persistenceManager.CdrPersistenceManager())
            {
                string queryStr = "select p from Dorneno.Kcs.Persons.Entities.Person p WHERE p.Id=:Id";

                var query = uow.Session.CreateQuery(queryStr);
                query.SetParameter("Id", Id);
                query.SetTimeout(-1);
                List<Person> persons = query.List<Person>().Distinct().ToList();

                if (!persons.Any())
                    return personDto;

                personDto = Person.ToDto(persons[0]);
                personDto.ObjectSource = this.GetType().Namespace;
            }

            return personDto;
        }

        /// <summary>
        /// Check if ServiceNumber or BSN already exists
        /// </summary>
        /// <param name="message">person request</param>
        /// <returns></returns>
        private bool IsBSNNotExist(CreateOrUpdatePersonRequest message)
        {
            // The check is skipped and passes when there is no AdministeredPersonDto or the
            // ServiceNumber is null or 0. For New, any stored person with that number counts as a
            // clash. For Edit, the person's own row is excluded by Id, so editing person X while
            // keeping its number 123 passes, but taking a number that another person holds fails.
            bool result = false;

            if (message.PersonDto.AdministeredPersonDto == null || message.PersonDto.AdministeredPersonDto.ServiceNumber == null || message.PersonDto.AdministeredPersonDto.ServiceNumber == 0)
                return true;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            using (IPersistenceManager uow = persistenceManager.CdrPersistenceManager())
            {
                string queryStr = string.Empty;
                if (message.Mode == RecordOperationMode.New)
                {
                    queryStr =
                        string.Format("select p from Dorneno.Kcs.Persons.Entities.Person p WHERE p.ServiceNumber='{0}'", message.PersonDto.AdministeredPersonDto.ServiceNumber);
                }
                else
                {
                    queryStr =
                        string.Format("select p from Dorneno.Kcs.Persons.Entities.Person p WHERE p.ServiceNumber='{0}' and p.Id <> :Id",
                        message.PersonDto.AdministeredPersonDto.ServiceNumber);
                }
                var query = uow.Session.CreateQuery(queryStr);
                // Only the Edit query text contains the :Id placeholder, so the Id is bound only
                // in that mode.
                if (message.Mode != RecordOperationMode.New)
                {
                    query.SetParameter("Id", message.PersonDto.Id);
                }
                query.SetTimeout(-1);
                var persons = query.List<Person>();

                if (persons.Count > 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        private bool IsIdNotExist(CreateOrUpdatePersonRequest message)
        {
            // A null or empty Identification skips the query and passes. Otherwise the New/Edit
            // rule is the same as for ServiceNumber: Edit ignores the person's own row by Id.
            bool result = false;
            if (String.IsNullOrEmpty(message.PersonDto.Identification))
                return true;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            using (IPersistenceManager uow = persistenceManager.CdrPersistenceManager())
            {
                string queryStr = string.Empty;
                if (message.Mode == RecordOperationMode.New)
                {
                    queryStr =
                        "select p from Dorneno.Kcs.Persons.Entities.Person p WHERE p.Identification=:Identification";
                }
                else
                {
                    queryStr =
                        "select p from Dorneno.Kcs.Persons.Entities.Person p WHERE p.Identification=:Identification and p.Id <> :Id";
                }
                var query = uow.Session.CreateQuery(queryStr);
                query.SetParameter("Identification", message.PersonDto.Identification);
                if (message.Mode != RecordOperationMode.New)
                {
                    query.SetParameter("Id", message.PersonDto.Id);
                }
                query.SetTimeout(-1);
                var persons = query.List<Person>();

                if (persons.Count > 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Insert person data in cdr database
        /// </summary>
        /// <param name="persistenceManager">persistence manager</param>
        /// <param name="personDto">person dto</param>
        /// <returns>inserted person</returns>
        private Person SaveOrUpdatePerson(IPersistenceManager persistenceManager, PersonDto personDto)
        {
            // With a null DTO, a new unsaved Person comes back and nothing is written.
            Person person = new Person();
            if (personDto != null)
            {
                // The stored entity is loaded in a separate PersistenceManager. It is null for an
                // empty or unknown Id, and it is passed to FromDto together with the DTO.
                var personEntity = getSavedEntity(personDto.Id);
                person = Person.FromDto(personDto, personEntity);
                var addrs = person.PersonAddresses;

                // Addresses are detached while the person is saved, so the person gets its Id
                // first. SaveAddresses can then stamp that Id on each address as PersonId and
                // reattach only the saved entries.
                person.PersonAddresses = null;
                persistenceManager.Save<Person>(person);
                person.PersonAddresses = SaveAddresses(persistenceManager, person.Id, addrs);
            }
            return person;
        }

        private Person getSavedEntity(string personId)
        {
            // Returns null when personId is null or empty or when no row matches. Otherwise it
            // returns the first match.
            Person personEntity = null;
            if (!string.IsNullOrEmpty(personId))
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager uow = persistenceManager.CdrPersistenceManager())
                {
                    string queryStr = "select p from Dorneno.Kcs.Persons.Entities.Person p WHERE p.Id = :Id";
                    var query = uow.Session.CreateQuery(queryStr);
                    query.SetParameter("Id", personId);
                    query.SetTimeout(-1);
                    IList<Person> persons = query.List<Person>();
                    if (persons.Count > 0)
                    {
                        personEntity = persons[0];
                    }
                }

            }

            return personEntity;


        }

        /// <summary>
        /// Insert person address data in cdr database
        /// </summary>
        /// <param name="persistenceManager">persistence manager</param>
        /// <param name="personId">person Id</param>
        /// <param name="personAddresses">person addresses</param>
        /// <returns>inserted person addresses</returns>
        private HashSet<PersonAddress> SaveAddresses(IPersistenceManager persistenceManager, string personId, ISet<PersonAddress> personAddresses)
        {
            // Null or empty input yields an empty set. The returned set holds only the entries
            // that were actually saved, so skipped entries drop off the person.
            HashSet<PersonAddress> insertedPersonAddresses = new HashSet<PersonAddress>();

            if (personAddresses != null && personAddresses.Count > 0)
            {
                foreach (PersonAddress addr in personAddresses)
                {
                    // An entry without an Address has nothing to store (its AddressId is not
                    // null) and is left out.
                    if (addr.Address == null)
                    {
                        continue;
                    }

                    // An address with no country name has its country cleared.
                    if (addr.Address.Country != null && addr.Address.Country.Name != null)
                    {
                        //save Country
                        addr.Address.Country = SaveCountry(persistenceManager, addr.Address.Country);
                    }
                    else
                    {
                        addr.Address.Country = null;
                    }

                    // Each address is linked to the person through PersonId, using the Id the
                    // person got when it was saved.
                    addr.PersonId = personId;

                    persistenceManager.Save<PersonAddress>(addr);
                    insertedPersonAddresses.Add(addr);
                }
            }

            return insertedPersonAddresses;
        }

        /// <summary>
        /// Save country.
        /// </summary>
        /// <param name="persistenceManager">persistence manager</param>
        /// <param name="country">country</param>
        /// <returns>saved country</returns>
        private Country SaveCountry(IPersistenceManager persistenceManager, Country country)
        {
            // Both sides are uppercased, so the match ignores case: a country named "spain" reuses
            // a stored "Spain" row. Only when no row matches is the passed country saved as a new
            // row. If several rows match, the first one is used.
            var query = persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Core.Entities.Country c where upper(c.Name)=:Name");
            query.SetParameter("Name", country.Name.ToUpperInvariant());
            query.SetTimeout(-1);

            IList<Country> lst = query.List<Country>();

            if (lst != null && lst.Count > 0)
            {
                return lst[0];
            }
            else
            {
                persistenceManager.Save<Country>(country);
                return country;
            }
        }

        /// <summary>
        /// Send create or update person response
        /// </summary>
        private async Task SendCreateOrUpdatePersonResponse(PersonDto personDto, ActionResult result, Message message)
        {
            // MessageId is copied from the rbs2-corr-id header of the message being handled. That
            // makes this method depend on running inside a Rebus message context.
            var createOrUpdatePersonResponse = new CreateOrUpdatePersonResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                PersonDto = personDto,
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            // The response is built through InstantiateFrom from the original request message
            // before it is sent.
            var returnResponse = createOrUpdatePersonResponse.InstantiateFrom<Message, CreateOrUpdatePersonResponse>(message);

            // A request that came from the Organizations Cdr handler is answered on the
            // ORGANIZATION_CDR queue. Every other request is answered on its ReturnAddress.
            if (message.FromHandler != null && message.FromHandler == "Dorneno.Kcs.Organizations.Cdr")
            {
                await AldevikBus.Send(Bus, ComponentQueueName.ORGANIZATION_CDR, returnResponse);
            }
            else
            {
                await AldevikBus.Send(Bus, message.ReturnAddress, returnResponse);
            }
        }
    }
}
