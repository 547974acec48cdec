namespace Installer.Logger.Logger
{
    /// <summary>
    /// The installer's logger, which the Person and CallerId migrations import (as InstallerLogger)
    /// but never call; no part holds it, so it has no members here.
    /// </summary>
    public static class Logger
    {
    }
}
