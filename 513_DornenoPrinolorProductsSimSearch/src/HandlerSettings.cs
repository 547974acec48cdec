using System.Collections.Generic;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Products.SimSearch2
{
    /// <summary>
    /// This component's handler settings, read under its namespace at each use.
    /// </summary>
    internal static class HandlerSettings
    {
        internal static IDictionary<string, string> AppSettings
        {
            get { return ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace); }
        }
    }
}
