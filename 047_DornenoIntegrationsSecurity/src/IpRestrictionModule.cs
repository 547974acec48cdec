/*
 * Supplies the base module's allow list from the configuration setting "WhiteListedIpAddresses",
 * read through a static, replaceable settings manager.
 */
using System;
using System.Web;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.Security
{
    public class IpRestrictionModule : BaseIpRestrictionModule
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(IpRestrictionModule));
        private static IConfigurationSettingManager configurationSettingManager;
        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // The manager is created on first use unless one was assigned through the setter.
                // The static field is shared by every module instance.
                return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager());
            }
            set
            {
                configurationSettingManager = value;
            }
        }

        /// <summary>
        /// Return a list of white listed IPs even wildcared.
        /// </summary>
        /// <returns></returns>
        protected override string GetWhiteListedIpAddress()
        {
            string whiteArray = string.Empty;
            try
            {
                // Initialize runs on every call, which means on each non-local request with a
                // four-part address.
                ConfigurationSettingManager.Initialize();

                whiteArray = ConfigurationSettingManager.GetStringValue("WhiteListedIpAddresses");
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
            // After a failure this returns the empty string, and the base class treats it as an
            // empty setting, so the request is denied.
            return whiteArray;
        }

    }
}
