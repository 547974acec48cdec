/*
 * Extends the base settings load with configuration-file values: a fallback StUF BG service URL
 * and the StUF version.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class BAGSettings : SettingsProvider
    {
        public string Identifier { get; private set; }

        public override void Load(IList<SettingDto> settings)
        {
            // The base load runs first, so a URL supplied in the request settings takes precedence
            // over the configured one.
            base.Load(settings);

            LoadSettingFromConfigurationFile();
        }

        private void LoadSettingFromConfigurationFile()
        {
            if (string.IsNullOrWhiteSpace(Url))
            {
                Url = ConfigurationSettingManager.GetStringValue("StUFBGUrl");
            }

            // StUFVersion is always read from configuration, with "0310" passed as the default,
            // and overwrites whatever the base load set.
            StUFVersion = ConfigurationSettingManager.GetStringValue("StUFVersion", "0310");

        }
    }
}
