namespace Dorneno.Shared.Config
{
    /// <summary>
    /// Access to the configuration: the application's .config file, or the cloud role's settings.
    /// </summary>
    public interface IConfigProvider
    {
    }
}
