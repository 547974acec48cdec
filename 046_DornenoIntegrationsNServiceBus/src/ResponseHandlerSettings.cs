/*
 * Supplies the response wait limits from application configuration and falls back to built-in
 * defaults. Each property access reads its value from the setting manager again rather than
 * caching it.
 */
namespace Dorneno.Integrations.NServiceBus
{
    using log4net;
    using Configuration;

    public class ResponseHandlerSettings : IResponseHandlerSettings
    {
        public ResponseHandlerSettings()
        {
            ConfigurationSettingManager = AppSettingManager.ConfigurationSettingManager;
            ConfigurationSettingManager.Initialize();
        }

        /// <summary>
        /// Unlike the default constructor, this does not call Initialize, so any setup the given
        /// manager needs is left to the caller.
        /// </summary>
        public ResponseHandlerSettings(IConfigurationSettingManager configurationSettings)
        {
            ConfigurationSettingManager = configurationSettings;
        }

        /// <summary>
        /// In milliseconds as ResponseHandler uses it: 90000 is 90 seconds.
        /// </summary>
        public const int DEFAULT_MAX_WAIT_PERIOD = 90000;
        public const int DEFAULT_WAIT_INTERVAL = 1000;

        private IConfigurationSettingManager ConfigurationSettingManager { get; set; }
        public uint MaxWaitPeriod => ConfigurationSettingManager.GetUIntegerValue("MaxWaitPeriod", DEFAULT_MAX_WAIT_PERIOD);
        public uint WaitInterval => ConfigurationSettingManager.GetUIntegerValue("WaitInterval", DEFAULT_WAIT_INTERVAL);
    }
}
