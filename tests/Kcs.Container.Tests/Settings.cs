using System;

namespace Kcs.Container.Tests
{
    internal static class Settings
    {
        /// <summary>
        /// The container's settings, in plain text, for the MariaDB on this machine; the programs
        /// started by the tests inherit them.
        /// </summary>
        public static void Apply()
        {
            Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentType", "container");
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseType", "MYS");
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseServer", "127.0.0.1");
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseNative", "information_schema");
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseNativeUser", "kcs");
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseNativePassword", "kcs");
        }
    }
}
