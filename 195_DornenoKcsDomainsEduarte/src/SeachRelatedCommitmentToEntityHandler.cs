/*
 * Handles SearchRelatedDomainToEntity by listing the commitment records of an Eduarte person. It
 * runs only for a Person object whose source contains "Dorneno.Kcs.Persons.Eduarte", and only when
 * the user has read rights on Verbintenis; any other request is ignored without a reply. Over a
 * VerbintenisConnection it announces the search, sends the helper's results as paged partial
 * responses and then signals completion, using the shared SeachRelatedToEntityHandler senders.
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
    public class SeachRelatedCommitmentToEntityHandler : IHandleMessages<SearchRelatedDomainToEntity>
    {
        readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SeachRelatedCommitmentToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedCommitmentToEntityHandler));
        }

        public async Task Handle(SearchRelatedDomainToEntity message)
        {
            try
            {
                // Evaluated left to right with short-circuiting, so a null SearchRelatedObject
                // never reaches the property reads after it.
                if (message.SearchRelatedObject != null
                    && message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Person
                    && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Persons.Eduarte")
                    && AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Verbintenis", OperationType.Read))
                {
                    VerbintenisConnection serviceConnection = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();
                    // When the client is null, nothing is sent at all, not even a completed
                    // notice.
                    if (serviceConnection.ConnectClient != null)
                    {
                        await SeachRelatedToEntityHandler.SendSearchStartedNotification(Bus, message, DomainName.Commitment);

                        var commitments = EduarteHelper.SearchRelatedCommitment(serviceConnection, message.SearchRelatedObject.ObjectId);

                        // A null list from the helper throws on Count and lands in the catch.
                        _logger.Debug("SearchRelatedCommitment: " + commitments.Count);

                        await SeachRelatedToEntityHandler.SendResponseMessage(Bus, commitments.ToList<BaseDto>(), message, DomainName.Commitment);
                        await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Commitment);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The completed notice also goes out on failure, tagged Verbintenis, whether or
                // not the started notice was sent first.
                await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Commitment);
            }
        }
    }
}
