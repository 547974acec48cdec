using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Links.Dtos;
using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.Links.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Links.Cdr
{
    /// <summary>
    /// Answers a link's detail (the partial link's id), if the user's local group privileges allow
    /// it; an unknown or hidden link is answered with a failure.
    /// </summary>
    public class FetchLinkDetailHandler : IHandleMessages<FetchLinkDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public FetchLinkDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchLinkDetailHandler));
        }

        public async Task Handle(FetchLinkDetailRequest message)
        {
            var response = new FetchLinkDetailResponse { Handler = GetType().FullName, SessionId = message.SessionId, UserId = message.UserId, Result = ActionResult.Failure };
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var query = cdrPersistenceManager.Session.CreateQuery("select l from Dorneno.Kcs.Links.Entities.Link l where l.Id = :LinkId");
                    query.SetTimeout(-1);
                    query.SetParameter("LinkId", message.PartialDto?.Id);
                    Link link = LinksHelper.FilterByLocalGroupPrivileges(query.List<Link>().ToList(), message.UserId).FirstOrDefault();
                    if (link != null)
                    {
                        LinkDto linkDto = Link.ToDto(link);
                        linkDto.ObjectSource = GetType().Namespace;
                        response.DetailDto = linkDto;
                        response.Result = ActionResult.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await AldevikBus.Send(_bus, HubQueueName.LINK, ExceptionTransmitter.GetMessageUsingException<LinkBusinessExceptionMessage>(message, ex));
            }
            await AldevikBus.Send(_bus, HubQueueName.LINK, response.InstantiateFrom(message));
        }
    }
}
