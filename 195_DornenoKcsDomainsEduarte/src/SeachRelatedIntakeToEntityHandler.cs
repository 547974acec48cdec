/*
 * Handles SearchRelatedDomainToEntity by listing the intake records of an Eduarte person. The
 * request must name a Person object with a source containing "Dorneno.Kcs.Persons.Eduarte", and
 * the user needs read rights on Intake; if not, nothing is sent. It reads through a
 * VerbintenisConnection, then sends a started notice, the results as paged partial responses and a
 * completed notice, using the shared SeachRelatedToEntityHandler senders.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Dtos;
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
    public class SeachRelatedIntakeToEntityHandler : IHandleMessages<SearchRelatedDomainToEntity>
    {
        readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SeachRelatedIntakeToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedIntakeToEntityHandler));
        }

        public async Task Handle(SearchRelatedDomainToEntity message)
        {
            try
            {
                // Short-circuit order matters here: the rights lookup runs last, only after the
                // object checks pass.
                if (message.SearchRelatedObject != null
                    && message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Person
                    && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Persons.Eduarte")
                    && AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Intake", OperationType.Read))
                {
                    VerbintenisConnection serviceConnection = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();
                    // If the client is null, handling ends quietly, with no started, response or
                    // completed message.
                    if (serviceConnection.ConnectClient != null)
                    {
                        await SeachRelatedToEntityHandler.SendSearchStartedNotification(Bus, message, DomainName.Intake);

                        var intakes = EduarteHelper.SearchRelatedIntake(serviceConnection, message.SearchRelatedObject.ObjectId);
 

                        // A null result throws at Count and is handled by the catch.
                        _logger.Debug("SearchRelatedIntake: " + intakes.Count);

                        await SeachRelatedToEntityHandler.SendResponseMessage(Bus, intakes.ToList<BaseDto>(), message, DomainName.Intake);
                        await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Intake);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Failures still produce a completed notice tagged Intake; an error while sending
                // it propagates out of Handle.
                await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Intake);
            }
        }
    }
}
