/*
 * Finds download files by ticket id in a directory, by default a Temp folder under the
 * ALDEVIK_Folder environment path. FindFromTicket checks the ids, lists files whose names start
 * with the ticket id and optional session id, and parses a timestamp from the first match. It
 * returns the match's bytes and names when the timestamp is under 60 seconds old or expiry is
 * ignored, and otherwise throws a DomainException. The file work runs on a thread-pool task.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Prinolor.Web.Chat.Exceptions;
using Dorneno.Prinolor.Web.Chat.Models;

namespace Dorneno.Prinolor.Web.Chat.Services
{
    public class FileService : IFileService
    {
        public Task<DownloadTicket> FindFromTicket(string guid, string sessionId, bool ignoreExpiry,
            string extension,
            string filePath)
        {
            return Task.Run(() =>
            {
                // The directory is created before the ids are checked, so even a rejected request
                // leaves it in place.
                var path = FindOrCreateDirectory(filePath);

                // Ids containing wildcards, slashes or invalid file-name characters are rejected,
                // so they cannot broaden the search pattern or point outside the directory.
                if (string.IsNullOrEmpty(guid) || !IsLiteralName(guid)) return null;
                if (!string.IsNullOrEmpty(sessionId) && !IsLiteralName(sessionId)) return null;

                var files = string.IsNullOrEmpty(sessionId)
                    ? Directory.GetFiles(path, $"{guid}*{extension}")
                    : Directory.GetFiles(path, $"{guid}_{sessionId}*{extension}");
                // not found
                if (files.Length == 0) return null;

                // get parameters
                var fileName = Path.GetFileName(files[0]);
                if (fileName != null)
                {
                    // Names must look like ticket_session_timestamp_original, with an 18-digit
                    // timestamp as the third part, even when no session id was given. Fewer than
                    // three parts throws IndexOutOfRangeException, and another timestamp format
                    // throws FormatException.
                    var parameters = fileName.Split('_', StringSplitOptions.None);
                    var timestamp = DateTime.ParseExact(parameters[2], "yyyyMMddHHmmssffff", null);
                    // has the ticket expired?
                    var expiration = DateTime.Now.Subtract(timestamp);
                    // The timestamp is compared with local time; a timestamp in the future gives a
                    // negative span and also passes.
                    if (expiration.TotalSeconds < 60 || ignoreExpiry)
                    {
                        var fileDownload = new DownloadTicket
                        {
                            FileContent = ReadFileIntoByteArray(files[0]),
                            OriginalFileName = fileName.Substring(fileName.IndexOf(parameters[2],
                                StringComparison.OrdinalIgnoreCase) + 19),
                            LocalFileName = fileName,
                            FileDirectoryPath = path,
                            TicketId = guid
                        };
                        return fileDownload;
                    }
                }

                throw new DomainException(ErrorCodes.CHTFMGT0001.Key, ErrorCodes.CHTFMGT0001.Value);
            });
        }

        private static bool IsLiteralName(string value)
        {
            return value.IndexOfAny(new[] { '*', '?', '/', '\\' }) < 0 &&
                   value.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        private static string FindOrCreateDirectory(string directory = "")
        {
            if (string.IsNullOrEmpty(directory))
                directory = GetApplicationTempFolderPath();

            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            return directory;
        }

        private static string GetApplicationTempFolderPath()
        {
            var path = string.Empty;

            // The folder is read at machine level when ALDEVIK_DatabaseType is set there,
            // otherwise from the process environment; if ALDEVIK_Folder is unset, Path.Combine
            // throws ArgumentNullException.
            if (Environment.GetEnvironmentVariable("ALDEVIK_DatabaseType", EnvironmentVariableTarget.Machine) != null)
                path = Environment.GetEnvironmentVariable("ALDEVIK_Folder", EnvironmentVariableTarget.Machine);
            else
                path = Environment.GetEnvironmentVariable("ALDEVIK_Folder");

            path = Path.Combine(path, "Temp");
            return path;
        }

        private static byte[] ReadFileIntoByteArray(string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Files over int.MaxValue bytes make Convert.ToInt32 throw OverflowException.
                var len = Convert.ToInt32(fs.Length);
                var content = new byte[len];
                fs.Read(content, 0, len);
                return content;
            }
        }
    }
}
