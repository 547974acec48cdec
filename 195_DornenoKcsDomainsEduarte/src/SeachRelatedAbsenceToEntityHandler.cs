/*
 * Handles SearchRelatedDomainToEntity by listing the absence records of an Eduarte person. It acts
 * only when the related object is a Person whose source contains "Dorneno.Kcs.Persons.Eduarte" and
 * the user may read Verzuim; otherwise it sends nothing. With a working PresentieConnection it
 * sends a started notice, then the results as partial, paged responses, then a completed notice,
 * all through SeachRelatedToEntityHandler.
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
    public class SeachRelatedAbsenceToEntityHandler : IHandleMessages<SearchRelatedDomainToEntity>
    {
        readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SeachRelatedAbsenceToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedAbsenceToEntityHandler));
        }

        public async Task Handle(SearchRelatedDomainToEntity message)
        {
            try
            {
                // The conditions short-circuit from left to right, so the rights check runs only
                // for Eduarte person objects.
                if (message.SearchRelatedObject != null
                    && message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Person
                    && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Persons.Eduarte")
                    && AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Verzuim", OperationType.Read))
                {
                    PresentieConnection serviceConnection = new PresentieConnection(HandlerSettings.ApiUrl, message.LogOnName);
                    serviceConnection.InitConnection();
                    // A null client ends handling without any message, so the caller gets neither
                    // a started nor a completed notice.
                    if (serviceConnection.ConnectClient != null)
                    {
                        await SeachRelatedToEntityHandler.SendSearchStartedNotification(Bus, message, DomainName.Absence);

                        var absences = EduarteHelper.SearchRelatedAbsence(serviceConnection, message.SearchRelatedObject.ObjectId);

                        // Count is read before ToList, so a null result from the helper throws
                        // here and goes to the catch.
                        _logger.Debug("SearchRelatedAbsence: " + absences.Count);

                        await SeachRelatedToEntityHandler.SendResponseMessage(Bus, absences.ToList<BaseDto>(), message, DomainName.Absence);
                        await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Absence);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Any exception, even one raised before the started notice, leads to a completed
                // notice for Verzuim; if that send also fails, the exception leaves Handle.
                await SeachRelatedToEntityHandler.SendSearchCompletedNotification(Bus, message, DomainName.Absence);
            }
        }
    }
}
