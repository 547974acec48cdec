/*
 * Handles CreateOrUpdatePersonRequest messages by sending a person's changed contact details to
 * the remote service behind DeelnemerConnection and replying to the request's return address.
 * Handle drops requests that have no person, no id or a different ObjectSource, checks the user's
 * add or edit right, and turns any exception into a PersonBusinessExceptionMessage that goes back
 * in place of a response. CreateOrUpdatePerson reads the stored person and sends one update per
 * changed phone, mobile or email value, stopping at the first failure. Its finally block closes
 * the connection. SendCreateOrUpdatePersonResponse builds the reply.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Deelnemers = Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;

namespace Dorneno.Kcs.Persons.Eduarte
{
    public class CreateOrUpdatePersonHandler : IHandleMessages<CreateOrUpdatePersonRequest>
    {
        readonly IBus _bus;
        private ILog _logger;
        public IBus Bus => _bus;
        public CreateOrUpdatePersonHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof (CreateOrUpdatePersonHandler));
        }
        public async Task Handle(CreateOrUpdatePersonRequest requestMessage)
        {
            try
            {
                // Only requests whose person has an id and whose ObjectSource equals this
                // handler's namespace are processed. All others are dropped with no reply and no
                // log entry.
                if (requestMessage.PersonDto != null && !string.IsNullOrEmpty(requestMessage.PersonDto.Id) && requestMessage.PersonDto.ObjectSource == GetType().Namespace)
                {
                    // New mode needs the Add right on Person, and every other mode needs the Edit
                    // right. A refused request is only logged and gets no reply.
                    if (AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId, GetType().Namespace, (requestMessage.Mode == RecordOperationMode.New) ? OperationType.Add : OperationType.Edit))
                    {
                        await CreateOrUpdatePerson(requestMessage);
                    }
                    else
                    {
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit person without having privilege of the operation", requestMessage.UserId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed here, so Rebus does not retry the message. This
                // includes a non-numeric person Id that makes Convert.ToInt32 throw. The caller
                // gets an exception message built from the request and the exception instead.
                _logger.Error(ex);
                if (Bus != null)
                {
                    var personBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, personBusinessExceptionMessage);
                }
            }
        }

        private async Task CreateOrUpdatePerson(CreateOrUpdatePersonRequest requestMessage)
        {
            // The connection is built from the configured API URL and the requesting user's logon
            // name. It must be initialised before use, and the finally block closes it even when a
            // service call throws.
            DeelnemerConnection serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, requestMessage.LogOnName);
            try
            {

            serviceConnection.InitConnection();

            // A null client after InitConnection means the connection failed. In that case only an
            // error is logged and no response is sent.
            if (serviceConnection.ConnectClient != null)
            {
                // Starts as Success so the first comparison can run. Each later update runs only
                // while every earlier one succeeded, and the final value is the Result of the
                // response.
                ActionResult communicationStatus = ActionResult.Success;

                PersonDto personDto = requestMessage.PersonDto;
                // Loads the stored person so each field can be compared. If the lookup returns
                // null, every update is skipped and the response reports Success with the
                // request's dto unchanged.
                PersonDto oldPersonDto = EduarteHelper.ToPersonDto(serviceConnection.ConnectClient.getDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(requestMessage.PersonDto.Id)));
                if (oldPersonDto != null)
                {
                    // Phone and mobile are compared by ordinal rules, ignoring case. A change
                    // sends that single value under its own type code, and any status other than
                    // Success from the service turns the result into Error.
                    if (string.Compare(oldPersonDto.PhoneNumber, personDto.PhoneNumber, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        var contactInfo = new Deelnemers.contactgegeven();
                        contactInfo.soort = new Deelnemers.soortContactgegeven();
                        contactInfo.soort.code = "T";
                        contactInfo.contactgegeven1 = personDto.PhoneNumber;
                        communicationStatus = serviceConnection.ConnectClient.updateContactgegevens(HandlerSettings.ApiKey, Convert.ToInt64(personDto.Id), contactInfo).status == Deelnemers.verwerkingsstatus.Success ? ActionResult.Success : ActionResult.Error;
                    }
                    if (communicationStatus == ActionResult.Success && string.Compare(oldPersonDto.MobileNumber, personDto.MobileNumber, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        var contactInfo = new Deelnemers.contactgegeven();
                        contactInfo.soort = new Deelnemers.soortContactgegeven();
                        contactInfo.soort.code = "G";
                        contactInfo.contactgegeven1 = personDto.MobileNumber;
                        communicationStatus = serviceConnection.ConnectClient.updateContactgegevens(HandlerSettings.ApiKey, Convert.ToInt64(personDto.Id), contactInfo).status == Deelnemers.verwerkingsstatus.Success ? ActionResult.Success : ActionResult.Error;
                    }

                    // An address that does not contain the configured domain counts as private. It
                    // is not sent as the main email; it is copied into the first Url-typed
                    // additional field and sent from there.
                    var isUsingAsOutlookEmail = IsPrivateEmail(personDto.EmailAddress);
                    // Unlike the phone fields, the email uses case-sensitive equality, so a change
                    // in letter case alone triggers an update.
                    if (communicationStatus == ActionResult.Success && oldPersonDto.EmailAddress != personDto.EmailAddress && !isUsingAsOutlookEmail)
                    {
                        var contactInfo = new Deelnemers.contactgegeven();
                        contactInfo.soort = new Deelnemers.soortContactgegeven();
                        contactInfo.soort.code = "GE";
                        contactInfo.contactgegeven1 = personDto.EmailAddress;
                        communicationStatus = serviceConnection.ConnectClient.updateContactgegevens(HandlerSettings.ApiKey, Convert.ToInt64(personDto.Id), contactInfo).status == Deelnemers.verwerkingsstatus.Success ? ActionResult.Success : ActionResult.Error;
                    }

                    // This update needs a Url-typed additional field on both the stored and the
                    // requested person, and only the first such field of each is compared.
                    var oldPersonEmail = oldPersonDto.AdditionalInfoFields.FirstOrDefault(a => a.ValueType == FieldDataType.Url);
                    var newPersonEmail = personDto.AdditionalInfoFields.FirstOrDefault(a => a.ValueType == FieldDataType.Url);
                    // Example: for a private address, the request's Url field takes that address.
                    // If it then differs from the stored Url value, it is sent under the type code
                    // used below.
                    if (isUsingAsOutlookEmail && newPersonEmail != null)
                        newPersonEmail.Value = personDto.EmailAddress;
                    if (communicationStatus == ActionResult.Success && oldPersonEmail != null && newPersonEmail != null && oldPersonEmail.Value != newPersonEmail.Value)
                    {
                        var contactInfo = new Deelnemers.contactgegeven();
                        contactInfo.soort = new Deelnemers.soortContactgegeven();
                        contactInfo.soort.code = "E";
                        contactInfo.contactgegeven1 = newPersonEmail.Value;
                        communicationStatus = serviceConnection.ConnectClient.updateContactgegevens(HandlerSettings.ApiKey, Convert.ToInt64(personDto.Id), contactInfo).status == Deelnemers.verwerkingsstatus.Success ? ActionResult.Success : ActionResult.Error;
                    }
                    // Link and unlink, the caller-id refresh and private-field filtering happen
                    // only when every attempted update succeeded. On Error the response carries
                    // the dto as received.
                    if (communicationStatus == ActionResult.Success)
                    {
                        // Social media and email link and unlink are skipped when FromHandler
                        // names one of the three coordinators listed here. An empty FromHandler
                        // always runs them.
                        if (string.IsNullOrEmpty(requestMessage.FromHandler) || (!string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.SocialMedia.Coordinator", StringComparison.OrdinalIgnoreCase) && !string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.Email.Coordinator", StringComparison.OrdinalIgnoreCase) && !string.Equals(requestMessage.FromHandler, "Dorneno.Kcs.Phone.Coordinator", StringComparison.OrdinalIgnoreCase)))
                        {
                            SocialMediaManager.UpdateSocialMediaLinkUnlinkForPerson(personDto);
                            LinkEmailManager.UpdateEmailLinkUnlinkForPerson(personDto);
                        }
                        // Caller ids for the person are rebuilt from the current phone and mobile
                        // numbers on every successful pass, whichever handler sent the request.
                        CallerIdHelper.DeleteAndAddCallerId(personDto.Id, StringFunctions.ToString(EntityFqdn.Person), personDto.ObjectSource, personDto.PhoneNumber, personDto.MobileNumber);
                        // The response dto is reduced to the fields the requesting user may see,
                        // using that user's private-field list for Person in this namespace.
                        var fields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, requestMessage.UserId, GetType().Namespace);
                        personDto = Person.ToPrivateDto(personDto, fields);
                    }
                }

                await SendCreateOrUpdatePersonResponse(personDto, communicationStatus, requestMessage);
            }
            else
            {
                _logger.Error("Failed to initialize Dorneno Connect Connection!!!");
            }
            }
            finally
            {
            serviceConnection.CloseConnection();
            }
        }


        /// <summary>
        /// Returns true only when both the address and the configured domain are non-empty and the
        /// address does not contain the domain anywhere, ignoring case. An empty domain setting
        /// makes every address non-private.
        /// </summary>
        private static bool IsPrivateEmail(string emailAddress)
        {
            var result = false;
            if (!string.IsNullOrEmpty(emailAddress) && !string.IsNullOrEmpty(HandlerSettings.DomainAddress))
            {
                result = emailAddress.IndexOf(HandlerSettings.DomainAddress, StringComparison.OrdinalIgnoreCase) == -1;
            }
            return result;
        }

        private async Task SendCreateOrUpdatePersonResponse(PersonDto personDto, ActionResult result, CreateOrUpdatePersonRequest requestMessage)
        {
            var responseMessage = new CreateOrUpdatePersonResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                PersonDto = personDto,
                Result = result,
                SessionId = requestMessage.SessionId
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }
    }
}
