using System;
using System.IO;

namespace System.IO
{
    /// <summary>
    /// Class to generate a random temporary file name.
    /// The file name can then be used as the output of a process of conversion (for example)
    /// </summary>
    public class EvtaDorFile
    {
        /// <summary>
        /// GetTempFileName - Get a new random file name
        /// </summary>
        /// <returns>The full filename</returns>
        public static string GetTempFileName()
        {
            return GetTempFileName(Path.GetTempPath());
        }

        /// <summary>
        /// GetTempFileName - Get a new random file name, use the supplied directory
        /// </summary>
        /// <param name="sDirectory">The highest order tree for the path</param>
        /// <returns>The full filename</returns>
        public static string GetTempFileName(string sDirectory)
        {
            // With no extension given, names end in ".tmp", e.g. a Guid string followed by ".tmp"
            // inside sDirectory.
            return GetTempFileName(sDirectory, ".tmp");
        }

        /// <summary>
        /// GetTempFileName - Get a new random file name, use the supplied directory and extension
        /// </summary>
        /// <param name="sDirectory">The highest order tree for the path</param>
        /// <param name="sFileExtension">The file extension to use (eg. ".jpg")</param>
        /// <returns>The full filename</returns>
        public static string GetTempFileName(string sDirectory, string sFileExtension)
        {
            // The "N" format gives 32 hex digits with no dashes, so names are unique without
            // touching the disk; unlike Path.GetTempFileName no file is created, so the caller
            // owns creating and deleting it.
            return Path.Combine(sDirectory, Guid.NewGuid().ToString("N") + sFileExtension);
        }
    }
}
