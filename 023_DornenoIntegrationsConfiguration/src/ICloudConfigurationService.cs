using System;
using System.IO;
using System.Threading.Tasks;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    /// Cloud Configuration Service
    /// </summary>
    public interface ICloudConfigurationService
    {
        /// <summary>
        /// Gets the settings from the cloud configuration
        /// </summary>
        Task<Stream> GetSettingsAsync(Guid instanceId, string version);

    }
}
