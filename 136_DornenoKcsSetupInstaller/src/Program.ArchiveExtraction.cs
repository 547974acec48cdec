/*
 * Extracts a zip archive into a target folder with SharpZipLib, skipping any entry whose path
 * would resolve outside that folder, and declares static fields of the partial Program class.
 * UnzipArchive reads entries in stream order and checks each name with IsInsideFolder first. It
 * then creates directories as needed and copies each file entry's bytes in 2048-byte chunks.
 */
using Dorneno.Kcs.Setup.Common;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;
using System.Xml;

namespace Dorneno.Kcs.Setup.Installer
{
    partial class Program
    {

        private static void UnzipArchive(string zipFile, string targetFolder)
        {
            // ZipInputStream yields entries one after another, and each Read call returns bytes of
            // the current entry only.
            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(zipFile)))
            {
                ZipEntry entry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    Console.WriteLine(entry.Name);
                    // The check runs before any directory or file is created, so a rejected entry
                    // leaves nothing on disk.
                    if (!IsInsideFolder(targetFolder, entry.Name))
                    {
                        logger.ErrorFormat("Skipping entry [{0}] because it resolves outside [{1}]", entry.Name, targetFolder);
                        continue;
                    }
                    // A directory entry such as "docs/" has an empty file name, so only its folder
                    // is created below.
                    string directoryName = Path.GetDirectoryName(entry.Name);
                    string fileName = Path.GetFileName(entry.Name);
                    // An entry at the archive root has an empty directory name and needs no
                    // folder.
                    if (directoryName.Length > 0 && !Directory.Exists(Path.Combine(targetFolder, directoryName)))
                    {
                        Directory.CreateDirectory(Path.Combine(targetFolder, directoryName));
                    }
                    if (fileName != string.Empty)
                    {
                        logger.DebugFormat("Unzipping {0}\\{1}", directoryName, fileName);
                        // File.Create replaces any existing file at that path.
                        using (FileStream streamWriter = File.Create(Path.Combine(targetFolder, directoryName, fileName)))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Read returns 0 at the end of the current entry, which ends the
                                // copy loop.
                                size = zipStream.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            // Combining with "." and calling GetFullPath normalises the base. The trailing
            // separator makes base "C:\t" reject "C:\t2\x", which shares the prefix without being
            // inside. An entry "..\x" resolves to "C:\x" and fails the same test.
            string root = Path.GetFullPath(Path.Combine(baseFolder, "."));
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string candidate = Path.GetFullPath(Path.Combine(baseFolder, ".", entryName));
            // The second test accepts an entry that resolves to the base folder itself, such as
            // ".".
            return candidate.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                || string.Equals(candidate + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase);
        }

        private static XmlDocument settingsDoc = null;
        private static string WEB_APP_POOL_NAME = "Dorneno.Kcs";
        private static string HUB_APP_POOL_NAME = "Dorneno.Kcs.Hub";
        private static string INTEGRATION_APP_POOL_NAME = "Dorneno.Integrations";

        private static object syncRoot = new Object();

        private static bool DownloadComplete = false;
        private static int DownloadProgress = 0;
        private static string DownloadStatus = string.Empty;

        private static List<string> previousInstalledComponentList = null;
        private static string[] args = null;
        private static string outputDirectory = "";

        /// <summary>
        /// Logger for the partial Program class.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(Program));
    }
}
