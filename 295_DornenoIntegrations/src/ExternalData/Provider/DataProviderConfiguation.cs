/*
 * Reads the configuration section named "DataProviderConfiguation", which lists providers as pairs
 * of an entity type and a CLR type name. DataProviderFactory reads it through the Instance
 * property.
 */
using log4net;
using System.Configuration;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class DataProviderConfiguation : ConfigurationSection
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DataProviderConfiguation));

        private static DataProviderConfiguation singleton;

        private DataProviderConfiguation()
        {
        }

        public static DataProviderConfiguation Instance
        {
            get
            {
                // The section is cached only after a load succeeds. If GetSection returns null,
                // null is returned and the next access tries again.
                if (singleton == null)
                {
                    Logger.Debug("Loading DataProviderConfiguation..");
                    singleton = (DataProviderConfiguation)ConfigurationManager.GetSection("DataProviderConfiguation");
                    Logger.Debug((singleton == null) ? "Failed to load DataProviderConfiguation." : "Successfully loaded DataProviderConfiguation.");
                }

                return singleton;
            }
        }

        /// <summary>
        /// Maps the "Providers" child element. Each entry in it is written as an "Add" element that
        /// becomes a ProviderElement.
        /// </summary>
        [ConfigurationProperty("Providers", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(ProviderElement), AddItemName = "Add")]
        public GenericConfigurationElementCollection<ProviderElement> Providers
        {
            get
            {
                return (GenericConfigurationElementCollection<ProviderElement>)base["Providers"];
            }
        }
    }
}
