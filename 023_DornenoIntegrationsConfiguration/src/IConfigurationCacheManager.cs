using System.Xml;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    /// Configuration Memory Cache Manager
    /// </summary>
    public interface IConfigurationCacheManager
    {
        /// <summary>
        /// Creates the cache when the service first starts. This method saves the settings from the current configuration file into a cache and is read from there going forward.
        /// </summary>
        void CreateCache(XmlDocument xmlDocument, string instanceId);
    }
}
