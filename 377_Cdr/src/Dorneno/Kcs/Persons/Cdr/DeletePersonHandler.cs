namespace Dorneno.Kcs.Persons.Cdr
{
    #region References

    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Persons.Entities;
    using Dorneno.Kcs.Persons.Messages;
    using Dorneno.Kcs.SupportClasses.AllHandlers;
    using Dorneno.Kcs.SupportClasses.Phone;
    using Dorneno.Kcs.Users.Authorization;
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Rebus.Pipeline;

    #endregion

    #region DeletePersonHandler

    /// <summary>
    /// The DeletePersonHandler class.
    /// </summary>
    public class DeletePersonHandler : IHandleMessages<DeletePersonRequest>
    {
        #region Private attributes

        /// <summary>
        /// The _bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletePersonHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public DeletePersonHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeletePersonHandler));
        }

        /// <summary>
        /// Handles the DeletePersonRequest Message by checking
        /// if the Person is present in the repository then
        /// delete the person and all its dependent entities.
        /// </summary>
        /// <param name="requestMessage">The requestMessage.</param>
        /// <returns></returns>
        public async Task Handle(DeletePersonRequest requestMessage)
        {
            // Any exception from the check, the delete or the reply is logged and, when a bus is
            // attached, reported to the request's return address instead of rethrown.
            try
            {
                // Stays Failure when no DTO is attached or its ObjectSource names another layer,
                // so the hub still gets a reply in those cases.
                var result = ActionResult.Failure;
                
                // Perform an operation if the target method was supposed to be executed on this
                // layer and there is a person to delete in the transaction
                if (requestMessage.PersonDto != null &&
                    string.Compare(requestMessage.PersonDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Perform operation if the logged in user has privilege
                    if (AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId, GetType().Namespace, OperationType.Delete))
                    {
                        // DeletePerson returns Failure, not an error, when no person has the given
                        // Id.
                        result = DeletePerson(requestMessage);
                    }
                    else
                    {
                        result = ActionResult.Denied;
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to delete person without having privilege of the operation", requestMessage.UserId);
                    }
                }

                // Sent for every outcome, including Failure and AccessDenied, so the caller always
                // receives a DeletePersonResponse.
                await SendDeletePersonResponse(result, requestMessage);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);

                // Check if this handler is attached to a bus
                if (Bus != null)
                {
                    var businessExceptionMessage =
                        ExceptionTransmitter.GetMessageUsingException
                            <PersonBusinessExceptionMessage>(requestMessage, exception);

                    // Errors go to the request's ReturnAddress, while normal responses go to the
                    // person hub queue.
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Deletes the person.
        /// </summary>
        /// <param name="requestMessage">The delete request.</param>
        private ActionResult DeletePerson(DeletePersonRequest requestMessage)
        {
            var result = ActionResult.Failure;
            using (var persistanceManager = new PersistenceManager())
            {
                using (var databaseConnection = persistanceManager.CdrPersistenceManager())
                {
                    // Only the Id is bound as a parameter; the entity name comes from the Person
                    // type, so the query text never holds request data.
                    var query = databaseConnection.Session.CreateQuery($"select p from {typeof(Person).ToString()} p WHERE p.Id = :id");
                    query.SetParameter("id", requestMessage.PersonDto.Id);
                    // A timeout of -1 is passed to NHibernate before the query runs, so it takes
                    // effect for this List call.
                    query.SetTimeout(-1);
                    var foundPerson = query.List<Person>();

                    // An unknown Id leaves the result as Failure and touches none of the linked
                    // entries.
                    if (foundPerson != null && foundPerson.Any())
                    {
                        var person = foundPerson[0];

                        // Deleting all entities in the list before deleting the person
                        if (person.PersonAddresses != null && person.PersonAddresses.Any())
                        {
                            foreach (var address in person.PersonAddresses)
                            {
                                // Addresses are deleted one by one before the person, so no
                                // address row is left pointing at a deleted person.
                                databaseConnection.Delete<PersonAddress>(address);
                            }
                        }
                        // Clearing the collection keeps the person's mapping from acting on
                        // addresses that were already deleted above.
                        person.PersonAddresses = null;

                        // The session is closed before the person itself is deleted; keep this
                        // order with the address deletes above.
                        databaseConnection.CloseSession();
                        // The linked social media, e-mail and caller-id entries below are removed
                        // by Id after the person, using the Id still held on the in-memory object.
                        databaseConnection.Delete<Person>(person);

                        // Remove all Linked SocialMedia
                        SocialMediaManager.DeleteSocialMediaLink(person.Id);

                        // Remove all Linked emails
                        LinkEmailManager.DeleteEmailEntityLinked(person.Id);

                        // Remove all Linked caller ids
                        CallerIdHelper.DeleteCallerId(person.Id, StringFunctions.ToString(EntityFqdn.Person), GetType().Namespace);

                        // Success is set only after all linked removals return; a throw in any of
                        // them is handled in Handle, after the person may already be gone.
                        result = ActionResult.Success;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the delete person response.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="message">The message.</param>
        private async Task SendDeletePersonResponse(ActionResult result, Message message)
        {
            _logger.DebugFormat("Sending delete person response with result: {0} ", result.ToString());

            var response = new DeletePersonResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            // Copies the shared message fields from the request onto the response.
            var deletePersonResponse = response.InstantiateFrom<Message, DeletePersonResponse>(message);
            await AldevikBus.Send(Bus, HubQueueName.PERSON, deletePersonResponse);
        }

        #endregion
    }
    #endregion
}
