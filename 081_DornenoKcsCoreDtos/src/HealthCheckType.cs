/*
 * Kinds of health check: database, service, internet and network connection, and configuration
 * setting.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum HealthCheckType
    {
        CheckDBConnection,
        CheckServiceConnection,
        CheckInternetConnection,
        CheckNetworkConnection,
        CheckConfigurationSetting
    }
}
