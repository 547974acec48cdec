/*
 * Returns true only for Windows version 6.0 or 6.1, whatever the build number.
 */
using System;

namespace Dorneno.Kcs.Setup.Installer
{
    static class OSManager
    {
        public static bool IsWindows2008()
        {
            Version osVersion = Environment.OSVersion.Version;
            return (osVersion.Major == 6 && osVersion.Minor < 2 );
        }
    }
}
