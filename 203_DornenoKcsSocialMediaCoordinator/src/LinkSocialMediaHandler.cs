/*
 * Saves the link between a social media source and a person or organization through
 * SocialMediaManager, using the request's operation mode. Only when that save succeeds does it
 * change one social field on the person or organization DTO carried by the message and send an
 * edit request for that record to the queue named by the link's TargetSource. A
 * LinkSocialMediaResponse with the outcome then goes to the social media hub queue. If anything
 * throws, the error is logged and a SocialMediaBusinessExceptionMessage goes to the hub in place
 * of that response.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    /// <summary>
    /// Define the action that should be taken when a request about Link Social Media is received.
    /// </summary>
    public class LinkSocialMediaHandler : IHandleMessages<LinkSocialMediaRequest>
    {
        /// <summary>
        /// Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        public LinkSocialMediaHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkSocialMediaHandler));
        }

        public async Task Handle(LinkSocialMediaRequest message)
        {
            try
            {
                // Starts as the cast value -1, so when the message has no LinkSocialMediaDto the
                // save is skipped and this value is what the response reports.
                ActionResult result = (ActionResult)(-1);
                if (message.LinkSocialMediaDto != null)
                    result = SaveLinkSocialMedia(message);
                // A failed save is still answered below with Error, but no person or organization
                // update is sent.
                if (result == ActionResult.Success)
                    await UpdatePersonOrOrganizationSocialFields(message);
                // Sent whether the save succeeded or not, echoing the request's DTO, which may be
                // null.
                await SendLinkSocialMediaResponse(message.LinkSocialMediaDto, result, message);
            }
            catch (Exception ex)
            {
                // Log the exception.   
                _logger.Error(ex);

                // Send an error response to the hub.
                if (Bus != null)
                {
                    // On this path no normal response is sent. If the failure comes after the
                    // entity update was sent, that update has already left.
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, exceptionMessage);
                }
            }
        }

        /// <summary>
        /// This sub save the link social media into CDR database.
        /// </summary>
        /// <param name="message">The link social media request message.</param>
        private ActionResult SaveLinkSocialMedia(LinkSocialMediaRequest message)
        {
            // Turns the manager's boolean into the two action results the hub understands.
            if (SocialMediaManager.SaveLinkSocialMedia(message.LinkSocialMediaDto, message.OperationMode))
                return ActionResult.Success;
            return ActionResult.Error;
        }

        /// <summary>
        /// This sub will update person or organization social fields.
        /// </summary>
        /// <param name="message">he link social media request message.</param>
        private async Task UpdatePersonOrOrganizationSocialFields(LinkSocialMediaRequest message)
        {
            // Update person.
            if (message.PersonDto != null && message.LinkSocialMediaDto.TargetType == StringFunctions.ToString(EntityFqdn.Person))
            {
                // Of the three fields, only the one matching SourceType changes: it is cleared to
                // an empty string on Delete and set to SourceId otherwise, while the other two
                // keep their values. For example, SourceType Twitter, a mode other than Delete and
                // SourceId "x" give TwitterId "x", with WhatsAppNumber and FacebookId unchanged.
                message.PersonDto.WhatsAppNumber = message.LinkSocialMediaDto.SourceType == SocialMediaType.WhatsApp ? (message.OperationMode == RecordOperationMode.Delete ? string.Empty : message.LinkSocialMediaDto.SourceId) : message.PersonDto.WhatsAppNumber;
                message.PersonDto.FacebookId = message.LinkSocialMediaDto.SourceType == SocialMediaType.Facebook ? (message.OperationMode == RecordOperationMode.Delete ? string.Empty : message.LinkSocialMediaDto.SourceId) : message.PersonDto.FacebookId;
                message.PersonDto.TwitterId = message.LinkSocialMediaDto.SourceType == SocialMediaType.Twitter ? (message.OperationMode == RecordOperationMode.Delete ? string.Empty : message.LinkSocialMediaDto.SourceId) : message.PersonDto.TwitterId;
                // The mode is always Edit, even when the link is deleted, because a removal
                // reaches the person only as the cleared field above.
                CreateOrUpdatePersonRequest personCdRequest = new CreateOrUpdatePersonRequest
                {
                    PersonDto = message.PersonDto,
                    SessionId = message.SessionId,
                    UICulture = message.UICulture,
                    UserId = message.UserId,
                    FromHandler = GetType().Namespace,
                    Mode = RecordOperationMode.Edit
                };
                // The target queue comes from TargetSource, so the update goes to the service
                // named by the link, not to the hub.
                await AldevikBus.Send(Bus, RebusConfigSettings.GetFullQueueName(message.LinkSocialMediaDto.TargetSource), personCdRequest);
            }
            else if (message.OrganizationDto != null && message.LinkSocialMediaDto.TargetType == StringFunctions.ToString(EntityFqdn.Organization))
            {
                // Update organization.
                message.OrganizationDto.WhatsAppNumber = message.LinkSocialMediaDto.SourceType == SocialMediaType.WhatsApp ? (message.OperationMode == RecordOperationMode.Delete ? string.Empty : message.LinkSocialMediaDto.SourceId) : message.OrganizationDto.WhatsAppNumber;
                // Same rule as the person branch. This branch is reached only when the person
                // condition fails. If TargetType matches neither entity, or the matching DTO is
                // null, nothing is sent.
                message.OrganizationDto.FacebookId = message.LinkSocialMediaDto.SourceType == SocialMediaType.Facebook ? (message.OperationMode == RecordOperationMode.Delete ? string.Empty : message.LinkSocialMediaDto.SourceId) : message.OrganizationDto.FacebookId;
                message.OrganizationDto.TwitterId = message.LinkSocialMediaDto.SourceType == SocialMediaType.Twitter ? (message.OperationMode == RecordOperationMode.Delete ? string.Empty : message.LinkSocialMediaDto.SourceId) : message.OrganizationDto.TwitterId;
                // Organizations are updated through a CreateOrganizationRequest that also carries
                // Mode Edit.
                CreateOrganizationRequest organizationCdRequest = new CreateOrganizationRequest
                {
                    OrganizationDto = message.OrganizationDto,
                    SessionId = message.SessionId,
                    UICulture = message.UICulture,
                    UserId = message.UserId,
                    FromHandler = GetType().Namespace,
                    Mode = RecordOperationMode.Edit
                };
                await AldevikBus.Send(Bus, RebusConfigSettings.GetFullQueueName(message.LinkSocialMediaDto.TargetSource), organizationCdRequest);
            }
        }


        /// <summary>
        /// This sub send the link social media response back to the hub.
        /// </summary>
        /// <param name="linkSocialMediaDto">The link social media data transfer object.</param>
        /// <param name="result">The link social media action result.</param>
        /// <param name="message">The client process request message.</param>
        private async Task SendLinkSocialMediaResponse(LinkSocialMediaDto linkSocialMediaDto, ActionResult result, Message message)
        {
            // MessageId copies the incoming message's correlation id header so the hub can pair
            // this response with its request. The header must be present for the lookup to
            // succeed.
            LinkSocialMediaResponse linkSocialMediaResponse = new LinkSocialMediaResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                LinkSocialMediaDto = linkSocialMediaDto,
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };
            await AldevikBus.Send(_bus, HubQueueName.SOCIALMEDIA, linkSocialMediaResponse);
        }
    }
}
