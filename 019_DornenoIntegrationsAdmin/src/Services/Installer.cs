/*
 * Declares plain installation settings and two version enums that have no behavior of their own.
 */
namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// All properties are strings that stay null until set, and nothing here checks them.
    /// </summary>
    public class InstallationSettings
    {
        public string WebSiteID { get; set; }

        public string ServerName { get; set; }

        public string InstallPath { get; set; }

        public string PackagePath { get; set; }

        public string TempPath { get; set; }

        public string BackupPath { get; set; }

        public string DIAInstallPath { get; set; }

        public string JOINServerIPAddress { get; set; }
    }
}

namespace Dorneno.Integrations.Admin.InstallerLib
{
    /// <summary>
    /// Members take the values 0 to 4 in declaration order, so reordering them changes any stored
    /// or compared value.
    /// </summary>
    public enum FrameworkVersion
    {
        Fx10,
        Fx11,
        Fx20,
        Fx30,
        Fx35
    }

    public enum InternetInformationServicesVersion
    {
        IIS4,
        IIS5,
        IIS51,
        IIS6,
        IIS7
    }
}
