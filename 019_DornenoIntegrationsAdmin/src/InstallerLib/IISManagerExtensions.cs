// The web-site calls of the installer (InstallationManager, InstallUtil) that 309's IISManager
// holds under other names, joined here: a web site is an application pool with a virtual
// directory of that name assigned to it.
using Dorneno.Generic;

namespace Dorneno.Integrations.Admin
{
    public static class IISManagerExtensions
    {
        public static bool CreateWebSite(this IISManager iisManager, string site, string name, string physicalPath, string applicationPool)
        {
            if (!iisManager.PoolExist(applicationPool))
                iisManager.CreateAppPool(applicationPool);
            return iisManager.CreateVirtualDirectory(site, name, physicalPath, applicationPool, null, null);
        }

        public static bool IsVirtualDirExists(this IISManager iisManager, string site, string name)
        {
            return iisManager.VirtualDirExists(site, name);
        }

        public static void DeleteWebSite(this IISManager iisManager, string site, string name, string applicationPool)
        {
            iisManager.DeleteVirtualDir(site, name);
            if (iisManager.PoolExist(applicationPool))
                iisManager.DeleteAppPool(applicationPool);
        }
    }
}
