using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Citizen Query Provider creator
    /// </summary>
    internal static class QueryRequestProcessorFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(QueryRequestProcessorFactory));
        
        /// <summary>
        /// Gets the provider instance based on StUF version supported.
        /// </summary>
        /// <param name="settings">Person provider settings</param>
        /// <returns>StUF Query provider file</returns>
        public static IStUFCitizenProvider Get(PersonSettings settings)
        {
            IStUFCitizenProvider xmlProvider = null;
            // The version string is matched exactly; any other value, including null, falls back
            // to the 0204 provider.
            switch (settings.StUFVersion)
            {
                case "0204":
                    // Settings are shared by reference with the created provider, not copied.
                    xmlProvider = new Stufbg204CitizenProvider() { Settings = settings };
                    break;
                case "0310":
                    xmlProvider = new Stufbg310CitizenProvider() { Settings = settings };
                    break;
                default:
                    xmlProvider = new Stufbg204CitizenProvider() { Settings = settings };
                    break;
            }
            
            return xmlProvider;
        }
    }
}
