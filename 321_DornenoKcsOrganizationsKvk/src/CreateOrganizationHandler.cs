/*
 * Processes a CreateOrganizationRequest by checking the sender's rights for the requested mode and
 * then replying to the message's return address. Only a reply that carries Success goes on to
 * store the organization and refresh its caller ID and links. A request with no organization
 * produces nothing. A request whose mode and rights don't match is only logged, and no reply is
 * sent. The reply is sent before any storing, so a failed save happens after the requester already
 * has its answer.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Handlers;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Organizations.Kvk {
   public class CreateOrganizationHandler : IHandleMessages<CreateOrganizationRequest> {
      private readonly IBus _bus;
      private ILog _logger;

      /// <summary>
      /// Exposes the injected bus so SendCreateOrganizationResponse can pass it to AldevikBus.Send.
      /// </summary>
      public IBus Bus { get { return _bus; } }

      public CreateOrganizationHandler(IBus bus) {
         _bus = bus;
         _logger = LogManager.GetLogger(typeof(CreateOrganizationHandler));
      }

      public async Task Handle(CreateOrganizationRequest requestMessage) {
         if (requestMessage.OrganizationDto != null) {
            // Rights are checked per mode: New needs Add rights and Edit needs Edit rights. Each
            // check passes this class's namespace.
            if (requestMessage.Mode == RecordOperationMode.New && AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId, this.GetType().Namespace, OperationType.Add)) {
               await SendCreateOrganizationResponse(requestMessage.OrganizationDto, ActionResult.Failed, requestMessage);
            } else if (requestMessage.Mode == RecordOperationMode.Edit && AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId, this.GetType().Namespace, OperationType.Edit)) {
               await SendCreateOrganizationResponse(requestMessage.OrganizationDto, ActionResult.Success, requestMessage);
            } else {
               _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit organization without having privilege of the operation", requestMessage.UserId);
            }
         }
      }

      private async Task SendCreateOrganizationResponse(OrganizationDto organizationDto, ActionResult result, Message message) {
         var response = new CreateOrganizationResponse() {
            Handler = this.GetType().FullName,
            MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
            OrganizationDto = organizationDto,
            Result = result,
            SessionId = message.SessionId
         };
         CreateOrganizationResponse orgResponseMessage = response.InstantiateFrom<Message, CreateOrganizationResponse>(message);
         await AldevikBus.Send(Bus, message.ReturnAddress, orgResponseMessage);
         if (result == ActionResult.Success) {
            // Normalizes the phone number on the DTO itself, so both the save and the caller ID
            // update below see the parsed number.
            organizationDto.PhoneNumber = PhoneNumberParser.ParseNumber(organizationDto.PhoneNumber);
            using (ExternalEntityDataManager objdata = new ExternalEntityDataManager()) {
               objdata.Save(organizationDto);
            }
            CallerIdHelper.DeleteAndAddCallerId(organizationDto.Id, StringFunctions.ToString(EntityFqdn.Organization), organizationDto.ObjectSource, organizationDto.PhoneNumber, string.Empty);
            // Lower-casing both sides makes the match case-insensitive. Requests from the three
            // coordinators, for example Dorneno.Kcs.Email.Coordinator, skip the social media and
            // email link updates. A null or empty sender runs them.
            if (string.IsNullOrEmpty(message.FromHandler) ||
               ((message.FromHandler.ToLowerInvariant() != "Dorneno.Kcs.SocialMedia.Coordinator".ToLowerInvariant()) &&
               (message.FromHandler.ToLowerInvariant() != "Dorneno.Kcs.Email.Coordinator".ToLowerInvariant()) &&
               (message.FromHandler.ToLowerInvariant() != "Dorneno.Kcs.Phone.Coordinator".ToLowerInvariant()))) {
               SocialMediaManager.UpdateSocialMediaLinkUnlinkForOrganization(organizationDto);
               LinkEmailManager.UpdateEmailLinkUnlinkForOrganization(organizationDto);
            }
         }
      }
   }
}
