using Dorneno.Integrations.Configuration;
using System;
using System.Collections.Concurrent;

namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// The Connect entity service settings of an integration: the Connect address, the system
    /// identifier and password it signs in with, and the user the service works for.
    /// </summary>
    public class EntityServiceSetting
    {
        public const string SETTING_CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";
        public const string SETTING_CONNECTPASSWORD = "ConnectPassword";
        public const string SETTING_CONNECTURL = "ConnectUrl";
        public const string SETTING_CONNECTHTTPSOFFLOADING = "ConnectHttpsOffloading";

        public string Id { get; set; }
        public string User { get; set; }
        public string SystemId { get; set; }
        public string Password { get; set; }
        public string ConnectUrl { get; set; }
        public bool ConnectHttpsOffloading { get; set; }

        /// <summary>
        /// A new settings object read from the integration's configuration.
        /// </summary>
        public static EntityServiceSetting GetSettingsInstance(IConfigurationSettingManager configurationSettingManager)
        {
            return new EntityServiceSetting
            {
                Id = string.Empty,
                User = string.Empty,
                SystemId = configurationSettingManager.GetStringValue(SETTING_CONNECTSYSTEMIDENTIFIER, string.Empty),
                Password = configurationSettingManager.GetStringValue(SETTING_CONNECTPASSWORD, string.Empty),
                ConnectUrl = configurationSettingManager.GetStringValue(SETTING_CONNECTURL, null),
                ConnectHttpsOffloading = configurationSettingManager.GetBoolValue(SETTING_CONNECTHTTPSOFFLOADING, false)
            };
        }

        internal string Key => string.Join("|", Id, User, SystemId, ConnectUrl, ConnectHttpsOffloading);
    }

    /// <summary>
    /// Creates the Connect entity services: one per distinct setting, kept for later requests
    /// unless the STUF_CONNECT_CACHED_DISABLED variable is true.
    /// </summary>
    public class ConnectEntityServiceFactory : IConnectEntityServiceFactory
    {
        private static readonly Lazy<ConnectEntityServiceFactory> instance = new Lazy<ConnectEntityServiceFactory>(() => new ConnectEntityServiceFactory());
        private readonly ConcurrentDictionary<string, IConnectEntityService> services = new ConcurrentDictionary<string, IConnectEntityService>();

        public static ConnectEntityServiceFactory Instance => instance.Value;

        public IConnectEntityService Create(EntityServiceSetting setting)
        {
            if (setting == null)
                throw new ArgumentNullException(nameof(setting));
            // The service signs in as the user it works for; without one, as the system.
            var userName = string.IsNullOrEmpty(setting.User) ? setting.SystemId : setting.User;
            if (Convert.ToBoolean(EnvironmentVariable.Get(AppConstants.STUF_CONNECT_CACHED_DISABLED_KEY) ?? "false"))
                return new ConnectEntityService(userName, setting.Password, setting.ConnectUrl, setting.ConnectHttpsOffloading);
            return services.GetOrAdd(setting.Key, _ => new ConnectEntityService(userName, setting.Password, setting.ConnectUrl, setting.ConnectHttpsOffloading));
        }
    }
}
