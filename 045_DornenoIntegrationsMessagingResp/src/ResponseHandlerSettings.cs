/*
 * Reads the two wait limits from the configuration manager each time a property is accessed,
 * passing a built-in default along with the setting name.
 */
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.Messaging.ResponseHandler
{
    public class ResponseHandlerSettings : IResponseHandlerSettings
    {
        private IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        public ResponseHandlerSettings(IConfigurationSettingManager configurationSettings)
        {
            ConfigurationSettingManager = configurationSettings;
        }

        //Maximum time in milliseconds to wait for response
        public const int DEFAULT_MAX_WAIT_PERIOD = 90000;
        /// <summary>
        /// The 90000 default corresponds to 90 seconds and sets the deadline in WaitForResponse.
        /// </summary>
        public uint MaxWaitPeriod { get { return ConfigurationSettingManager.GetUIntegerValue("MaxWaitPeriod", DEFAULT_MAX_WAIT_PERIOD); } }

        //Time interval in milliseconds
        public const int DEFAULT_WAIT_INTERVAL = 1000;
        /// <summary>
        /// The 1000 default corresponds to one second.
        /// </summary>
        public uint WaitInterval { get { return ConfigurationSettingManager.GetUIntegerValue("WaitInterval", DEFAULT_WAIT_INTERVAL); } }
    }
}
