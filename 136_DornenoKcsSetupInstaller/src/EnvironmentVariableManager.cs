using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Setup.Installer
{
    /// <summary>
    /// The installer's view of the ALDEVIK_* settings: the connection strings and the variable
    /// access of <see cref="EnvironmentVariablesManager"/>, plus the database type (SQL, ORA, MYS)
    /// and version (for instance ORA19) the installer writes.
    /// </summary>
    internal class EnvironmentVariableManager : EnvironmentVariablesManager
    {
        public static string DatabaseType => GetEnvironmentVariable("ALDEVIK_DatabaseType");

        public static string DatabaseVersion => GetEnvironmentVariable("ALDEVIK_DatabaseVersion");
    }
}
