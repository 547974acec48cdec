/*
 * Resolves two cache folders under the application install folder, CloudAdminCache\ImportToCloud
 * and CloudAdminCache\ExportedFromCloud, creating the parent and then the child directory on first
 * access. Each path is kept in a static field and reused while that field is non-empty. Any
 * exception during the build resets the field to empty, so the property returns empty and the next
 * access tries again.
 */
namespace Dorneno.Kcs.Core.Global
{
    using System.IO;

    public static class PathManager
    {
        /// <summary>
        /// An empty value means the path is not yet built or the last attempt failed; the getter
        /// rebuilds whenever it sees empty.
        /// </summary>
        private static string importToCloudPath = string.Empty;
        public static string ImportToCloudPath
        {
            get
            {
                if (string.IsNullOrEmpty(importToCloudPath))
                {
                    try
                    {
                        // The field briefly holds the parent path; if a later step throws, the
                        // catch clears it so a half-built path is never cached.
                        importToCloudPath = Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "CloudAdminCache");

                        if (!Directory.Exists(importToCloudPath))
                        {
                            Directory.CreateDirectory(importToCloudPath);
                        }

                        importToCloudPath = Path.Combine(importToCloudPath, "ImportToCloud");

                        if (!Directory.Exists(importToCloudPath))
                        {
                            Directory.CreateDirectory(importToCloudPath);
                        }
                    }
                    catch
                    {
                        // Callers receive an empty string rather than an exception and must check
                        // for it.
                        importToCloudPath = string.Empty;
                    }
                }

                return importToCloudPath;
            }
        }

        private static string exportedFromCloudPath = string.Empty;
        /// <summary>
        /// Follows the same build, cache and retry steps as ImportToCloudPath, with a different
        /// child folder.
        /// </summary>
        public static string ExportedFromCloudPath
        {
            get
            {
                if (string.IsNullOrEmpty(exportedFromCloudPath))
                {
                    try
                    {
                        exportedFromCloudPath = Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "CloudAdminCache");
                        
                        if (!Directory.Exists(exportedFromCloudPath))
                        {
                            Directory.CreateDirectory(exportedFromCloudPath);
                        }

                        exportedFromCloudPath = Path.Combine(exportedFromCloudPath, "ExportedFromCloud");

                        if (!Directory.Exists(exportedFromCloudPath))
                        {
                            Directory.CreateDirectory(exportedFromCloudPath);
                        }
                    }
                    catch
                    {
                        exportedFromCloudPath = string.Empty;
                    }
                }

                return exportedFromCloudPath;
            }
        }
        private static string applicationPath = string.Empty;
    }

    public enum SendMethodType
    {
        /// <summary>
        /// None is the first member and so the enum's default value of zero.
        /// </summary>
        None,
        Email,
        Print,
        Scan
    }
}
