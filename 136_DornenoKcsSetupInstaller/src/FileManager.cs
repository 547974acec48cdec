/*
 * Static helpers the installer uses to clear, copy and remove files and folders on disk, all
 * logging through one shared log4net logger. ClearAssemblies and CleanLogs pass fixed pattern
 * lists to DeleteFiles. DeleteFiles and DeleteWebFiles walk a folder tree recursively and delete
 * matches one by one, and CopyRecursive mirrors a tree into a target. All three test extensions
 * with IsIgnored, and DeleteWebFiles also spares the asset paths that IsValidWebFile rejects. The
 * delete methods catch and log errors per file, but errors propagate out of CopyRecursive.
 */
using log4net;
using System;
using System.IO;

namespace Dorneno.Kcs.Setup.Installer
{
    public class FileManager
    {
        public FileManager() { }

        /// <summary>
        /// Removes every .dll and .exe under folder, including subfolders, with no extension
        /// ignored.
        /// </summary>
        public static void ClearAssemblies(string folder)
        {
            FileManager.DeleteFiles(folder, "*.dll");
            FileManager.DeleteFiles(folder, "*.exe");
        }

        /// <summary>
        /// Rotated log copies are matched only for the suffixes 1 through 5, so a file ending in
        /// .logx.6 is left in place.
        /// </summary>
        public static void CleanLogs(string folder)
        {
            FileManager.DeleteFiles(folder, "*.osl");
            FileManager.DeleteFiles(folder, "*.logx");
            FileManager.DeleteFiles(folder, "*.logx.1");
            FileManager.DeleteFiles(folder, "*.logx.2");
            FileManager.DeleteFiles(folder, "*.logx.3");
            FileManager.DeleteFiles(folder, "*.logx.4");
            FileManager.DeleteFiles(folder, "*.logx.5");
        }

        /// <summary>
        /// ignoreExtensions is searched for whole extensions in one string, so ".dll;.config" keeps both.
        /// A file with no extension is never ignored. Failures on one file are logged and the loop goes
        /// on.
        /// </summary>
        public static void DeleteFiles(string folder, string pattern, string ignoreExtensions = "")
        {
            // GetFiles runs outside the try, so a missing or unreadable folder throws to the
            // caller instead of being logged. The whole list is gathered before any delete starts.
            string[] files = Directory.GetFiles(folder,
               pattern, SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                logger.DebugFormat("Deleting file [{0}]", files[i]);
                try
                {
                    // With no ignore list, each matched file is deleted without looking at its
                    // extension.
                    if (string.IsNullOrEmpty(ignoreExtensions))
                    {
                        File.Delete(files[i]);
                    }
                    else
                    {
                        string extension = Path.GetExtension(files[i]);
                        if (!IsIgnored(ignoreExtensions, extension))
                        {
                            File.Delete(files[i]);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Catching here keeps one locked or read-only file from stopping the rest of
                    // the loop.
                    logger.Error(ex);
                }
            }
        }

        /// <summary>
        /// Same walk as DeleteFiles, except that paths rejected by IsValidWebFile are never
        /// deleted, whatever their extension.
        /// </summary>
        public static void DeleteWebFiles(string folder, string pattern, string ignoreExtensions = "")
        {
            string[] files = Directory.GetFiles(folder,
               pattern, SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                logger.DebugFormat("Deleting file [{0}]", files[i]);
                try
                {
                    if (IsValidWebFile(files[i]))
                    {
                        if (string.IsNullOrEmpty(ignoreExtensions))
                        {
                            File.Delete(files[i]);
                        }
                        else
                        {
                            string extension = Path.GetExtension(files[i]);
                            if (!IsIgnored(ignoreExtensions, extension))
                            {
                                File.Delete(files[i]);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }
        }

        /// <summary>
        /// Returns false when the lower-cased full path contains one of three backslash-separated
        /// asset fragments, and null or empty names count as valid. The test is a plain substring,
        /// so a folder such as assets\images\themes2 is spared as well.
        /// </summary>
        private static bool IsValidWebFile(string fileName)
        {
            bool ret = true;
            if (!string.IsNullOrEmpty(fileName))
            {
                fileName = fileName.ToLowerInvariant();
                if (fileName.Contains("assets\\images\\theme")
                    || fileName.Contains("assets\\images\\whatsapp")
                    || fileName.Contains("assets\\images\\employee"))
                {
                    ret = false; //These folders will be left out from upgrades/reinstalls
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Copies files matching pattern, overwriting existing ones, and then recurses into every
        /// subfolder. Subfolders are always created even if no file in them matches.
        /// ignoreExtensions is matched as in DeleteFiles, so a file with no extension is always
        /// copied.
        /// </summary>
        public static void CopyRecursive(string sourceFolder, string targetFolder, string pattern, string ignoreExtensions = "")
        {
            logger.DebugFormat("Recursively copying [{0}] to [{1}] (pattern: {2})", sourceFolder, targetFolder, pattern);

            string[] files;
            // An empty pattern copies every file. Either way only the current folder is listed,
            // and depth comes from the recursion below.
            if (string.IsNullOrEmpty(pattern))
            {
                files = Directory.GetFiles(sourceFolder);
            }
            else
            {
                files = Directory.GetFiles(sourceFolder, pattern);
            }

            for (int i = 0; i < files.Length; i++)
            {
                bool copy = true;
                if (!string.IsNullOrEmpty(ignoreExtensions))
                {
                    string extension = Path.GetExtension(files[i]);
                    if (IsIgnored(ignoreExtensions, extension))
                    {
                        copy = false; //File is not copied
                    }
                }

                if(copy)
                { 
                    logger.DebugFormat("Copying [{0}] to [{1}]", files[i], Path.Combine(targetFolder, Path.GetFileName(files[i])));
                    // The true flag overwrites an existing target. Nothing in this method is
                    // caught, so the first failing copy, such as one into a top-level target
                    // folder that does not exist, ends the whole walk.
                    File.Copy(files[i], Path.Combine(targetFolder, Path.GetFileName(files[i])), true);
                }

            }
            
            foreach (string dir in Directory.GetDirectories(sourceFolder))
            {
                string folderName = Path.GetFileName(dir);
                // Each subfolder is created before recursing because File.Copy does not create the
                // target directory.
                if (!Directory.Exists(Path.Combine(targetFolder, folderName)))
                {
                    logger.DebugFormat("Creating directory [{0}]", Path.Combine(targetFolder, folderName));
                    Directory.CreateDirectory(Path.Combine(targetFolder, folderName));
                }
                // The same pattern and ignore list are passed down, so the filter applies at every
                // depth.
                FileManager.CopyRecursive(Path.Combine(sourceFolder, folderName), Path.Combine(targetFolder, folderName), pattern, ignoreExtensions);
            }
        }

        /// <summary>
        /// Deletes one file named relative to folder. A missing file is skipped, and failures are
        /// logged, not thrown.
        /// </summary>
        internal static void RemoveFile(string folder, string file)
        {
            string fileName = Path.Combine(folder, file);
            logger.DebugFormat("Deleting file [{0}]", fileName);
            try
            {
                if(File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Deletes folder with all its contents. A missing folder is a no-op, and errors are
        /// logged.
        /// </summary>
        internal static void RemoveFolder(string folder)
        {
            try
            {
                if (Directory.Exists(folder))
                {
                    logger.DebugFormat("Deleting folder [{0}]", folder);
                    Directory.Delete(folder, true);
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Upper-cases both sides and accepts a hit only if the character after it ends the list or
        /// is not a letter or digit. Example: with list ".dll;.config" and extension ".dl", the hit
        /// at 0 ends at 3, where list[3] is 'L', so the search moves on, finds nothing and returns
        /// false. ".config" hits at 5 and ends at 12, the list length, so it returns true.
        /// </summary>
        private static bool IsIgnored(string ignoreExtensions, string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }
            string list = ignoreExtensions.ToUpperInvariant();
            string ext = extension.ToUpperInvariant();
            int index = list.IndexOf(ext, StringComparison.Ordinal);
            while (index >= 0)
            {
                int end = index + ext.Length;
                if (end == list.Length || !char.IsLetterOrDigit(list[end]))
                {
                    return true;
                }
                // Searching again from index + 1 finds later occurrences, including overlapping
                // ones.
                index = list.IndexOf(ext, index + 1, StringComparison.Ordinal);
            }
            return false;
        }

        /// <summary>
        /// One logger shared by every static method of the class.
        /// </summary>
        private static ILog logger = log4net.LogManager.GetLogger(typeof(FileManager));
    }
}
