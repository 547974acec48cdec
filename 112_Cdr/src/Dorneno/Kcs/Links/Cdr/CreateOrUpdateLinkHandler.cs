/*
 * Handles CreateOrUpdateLinkRequest messages by building a Link entity from the request's DTO and
 * saving it through a CDR persistence session. It then replies to the hub's LINK queue with a
 * CreateOrUpdateLinkResponse carrying the saved link, and for links that already had an Id,
 * UpdateLinkDetail runs after that reply. A missing DTO gets an Error reply. Any exception is
 * logged, forwarded to the hub as a LinkBusinessExceptionMessage and then answered with an Error
 * reply, so while a bus is present the requester gets a response on every path.
 */
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Links.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using log4net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Rebus;
using Dorneno.Kcs.Core.Global;
using ActionResult = Dorneno.Kcs.Core.Messages.ActionResult;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Link = Dorneno.Kcs.Links.Entities.Link;
using LinkDto = Dorneno.Kcs.Links.Dtos.LinkDto;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Links.Cdr
{
    public class CreateOrUpdateLinkHandler : IHandleMessages<CreateOrUpdateLinkRequest>
    {
        private readonly IBus _bus;
        ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public CreateOrUpdateLinkHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdateLinkHandler));
        }

        public async Task Handle(CreateOrUpdateLinkRequest requestMessage)
        {
            try
            {
                if (requestMessage.LinkDto != null)
                {
                    // An empty Id marks a new link, so only new links get the requesting user
                    // recorded as their creator.
                    if (string.IsNullOrEmpty(requestMessage.LinkDto.Id))
                    {
                        requestMessage.LinkDto.CreatedById = requestMessage.UserId;
                    }
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager session = persistenceManager.CdrPersistenceManager())
                        {
                            Link link = Link.FromDto(requestMessage.LinkDto);
                            session.Save<Link>(link);

                            // The reply's DTO is rebuilt from the saved entity rather than taken
                            // from the request, so it reflects the entity as it stands after Save.
                            LinkDto linkDto = Link.ToDto(link);
                            linkDto.ObjectSource = GetType().Namespace;
                            await SendCreateOrUpdateLinkResponse(requestMessage, linkDto, ActionResult.Ok);

                            // This check reads the request's DTO, not the saved entity, so a
                            // create never reaches UpdateLinkDetail; an update does, and only
                            // after the Ok reply has already been sent.
                            if (!string.IsNullOrEmpty(requestMessage.LinkDto.Id))
                            {
                                new UpdateLinkDetail().Update(requestMessage.LinkDto);
                            }
                        }
                    }
                }
                else
                {
                    await SendCreateOrUpdateLinkResponse(requestMessage, null, ActionResult.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // With no bus nothing can be sent, so in that case the exception is only logged.
                if (Bus != null)
                {

                    // Serialisable version of the Error
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<LinkBusinessExceptionMessage>(requestMessage, ex);

                    // send the exception info back to the hub
                    await AldevikBus.Send(Bus, HubQueueName.LINK, exceptionMessage);

                    await SendCreateOrUpdateLinkResponse(requestMessage, null, ActionResult.Error);
                }
            }
        }

        private async Task SendCreateOrUpdateLinkResponse(CreateOrUpdateLinkRequest requestMessage, LinkDto linkDto, ActionResult result)
        {
            // MessageId copies the correlation-id header of the message being handled, which
            // relies on MessageContext.Current, so this method only works while a Rebus handler
            // call is in progress.
            CreateOrUpdateLinkResponse createOrUpdateLinkResponse =
                new CreateOrUpdateLinkResponse
                {
                    Handler = GetType().FullName,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    SessionId = requestMessage.SessionId,
                    UniqueId = requestMessage.UniqueId,
                    LinkDto  = linkDto,
                    Result = result
                };

            // What gets sent is the object returned by InstantiateFrom applied with the request,
            // not the initializer-built object itself.
            CreateOrUpdateLinkResponse response = createOrUpdateLinkResponse.InstantiateFrom<CreateOrUpdateLinkRequest, CreateOrUpdateLinkResponse>(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.LINK, response);
        }
    }
}
