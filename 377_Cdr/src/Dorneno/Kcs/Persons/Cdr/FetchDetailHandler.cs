namespace Dorneno.Kcs.Persons.Cdr
{
    #region References

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Persons.Dtos;
    using Dorneno.Kcs.Persons.Entities;
    using Dorneno.Kcs.Persons.Messages;
    using Dorneno.Kcs.Users.Authorization;
    using log4net;
    using NHibernate.Linq;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Rebus.Pipeline;
    #endregion

    #region FetchDetailHandler

    /// <summary>
    /// Provides a class for returning a Person added in the database with Person Dto based on the Person Id provided.
    /// </summary>    
    [Schema(ClassType.Message)]
    public class FetchDetailHandler : IHandleMessages<FetchPersonDetailRequest>
    {
        #region Private Attributes

        /// <summary>
        /// The _bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchDetailHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        /// <summary>
        /// Handles the Message. Fetches the detail of the Person based on the Id.
        /// If it is present then sends a message back using the Bus.Send.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns></returns>
        public async Task Handle(FetchPersonDetailRequest message)
        {
            // Failures are logged and sent back to the return address as a business exception
            // message rather than rethrown.
            try
            {
                // Make sure that the Dto that is attached to this Request is not null
                // Also check that this Person has a value in the ObjectSource field and
                // that this handler is supposed to execute the operation as configured in register.xml
                var partialDto = message.PartialDto;
                
                // Checked in this order: a missing DTO or empty Id stops before the rights lookup,
                // and the source check comes last.
                if (null == partialDto || string.IsNullOrEmpty(partialDto.Id) ||
                        !AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, GetType().Namespace, OperationType.View) ||
                        string.Compare(partialDto.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // No response is sent at all when a check fails, unlike the delete handler,
                    // which always replies.
                    return;
                }

                // May be null when no person has this Id; the response is still sent with a null
                // DetailDto.
                var personDto = FetchPerson(partialDto, message.UserId);

                // Forward the message back to the caller
                await SendFetchPersonDetailResponse(personDto, message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);

                // Check if this handler is attached to a bus
                if (Bus != null)
                {
                    var businessExceptionMessage =
                        ExceptionTransmitter.GetMessageUsingException
                            <PersonBusinessExceptionMessage>(message, exception);

                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the detail of the Person based on the Id, creates and returns a
        /// PersonDto with partial information.
        /// </summary>
        /// <param name="partialDto">The partialDto.</param>
        /// <param name="userId">The userId.</param>
        /// <returns>Dto of persons.</returns>
        private PersonDto FetchPerson(BaseDto partialDto, string userId)
        {
            PersonDto fetchPersonDto = null;
            // Handle already rejects a null DTO, so this guard only matters for other callers.
            if (null == partialDto)
            {
                return fetchPersonDto;
            }

            using (var persistanceManager = new PersistenceManager())
            {
                using (var databaseConnection = persistanceManager.CdrPersistenceManager())
                {
                    var q = $"select p from {typeof(Person).ToString()} p WHERE p.Id=:id";
                    var query = databaseConnection.Session.CreateQuery(q);
                    query.SetParameter("id", partialDto.Id);
                    // Distinct removes duplicate rows the query may return, so element 0 is a
                    // single person.
                    var personList = query.List<Person>().Distinct().ToList<Person>();
                    // Set after List has already run, so this timeout does not apply to the query
                    // above.
                    query.SetTimeout(-1);

                    if (personList == null || !personList.Any())
                    {
                        return fetchPersonDto;
                    }
              
                    // Fields listed here are hidden in the DTO for this user, so two users can
                    // receive different details for one person.
                    var privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, userId, GetType().Namespace);
                    fetchPersonDto = Person.ToDto(personList[0], privateFields);
                    // Stamps this layer as the source so that follow-up requests on the DTO are
                    // routed back here.
                    fetchPersonDto.ObjectSource = GetType().Namespace;
                }
            }

            return fetchPersonDto;
        }

        /// <summary>
        /// Sends the fetch person detail response.
        /// </summary>
        /// <param name="personDto">The person Dto.</param>
        /// <param name="message">The message.</param>
        private async Task SendFetchPersonDetailResponse(PersonDto personDto, FetchPersonDetailRequest message)
        {
            var response = new FetchPersonDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = personDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };

            var fetchPersonResponse = response.InstantiateFrom<FetchPersonDetailRequest, FetchPersonDetailResponse>(message);
            // Fetch replies go to the request's return address, not to a hub queue.
            await AldevikBus.Send(Bus, message.ReturnAddress, fetchPersonResponse);
        }

        #endregion
    }

    #endregion
}
