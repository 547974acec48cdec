/*
 * Returns a new StUF-BG 3.10 BAG processor bound to the given settings. It throws a business
 * exception with code "StUF032" when the StUF version is anything other than "0310".
 */
using Dorneno.Integrations.ExternalData.Common;
using log4net;

namespace Dorneno.Integrations.ExternalData.Provider
{
    internal static class QueryRequestProcessorFactory
    {
        /// <summary>
        /// Defines the Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(QueryRequestProcessorFactory));

        public static IStUFBAGProvider Get(BAGSettings settings)
        {
            if (settings.StUFVersion != "0310")
            {
                throw new EdpBusinessException("StUF032");
            }

            return new Stufbg310BagProvider
            {
                Settings = settings
            };
        }
    }
}
