using Dorneno.Integrations.Configuration;

namespace Dorneno.BB.ConfigurationSettings
{
  /// <summary>
  /// This class implements all the configurable settings for this client.
  /// </summary>
  public static class Settings
  {
    /// <summary>
    /// Gets or sets the configuration settings manager to use.
    /// The setter is on to enable unit testing.
    /// </summary>
    /// <value>
    /// The configuration setting manager.
    /// </value>
    public static IConfigurationSettingManager ConfigurationSettingManager
    {
      get
      {
        // Created on first read only; a manager assigned through the setter is kept and used
        // instead. Assigning null makes the next read create a new default manager.
        return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager());
      }
      set
      {
        configurationSettingManager = value;
      }
    }
    private static IConfigurationSettingManager configurationSettingManager;

    /// <summary>
    /// Every property reads through the manager on each access and nothing is cached, so a manager
    /// swapped in later affects all subsequent reads.
    /// </summary>
    public static string SystemId => ConfigurationSettingManager.GetStringValue("SystemId");

    public static string SystemPassword => ConfigurationSettingManager.GetStringValue("SystemPassword");

    public static string ConnectClientSecret => ConfigurationSettingManager.GetStringValue("ConnectClientSecret");

    public static string ConnectUrl => ConfigurationSettingManager.GetStringValue("ConnectUrl");

    public static string CitizenCollection => ConfigurationSettingManager.GetStringValue("CitizenCollection");

    public static string CompanyCollection => ConfigurationSettingManager.GetStringValue("CompanyCollection");

    public static string BBValidationServiceUrl => ConfigurationSettingManager.GetStringValue("BBValidationServiceUrl");

    public static string BBServiceUrl => ConfigurationSettingManager.GetStringValue("BBServiceUrl");

    public static string BerichtTypeCode => ConfigurationSettingManager.GetStringValue("BerichtTypeCode");

    public static string BerichtleverancierCode => ConfigurationSettingManager.GetStringValue("BerichtleverancierCode");

    /// <summary>
    /// Check the configuration setting manager to get the prefix setting; if this setting has not been set
    /// an empty string is returned.
    /// </summary>
    /// <value>
    /// The identifier prefix.
    /// </value>
    public static string IdPrefix => ConfigurationSettingManager.GetStringValue("Prefix", string.Empty);

    /// <summary>
    /// Falls back to an empty string when the setting is absent, as do the other certificate
    /// settings below.
    /// </summary>
    public static string BBServiceCertificateLocation => ConfigurationSettingManager.GetStringValue("BBServiceCertificateLocation", string.Empty);

    public static string BBServiceCertificatePassword => ConfigurationSettingManager.GetStringValue("BBServiceCertificatePassword", string.Empty);

    /// <summary>
    /// The configuration key says "Validation" while the property name says "Validate"; renaming
    /// either one alone breaks the lookup.
    /// </summary>
    public static string BBValidateServiceCertificateLocation => ConfigurationSettingManager.GetStringValue("BBValidationServiceCertificateLocation", string.Empty);
    public static string BBValidateServiceCertificatePassword => ConfigurationSettingManager.GetStringValue("BBValidationServiceCertificatePassword", string.Empty);

    /// <summary>
    /// No default is passed here, so a missing key is handled however the manager's GetBoolValue
    /// handles it.
    /// </summary>
    public static bool BBSkipFileSizeCheck => ConfigurationSettingManager.GetBoolValue("SkipFileSizeCheck");

    public static bool BBSkipBSNCheck => ConfigurationSettingManager.GetBoolValue("SkipBSNCheck");

    public static bool BBSendOnlyPDF => ConfigurationSettingManager.GetBoolValue("SendOnlyPDFFiles");

    public static string BBServiceType => ConfigurationSettingManager.GetStringValue("BBServiceType");

    public static string FileWhitelist => ConfigurationSettingManager.GetStringValue("FileWhitelist");

    /// <summary>
    /// Falls back to 250 when the setting is absent.
    /// </summary>
    public static int MaximumFileSize => ConfigurationSettingManager.GetIntegerValue("MaximumFileSize", 250);
       

    public static void Load()
    {
      // Calling this before any other access also creates the default manager, unless one was
      // assigned first.
      ConfigurationSettingManager.Initialize();
    }
  }
}
