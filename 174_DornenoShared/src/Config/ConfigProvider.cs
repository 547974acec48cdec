using Microsoft.WindowsAzure.ServiceRuntime;

namespace Dorneno.Shared.Config
{
    /// <summary>
    /// Permet de récupérer les propriétés de configuration du fichier de configuration .config.
    /// </summary>
    public class ConfigProvider : IConfigProvider
    {
        static public IConfigProvider CreateProvider()
        {
            // Picks the cloud provider when a role environment exists, the local .config one
            // otherwise.
            if (RoleEnvironment.IsAvailable)
            {
                return new AzureConfigProvider();
            }
            else
                return new ConfigProvider();
        }
    }
}
