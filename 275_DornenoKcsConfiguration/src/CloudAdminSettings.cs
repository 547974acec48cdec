/*
 * Supplies two cloud admin values, the admin application URL and the service bus connection
 * string. Each property first reads an environment variable, which lets a container environment
 * override the value. It falls back to the matching appSettings entry when that variable is null
 * or empty, and returns null when neither source has a value.
 */
namespace Dorneno.Kcs.Configuration
{
    using System.Configuration;
    using Dorneno.Kcs.Core.Global;

    public static class CloudAdminSettings
    {
        public static string Url
        {
            get
            {
                // Picks environment variable for container environment override.
                string url = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CloudAdminUrl");

                if (string.IsNullOrEmpty(url))
                {
                    url = ConfigurationManager.AppSettings["AdminApplicationUrl"];
                }

                return url;
            }
        }

        /// <summary>
        /// Same lookup order as Url, using a different environment variable and appSettings key.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // Picks environment variable for container environment override.
                string url = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CloudAdminConnectionString");

                if (string.IsNullOrEmpty(url))
                {
                    url = ConfigurationManager.AppSettings["Microsoft.ServiceBus.ConnectionString"];
                }

                return url;
            }
        }
    }
}
