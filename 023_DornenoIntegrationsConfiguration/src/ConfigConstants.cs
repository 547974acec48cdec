/*
 * String constants shared by the configuration code: a settings key name, the configuration file
 * suffix, and two percent-delimited path placeholder tokens.
 */
namespace Dorneno.Integrations.Configuration
{
    public class ConfigConstants
    {
        public const string INTEGRATIONDIRECTORYPATH = "IntegrationDirectoryPath";
        public const string CONFIG_FILE_EXTENSION = ".Configuration.xml";
        public const string INTEGRATIONS_PATH = "%INTEGRATION_PATH%";
        public const string INSTALLATION_PATH = "%INSTALLATION_PATH%";
    }
}
