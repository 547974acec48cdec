/*
 * Declares reading citizen and company entities from the REST API, one at a time by identifier or
 * as lists chosen by Parameters, including orphan, active and inactive subsets, and deleting lists
 * of them with a success flag, while an event reports progress.
 */
using Dorneno.Integrations.Admin.Dtos;
using System.Collections.Generic;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IRestAPIService
    {
        event Dtos.Events.RestApiProgressHandler OnApiProgressChanged;

        CitizenDto GetCitizenEntity(string identifier);

        CompanyDto GetCompanyEntity(string identifier);

        IList<CitizenDto> GetCitizenEntities(Parameters parameters);

        IList<CompanyDto> GetCompanyEntities(Parameters parameters);

        IList<CitizenDto> GetOrphanCitizenEntities(Parameters parameters);

        IList<CompanyDto> GetOrphanCompanyEntities(Parameters parameters);

        IList<CitizenDto> GetActiveCitizenEntities(Parameters parameters);

        IList<CompanyDto> GetActiveCompanyEntities(Parameters parameters);

        IList<CitizenDto> GetInActiveCitizenEntities(Parameters parameters);

        IList<CompanyDto> GetInActiveCompanyEntities(Parameters parameters);

        /// <summary>
        /// The signature returns one flag for the whole list, so callers cannot tell which entity
        /// failed.
        /// </summary>
        bool DeleteCitizens(IList<CitizenDto> citizens);

        bool DeleteCompanies(IList<CompanyDto> companies);
    }
}
