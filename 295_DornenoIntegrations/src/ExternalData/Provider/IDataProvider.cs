using System.Threading.Tasks;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Implemented by configured types that DataProviderFactory creates by reflection, so
    /// implementations need a public parameterless constructor.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Gets or sets the SettingManager which has the loaded setting.
        /// </summary>
        IConfigurationSettingManager SettingManager { get; set; }

        /// <summary>
        /// Gets information defined against identification parameter provided from external data provider.
        /// </summary>
        /// <param name="searchData">Identification parameter for query information from external data provider.</param>
        /// <returns>Queried information from external data provider.</returns>
        Task<SearchResultDto> Query(SearchRequestDto searchData);
    }
}
