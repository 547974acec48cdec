/*
 * Builds a company provider by matching the version string in the given settings, and hands those
 * same settings to the new provider.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider
{
    internal static class QueryRequestProcessorFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(QueryRequestProcessorFactory));

        public static IStUFCompanyProvider Get(CompanySettings settings)
        {
            IStUFCompanyProvider result = null;

            // The match is an exact string comparison, and a null settings argument throws here.
            switch (settings.StUFVersion)
            {
                case "0204":
                    result = new Stufbg204CompanyProvider() { Settings = settings };
                    break;
                case "0310":
                    result = new Stufbg310CompanyProvider() { Settings = settings };
                    break;
                // Any other version, including null or empty, gets the same provider as "0204"
                // rather than an error.
                default:
                    result = new Stufbg204CompanyProvider() { Settings = settings };
                    break;
            }

            return result;
        }
    }
}
