using System;
using System.IO;
using System.Linq;
using log4net;

namespace Dorneno.Integrations.Common.IO
{
    /// <summary>
    /// File and folder helpers shared by the integrations.
    /// </summary>
    public static class IOUtil
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(IOUtil));

        // The characters a Windows file name cannot hold, whatever system the file is written on.
        private static readonly char[] InvalidFileNameChars = "\\/:*?\"<>|".ToCharArray();

        /// <summary>
        /// Joins the non-empty parts with the separator and adds the extension. "%DATETIME%"
        /// becomes the current time (yyyyMMddHHmmssfff) and "%GUID%" a new guid; characters that
        /// a file name cannot hold become "_".
        /// </summary>
        public static string GetFileName(string separator, string extension, params string[] parts)
        {
            var values = (parts ?? new string[0])
                .Where(p => !string.IsNullOrEmpty(p))
                .Select(p => p.Replace("%DATETIME%", DateTime.Now.ToString("yyyyMMddHHmmssfff"))
                              .Replace("%GUID%", Guid.NewGuid().ToString("N")));
            string name = string.Join(separator ?? string.Empty, values);
            extension = (extension ?? string.Empty).TrimStart('.');
            if (extension.Length > 0)
            {
                name += "." + extension;
            }

            return new string(name.Select(c => c < ' ' || InvalidFileNameChars.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Creates the folder when it is missing.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Writes the content to a new folder with a guid as its name under the given folder, so
        /// that the file keeps its own name, and returns the file's full path.
        /// </summary>
        public static string CreateFileWithGuid(string path, string fileName, byte[] content)
        {
            string folder = Path.Combine(path, Guid.NewGuid().ToString("N"));
            CreateDirectory(folder);
            string filePath = Path.Combine(folder, Path.GetFileName(fileName));
            File.WriteAllBytes(filePath, content ?? new byte[0]);
            return filePath;
        }

        /// <summary>
        /// Deletes the file when it is there; a failure is logged, not thrown.
        /// </summary>
        public static void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not delete {filePath}.", ex);
            }
        }
    }
}
