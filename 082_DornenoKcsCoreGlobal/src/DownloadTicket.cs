using System;
using System.IO;
using System.Linq;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// A file handed to the web front end for download. The file is kept in a folder (the
    /// application temp folder unless another is named) as
    /// "{TicketId}_{SessionId}_{yyyyMMddHHmmssffff}_{OriginalFileName}", the name that the web api
    /// looks a ticket up by.
    /// </summary>
    public class DownloadTicket
    {
        private const string TimestampFormat = "yyyyMMddHHmmssffff";

        /// <summary>
        /// A ticket is found for this many seconds after it was made, unless expiry is ignored.
        /// </summary>
        private const int ExpirySeconds = 60;

        public string TicketId { get; set; }

        public string SessionId { get; set; }

        public string OriginalFileName { get; set; }

        /// <summary>
        /// The ticket's file: its full path on a ticket just made, its name within
        /// FileDirectoryPath on a ticket found.
        /// </summary>
        public string LocalFileName { get; set; }

        public string FileDirectoryPath { get; set; }

        /// <summary>
        /// Copies the file under a new ticket; the file itself is left to the caller. Returns null
        /// when the file does not exist.
        /// </summary>
        public static DownloadTicket CreateFromFile(string fileName, string sessionId, string directoryPath)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            DownloadTicket ticket = NewTicket(Guid.NewGuid().ToString(), sessionId, Path.GetFileName(fileName), directoryPath);
            File.Copy(fileName, ticket.LocalFileName);
            return ticket;
        }

        /// <summary>
        /// A ticket for a stored file, under the file's original name; null when the file is not
        /// there.
        /// </summary>
        public static DownloadTicket GetByteArrayForFile(string filePath, string sessionId, string fileName)
        {
            return File.Exists(filePath) ? CreateFromByteArray(File.ReadAllBytes(filePath), sessionId, fileName) : null;
        }

        public static DownloadTicket CreateFromByteArray(byte[] content, string sessionId, string fileName, string directoryPath = "")
        {
            return CreateFromByteArray(content, Guid.NewGuid().ToString(), sessionId, fileName, directoryPath);
        }

        public static DownloadTicket CreateFromByteArray(byte[] content, string ticketId, string sessionId, string fileName, string directoryPath)
        {
            DownloadTicket ticket = NewTicket(ticketId, sessionId, fileName, directoryPath);
            File.WriteAllBytes(ticket.LocalFileName, content ?? new byte[0]);
            return ticket;
        }

        /// <summary>
        /// Writes the content under the given name in the folder (the application's temp folder
        /// when none is given), creating the folder when needed.
        /// </summary>
        public static void SaveFile(byte[] content, string fileName, string directoryPath)
        {
            string directory = string.IsNullOrEmpty(directoryPath) ? StringFunctions.GetApplicationTempFolderPath() : directoryPath;
            Directory.CreateDirectory(directory);
            File.WriteAllBytes(Path.Combine(directory, fileName), content ?? new byte[0]);
        }

        /// <summary>
        /// Finds the file of a ticket with the given extension (".*" for any); null when there is
        /// none or it has expired.
        /// </summary>
        public static DownloadTicket FindFromTicket(string ticketId, string sessionId = "", bool ignoreExpiry = false, string extension = ".*", string directoryPath = "")
        {
            string directory = string.IsNullOrEmpty(directoryPath) ? StringFunctions.GetApplicationTempFolderPath() : directoryPath;
            if (string.IsNullOrEmpty(ticketId) || !Directory.Exists(directory))
            {
                return null;
            }
            string pattern = string.IsNullOrEmpty(sessionId) ? ticketId + "_*" + extension : ticketId + "_" + sessionId + "_*" + extension;
            string file = Directory.GetFiles(directory, pattern).Select(Path.GetFileName).FirstOrDefault();
            if (file == null)
            {
                return null;
            }
            // The session id may itself hold underscores, so the timestamp is found by its length
            // right after the "{TicketId}_{SessionId}_" prefix.
            string session = string.IsNullOrEmpty(sessionId) ? file.Split('_')[1] : sessionId;
            int timestampStart = ticketId.Length + session.Length + 2;
            DateTime created;
            if (file.Length < timestampStart + TimestampFormat.Length + 1 ||
                !DateTime.TryParseExact(file.Substring(timestampStart, TimestampFormat.Length), TimestampFormat, null, System.Globalization.DateTimeStyles.None, out created))
            {
                return null;
            }
            if (!ignoreExpiry && DateTime.Now.Subtract(created).TotalSeconds >= ExpirySeconds)
            {
                return null;
            }
            return new DownloadTicket
            {
                TicketId = ticketId,
                SessionId = session,
                OriginalFileName = file.Substring(timestampStart + TimestampFormat.Length + 1),
                LocalFileName = file,
                FileDirectoryPath = directory
            };
        }

        private static DownloadTicket NewTicket(string ticketId, string sessionId, string fileName, string directoryPath)
        {
            string directory = string.IsNullOrEmpty(directoryPath) ? StringFunctions.GetApplicationTempFolderPath() : directoryPath;
            Directory.CreateDirectory(directory);
            return new DownloadTicket
            {
                TicketId = ticketId,
                SessionId = sessionId ?? string.Empty,
                OriginalFileName = fileName,
                LocalFileName = Path.Combine(directory, ticketId + "_" + sessionId + "_" + DateTime.Now.ToString(TimestampFormat) + "_" + fileName),
                FileDirectoryPath = directory
            };
        }
    }
}
