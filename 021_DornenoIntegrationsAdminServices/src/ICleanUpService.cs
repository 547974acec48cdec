/*
 * Declares subscribing and unsubscribing citizen and company entities under a string instance id,
 * either one entity at a time or as a list, with an event for clean-up progress.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.Events;
using System.Collections.Generic;

namespace Dorneno.Integrations.Admin.Services
{
    public interface ICleanUpService
    {
        event CleanupProgressHandler OnCleanupProgressChanged;

        /// <summary>
        /// The list variants take a single instance id that applies to every entity in the list.
        /// </summary>
        void SubscribeCitizenEntities(string instanceId, IList<CitizenDto> citizens);

        void UnsubscribeCitizenEntities(string instanceId, IList<CitizenDto> citizens);

        void SubscribeCitizen(string instanceId, CitizenDto citizen);

        void UnsubscribeCitizen(string instanceId, CitizenDto citizen);

        void SubscribeCompanyEntities(string instanceId, IList<CompanyDto> companies);

        void UnsubscribeCompanyEntities(string instanceId, IList<CompanyDto> companies);

        void SubscribeCompany(string instanceId, CompanyDto company);

        void UnsubscribeCompany(string instanceId, CompanyDto company);
    }
}
