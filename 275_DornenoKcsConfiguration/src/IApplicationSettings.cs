using System;

namespace Dorneno.Kcs.Configuration
{
    /// <summary>
    /// Reads application settings by key; ApplicationSettings reads them through the OData service.
    /// </summary>
    public interface IApplicationSettings : IDisposable
    {
        string GetApplicationSetting(string key);
    }
}
