/*
 * Extends the base settings with company-specific flags by loading base values, then
 * configuration-file values, then per-request settings, so request values override configuration.
 */
using System.Collections.Generic;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Dtos.Extension;

namespace Dorneno.Integrations.ExternalData.Provider;

public class CompanySettings : SettingsProvider
{
    public bool UseUniqueIdAsKeySender { get; private set; }

    public virtual bool EnableMACSearch { get; private set; }

    public override void Load(IList<SettingDto> settings)
    {
        base.Load(settings);
        LoadSettingFromConfigurationFile();
        LoadSettings(settings);
    }

    private void LoadSettingFromConfigurationFile()
    {
        // The configured StUFBGUrl is used only when base loading left Url blank.
        if (string.IsNullOrWhiteSpace(Url))
        {
            Url = ConfigurationSettingManager.GetStringValue("StUFBGUrl");
        }

        EnableMACSearch = ConfigurationSettingManager.GetBoolValue("EnableMACSearch", false);
    }

    private void LoadSettings(IList<SettingDto> settings)
    {
        // Defaults to true when the request does not supply it.
        UseUniqueIdAsKeySender = settings.GetBoolValue("UseUniqueIdAsKeySender", true);
        EnableMACSearch = settings.GetBoolValue("EnableMACSearch", EnableMACSearch);
    }
}
