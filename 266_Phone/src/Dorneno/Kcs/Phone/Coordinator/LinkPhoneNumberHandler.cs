/*
 * Links a phone number to a person or organization through CallerIdHelper. After a successful save
 * that is not a delete, it sends an Edit request that writes the number into the person's mobile
 * or phone field, or into the organization's phone field. That request goes to the queue named by
 * the link's TargetSource. Otherwise, and after the update, a LinkPhoneNumberResponse with the
 * result goes to the PHONE hub queue. Any exception is logged and turned into a
 * PhoneBusinessExceptionMessage instead.
 */
#region

using System;
using System.Threading.Tasks;
using Castle.MicroKernel;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

#endregion

namespace Dorneno.Kcs.Phone.Coordinator
{
    public class LinkPhoneNumberHandler : IHandleMessages<LinkPhoneNumberRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public LinkPhoneNumberHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkPhoneNumberHandler));
        }

        public async Task Handle(LinkPhoneNumberRequest message)
        {
            try
            {
                // Stays None when the request has no link DTO; the response then reports None and
                // nothing is saved.
                ActionResult actionResult = ActionResult.None;
                if (message.LinkPhoneNumberDto != null)
                {
                    actionResult = CallerIdHelper.SaveLinkPhoneNumber(message.LinkPhoneNumberDto, message.OperationMode)
                        ? ActionResult.Success
                        : ActionResult.Failure;
                }
                // Only a successful save that is not a delete pushes the number onto the linked
                // person or organization.
                if (actionResult == ActionResult.Success && message.OperationMode != RecordOperationMode.Delete)
                {
                    await UpdatePersonOrOrganizationSocialFields(message);
                }
                await SendLinkEmailResponse(message.LinkPhoneNumberDto, actionResult, message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Errors are reported on the PHONE queue in place of the normal response; with no
                // bus, only the log entry remains.
                if (Bus != null)
                {
                    var responseMessage = ExceptionTransmitter.GetMessageUsingException<PhoneBusinessExceptionMessage>(message, exception);
                    await
                        AldevikBus.Send(Bus, HubQueueName.PHONE, responseMessage);
                }
            }
        }

        /// <summary>
        /// Writes the linked number into the DTO carried by the request and sends an Edit request
        /// for it. If TargetType matches neither entity, or the matching DTO is null, nothing is
        /// sent.
        /// </summary>
        private async Task UpdatePersonOrOrganizationSocialFields(LinkPhoneNumberRequest message)
        {
            if (message.PersonDto != null && message.LinkPhoneNumberDto.TargetType == StringFunctions.ToString(EntityFqdn.PersonEntity))
            { 
                string extension = string.Empty;
                // A number recognized as mobile goes to MobileNumber and any other to PhoneNumber;
                // the other field keeps the value already in the DTO.
                if (SearchParser.ContainsMobileNumber(message.LinkPhoneNumberDto.SourceId, out extension))
                {
                    message.PersonDto.MobileNumber = message.LinkPhoneNumberDto.SourceId;
                }
                else
                {
                    message.PersonDto.PhoneNumber = message.LinkPhoneNumberDto.SourceId;
                }
                // The forwarded request copies the session, culture and user of the link request.
                var request = new CreateOrUpdatePersonRequest {PersonDto =  message.PersonDto};
                request.SessionId = message.SessionId;
                request.UICulture = message.UICulture;
                request.UserId = message.UserId;
                request.FromHandler = GetType().Namespace;
                request.Mode = RecordOperationMode.Edit;

                await
                    AldevikBus.Send(Bus, message.LinkPhoneNumberDto.TargetSource, request);
            }
            else if (message.OrganizationDto != null && message.LinkPhoneNumberDto.TargetType == StringFunctions.ToString(EntityFqdn.OrganizationEntity))
            {
               
                message.OrganizationDto.PhoneNumber = message.LinkPhoneNumberDto.SourceId;
                var request = new CreateOrganizationRequest { OrganizationDto = message.OrganizationDto };
                request.SessionId = message.SessionId;
                request.UICulture = message.UICulture;
                request.UserId = message.UserId;
                request.FromHandler = GetType().Namespace;
                request.Mode = RecordOperationMode.Edit;
                await
                    AldevikBus.Send(Bus, message.LinkPhoneNumberDto.TargetSource, request);

            }
        }

        /// <summary>
        /// Copies the incoming correlation id header into MessageId so the requester can match the
        /// reply.
        /// </summary>
        private async Task SendLinkEmailResponse(LinkPhoneNumberDto linkEmailDto, ActionResult result, Message message)
        {
            var response = new LinkPhoneNumberResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                LinkPhoneNumberDto = linkEmailDto,
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await
                AldevikBus.Send(Bus,  HubQueueName.PHONE, response);
        }
    }
}
