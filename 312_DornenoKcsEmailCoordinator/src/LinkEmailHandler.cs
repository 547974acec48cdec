/*
 * Handles a LinkEmailRequest in three steps. It saves the link through LinkEmailManager. Only if
 * that save succeeded does it send an edit command that sets or clears the email address on the
 * linked person or organization. Finally it sends a LinkEmailResponse with the outcome to the
 * EMAIL hub queue. A failure in any step is logged and turned into an
 * EmailBusinessExceptionMessage sent to that same queue rather than rethrown.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Core.Exceptions;
using RebusHost;


namespace Dorneno.Kcs.Email.Coordinator
{
    public class LinkEmailHandler : IHandleMessages<LinkEmailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        private ILog _logger;

        public LinkEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkEmailHandler));
        }
        public async Task Handle(LinkEmailRequest message)
        {
            try
            {
                // Unknown survives when LinkEmailDto is null: nothing is saved or updated, yet a
                // response with Result Unknown and a null LinkEmailDto is still sent.
                ActionResult resultAction = ActionResult.Unknown;

                if (message.LinkEmailDto != null)
                {
                    resultAction = SaveLinkEmail(message);
                }

                // For example, if the save returns false the result is Error, the person or
                // organization is left alone, and the response carries Error.
                if (resultAction == ActionResult.Success)
                {
                    await UpdatePersonOrOrganizationSocialFields(message);
                }

                // The response goes out only after any update command was sent; if sending that
                // command throws, the catch sends the exception message instead of this response.
                await SendLinkEmailResponse(message.LinkEmailDto, resultAction, message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, exceptionMessage);
                }
            }
        }

        private ActionResult SaveLinkEmail(LinkEmailRequest message)
        {
            if (!LinkEmailManager.SaveLinkEmail(message.LinkEmailDto, message.OperationMode))
            {
                return ActionResult.Error;
            }

            return ActionResult.Success;
        }

        private async Task UpdatePersonOrOrganizationSocialFields(LinkEmailRequest message)
        {
            // Person is tested first and needs both a PersonDto and a TargetType equal to
            // StringFunctions.ToString(EntityFqdn.Person); if neither branch matches, no command
            // is sent and the response still reports Success.
            if (message.PersonDto != null && message.LinkEmailDto.TargetType == StringFunctions.ToString(EntityFqdn.Person))
            {
                // The message's own PersonDto is changed in place: Undo clears the address to an
                // empty string, and any other mode writes LinkEmailDto.SourceId.
                message.PersonDto.EmailAddress = message.OperationMode == RecordOperationMode.Undo ? string.Empty : message.LinkEmailDto.SourceId;

                var command = new CreateOrUpdatePersonRequest
                {
                    PersonDto = message.PersonDto,
                    SessionId = message.SessionId,
                    UICulture = message.UICulture,
                    UserId = message.UserId,
                    FromHandler = GetType().Namespace,
                    Mode = RecordOperationMode.Edit
                };

                // The command goes to the queue named by TargetSource and always uses Edit mode,
                // whatever OperationMode the request had.
                await AldevikBus.Send(Bus, message.LinkEmailDto.TargetSource, command);
            }
            else if (message.OrganizationDto != null && message.LinkEmailDto.TargetType == StringFunctions.ToString(EntityFqdn.Organization))
            {
                // Same rule as for persons: Undo empties the organization's address, and other
                // modes set it to SourceId.
                message.OrganizationDto.EmailAddress = message.OperationMode == RecordOperationMode.Undo ? string.Empty : message.LinkEmailDto.SourceId;

                var command = new CreateOrganizationRequest
                {
                    OrganizationDto = message.OrganizationDto,
                    SessionId = message.SessionId,
                    UICulture = message.UICulture,
                    UserId = message.UserId,
                    FromHandler = GetType().Namespace,
                    Mode = RecordOperationMode.Edit
                };

                await AldevikBus.Send(Bus, message.LinkEmailDto.TargetSource, command);
            }
        }

        private async Task SendLinkEmailResponse(LinkEmailDto linkEmailDto, ActionResult result, Message message)
        {
            LinkEmailResponse response = new LinkEmailResponse
                                            {
                                                Handler = GetType().FullName,
                                                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                                                LinkEmailDto = linkEmailDto,
                                                Result = result,
                                                SessionId = message.SessionId,
                                                UniqueId = message.UniqueId
                                            }.InstantiateFrom<Message, LinkEmailResponse>(message);

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }
    }
}
