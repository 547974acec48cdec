/*
 * Handles SearchRelatedDomainToEntity by listing the relatives of an Eduarte person. The related
 * object must be a Person whose source contains "Dorneno.Kcs.Persons.Eduarte", and the user must
 * be able to read Relatie; failing that, nothing is sent. With a DeelnemerConnection it fetches
 * the relatives and sends a started notice, paged partial responses and a completed notice through
 * SeachRelatedToEntityHandler.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Messages;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Domains.Eduarte
{
    public class SeachRelatedRelativeToEntityHandler : IHandleMessages<SearchRelatedDomainToEntity>
    {
        readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SeachRelatedRelativeToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedRelativeToEntityHandler));
        }

        public async Task Handle(SearchRelatedDomainToEntity message)
        {
            try
            {
                // Short-circuit evaluation keeps the rights lookup from running unless all three
                // object checks pass.
                if (message.SearchRelatedObject != null
                    && message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Person
                    && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Persons.Eduarte")
                    && AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Relatie", OperationType.Read))
                {
                    DeelnemerConnection serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();
                    // When ConnectClient is null, the method ends without any notice or response.
                    if (serviceConnection.ConnectClient != null)
                    {
                        await SeachRelatedToEntityHandler.SendSearchStartedNotification(Bus, message, DomainName.Relative);

                        // A null result would throw at Count on the next line and be handled by
                        // the catch.
                        var relatives = EduarteHelper.SearchRelatedRelative(serviceConnection, message.SearchRelatedObject.ObjectId);
                        _logger.Debug("SearchRelatedCommitment: " + relatives.Count);

                        await SeachRelatedToEntityHandler.SendResponseMessage(Bus, relatives.ToList<BaseDto>(), message, DomainName.Relative);
                        await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Relative);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // On any exception, a completed notice tagged Relatie is still sent; an exception
                // from that send leaves Handle.
                await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Relative);
            }
        }
    }
}
