using System.Configuration;

namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// The connector's own App.config settings.
    /// </summary>
    internal static class AppSettings
    {
        /// <summary>Where each Finesse notification is written as a file, when set.</summary>
        public static string CiscoLogDirectory
        {
            get { return ConfigurationManager.AppSettings["CiscoLogDirectory"]; }
        }
    }
}
