using System.Runtime.CompilerServices;
using Dorneno.Integrations.ExternalData.Provider;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Integrations.Tests.ExternalData
{
    internal static class ProviderConfigurationFirst
    {
        // Under Mono, the first use of System.Web's HttpRuntime (the settings cache of
        // ConfigurationSettingManager) swaps in the web configuration system, which reads no
        // App.config: the providers' section is read before any test runs.
        [ModuleInitializer]
        internal static void Load()
        {
            _ = DataProviderConfiguation.Instance;
        }
    }
}
