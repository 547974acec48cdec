/// <summary>
/// The OrganizationStUFHandler library contains the wrapper and other classes for the
/// handlers that interact for organization instances with an external source
/// </summary>
namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    using Rebus.Bus;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Organizations.Dtos;
    using Dorneno.Kcs.Organizations.Messages;
    using log4net;
    using Dorneno.Kcs.Users.Authorization;
    using Dorneno.Kcs.SupportClasses.AllHandlers;
    using Dorneno.Kcs.SupportClasses.Phone;

    /// <summary>
    /// Handles the CreateOrganizationRequest message.
    /// </summary>
    public class CreateOrganizationHandler
    {
        ILog _logger;
        readonly IBus _bus;
        String _objectSource;
        HandlerSettings _handlerSettings;
        public IBus Bus { get{ return _bus; } }

        /// <summary>
        /// Initializes a new instance of the  <see cref="CreateOrganizationHandler"/> class.
        /// </summary>
        /// <param name = "bus">
        /// </param>
        /// <param name = "objectSource" ></param>
        public CreateOrganizationHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(CreateOrganizationHandler));
        }

        /// <summary>
        /// Handle the CreateOrganizationRequest message.
        /// </summary>
        /// <param name="requestMessage">
        /// The request message.
        /// </param>
        public async Task Handle(CreateOrganizationRequest requestMessage, IDictionary<string, string> settings)
        {
            try
            {

                // Settings are rebuilt from the dictionary on every call and kept in a field, so
                // one instance handling messages concurrently would share whichever settings were
                // stored last.
                _handlerSettings = new HandlerSettings(settings);
                // && binds tighter than ||, so Add depends only on CanPerformAddOperation, while
                // Edit is taken only when the organization's ObjectSource equals this handler's
                // source, ignoring case. Any other mode, or an Edit from another source, is
                // dropped silently with no reply.
                if (_handlerSettings.CanPerformAddOperation && requestMessage.Mode == RecordOperationMode.New ||
                    (requestMessage.Mode == RecordOperationMode.Edit &&
                     String.Compare(requestMessage.OrganizationDto.ObjectSource, _objectSource,
                                    StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // The rights check uses this class's namespace, and Add maps to
                    // OperationType.Add while Edit maps to Modify. A refused user gets only a log
                    // entry and no reply on the bus.
                    if (AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId,
                                                              GetType().Namespace, (requestMessage.Mode == RecordOperationMode.New) ? OperationType.Add : OperationType.Edit))
                    {
                        // Its response is sent before it returns, so the try block watches the send
                        // and its exceptions reach the catch below.
                        CreateOrganization(requestMessage);
                    }
                    else
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit organization without having privilege of the operation", requestMessage.UserId);

                }


            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The error reply is sent only when a bus exists; without one the exception is
                // only logged and the caller gets no response.
                if (Bus != null)
                {
                    // The business exception message is built from the request, so it carries the
                    // request's context back to the ReturnAddress.
                    BusinessExceptionMessage busEx = ExceptionTransmitter.GetMessageUsingException <OrganizationBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, busEx);

                }
            }
        }

        /// <summary>
        /// Create organization based on request type.
        /// </summary>
        /// <param name="requestMessage">Create organization request message.</param>
        void CreateOrganization(CreateOrganizationRequest requestMessage)
        {
            // A request with no OrganizationDto produces no response in either mode.
            if (requestMessage.OrganizationDto != null)
            {
                if (requestMessage.Mode == RecordOperationMode.New)
                {
                    // An Add that passed the checks is still answered with Reject and nothing is
                    // stored; only Edit leads to a save.
                    SendCreateOrganizationResponse(requestMessage.OrganizationDto, ActionResult.Denied, requestMessage).GetAwaiter().GetResult();

                }
                else if (requestMessage.Mode == RecordOperationMode.Edit)
                {
                    SendCreateOrganizationResponse(requestMessage.OrganizationDto, ActionResult.Success, requestMessage).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Sends the create organization response.
        /// </summary>
        /// <param name="organizationDto">The organization data.</param>
        /// <param name="result">The result.</param>
        /// <param name="message">The request message.</param>
        async Task SendCreateOrganizationResponse(OrganizationDto organizationDto, ActionResult result, Message message)
        {
            var createOrganizationResponse = new CreateOrganizationResponse();
            createOrganizationResponse.Handler = GetType().FullName;
            // The MessageId comes from the Rebus correlation-id header of the message being
            // handled. The indexer throws if that header is absent, and the read must happen while
            // MessageContext.Current is still set.
            createOrganizationResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            createOrganizationResponse.OrganizationDto = organizationDto;
            createOrganizationResponse.Result = result;
            createOrganizationResponse.SessionId = message.SessionId;
            // Fields shared with the request are copied onto the response from the request
            // message.
            CreateOrganizationResponse response = createOrganizationResponse.InstantiateFrom<Message, CreateOrganizationResponse>(message);

            // The reply goes out before anything is saved, so an Accept has already been sent even
            // if the save or linking below fails.
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
            if (result == ActionResult.Success)
            {
                // The phone number is normalised before saving, so the stored record and the
                // caller-id entry use the same parsed form.
                organizationDto.PhoneNumber = PhoneNumberParser.ParseNumber(organizationDto.PhoneNumber);
                //Saves organization DTO
                using (ExternalEntityDataManager externalEntityDataManager = new ExternalEntityDataManager())
                {
                    // The Id passed to the caller-id helper below is read after Save returns.
                    externalEntityDataManager.Save(organizationDto);
                }

                //Truncate and insert the phoneNumber in the callerId table
                CallerIdHelper.DeleteAndAddCallerId(organizationDto.Id,
                    StringFunctions.ToString(EntityFqdn.Organization),
                    organizationDto.ObjectSource,
                    organizationDto.PhoneNumber,
                    string.Empty);

                //Its required to update organization linking with external message sources, when creating the organizations through coordinator.
                if (String.IsNullOrEmpty(message.FromHandler) || (!String.Equals(message.FromHandler, "Dorneno.Kcs.SocialMedia.Coordinator", StringComparison.OrdinalIgnoreCase) && !String.Equals(message.FromHandler, "Dorneno.Kcs.Email.Coordinator", StringComparison.OrdinalIgnoreCase) && !String.Equals(message.FromHandler, "Dorneno.Kcs.Phone.Coordinator", StringComparison.OrdinalIgnoreCase)))
                {
                    //Links social media messages which has social media account as organization's account
                    SocialMediaManager.UpdateSocialMediaLinkUnlinkForOrganization(organizationDto);
                    //Links Email messages if sender email matches the organization's stored email.
                    LinkEmailManager.UpdateEmailLinkUnlinkForOrganization(organizationDto);
                }
            }
        }
    }
}
