using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.Links.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Links.Cdr
{
    /// <summary>
    /// Deletes the link the hub's DeleteLink names (its id) and answers the hub; a request without a
    /// link is answered Invalid, an unknown link Failure.
    /// </summary>
    public class DeleteLinkHandler : IHandleMessages<DeleteLinkRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public DeleteLinkHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteLinkHandler));
        }

        public async Task Handle(DeleteLinkRequest message)
        {
            var response = new DeleteLinkResponse { Handler = GetType().FullName, SessionId = message.SessionId, UserId = message.UserId, UniqueId = message.UniqueId, Result = ActionResult.Invalid };
            try
            {
                if (message.LinkDto != null)
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        var query = cdrPersistenceManager.Session.CreateQuery("select l from Dorneno.Kcs.Links.Entities.Link l where l.Id = :LinkId");
                        query.SetTimeout(-1);
                        query.SetParameter("LinkId", message.LinkDto.Id);
                        var links = query.List<Link>();
                        response.Result = links.Count > 0 ? ActionResult.Success : ActionResult.Failure;
                        if (links.Count > 0)
                        {
                            cdrPersistenceManager.Delete(links[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                response.Result = ActionResult.Error;
                await AldevikBus.Send(_bus, HubQueueName.LINK, ExceptionTransmitter.GetMessageUsingException<LinkBusinessExceptionMessage>(message, ex));
            }
            await AldevikBus.Send(_bus, HubQueueName.LINK, response.InstantiateFrom(message));
        }
    }
}
