/*
 * Handles SearchRelatedDomainToEntity by listing the internship records of an Eduarte person. It
 * acts only on a Person object whose source contains "Dorneno.Kcs.Persons.Eduarte", and only if
 * the user may read Stage; otherwise it returns without sending. Through a VerbintenisConnection
 * it fetches the internships, then sends a started notice, the paged partial responses and a
 * completed notice via the SeachRelatedToEntityHandler helpers.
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
    public class SeachRelatedInternshipToEntityHandler : IHandleMessages<SearchRelatedDomainToEntity>
    {
        readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SeachRelatedInternshipToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedInternshipToEntityHandler));
        }

        public async Task Handle(SearchRelatedDomainToEntity message)
        {
            try
            {
                // The checks stop at the first false one, so the rights check is skipped for
                // objects that are not Eduarte persons.
                if (message.SearchRelatedObject != null
                    && message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Person
                    && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Persons.Eduarte")
                    && AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Stage", OperationType.Read))
                {
                    VerbintenisConnection serviceConnection = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();
                    // A null client means no messages at all for this request, not even the
                    // completed notice.
                    if (serviceConnection.ConnectClient != null)
                    {
                        await SeachRelatedToEntityHandler.SendSearchStartedNotification(Bus, message, DomainName.Internship);

                        var internships = EduarteHelper.SearchRelatedInternship(serviceConnection, message.SearchRelatedObject.ObjectId);

                        // If the helper returns null, Count throws here and the catch takes over.
                        _logger.Debug("SearchRelatedInternship: " + internships.Count);

                        await SeachRelatedToEntityHandler.SendResponseMessage(Bus, internships.ToList<BaseDto>(), message, DomainName.Internship);
                        await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Internship);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Any exception still yields a completed notice tagged Stage; if that send fails,
                // the exception escapes Handle.
                await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Internship);
            }
        }
    }
}
