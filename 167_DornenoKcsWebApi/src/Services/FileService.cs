/*
 * Handles two file tasks, each on a thread-pool task: finding a previously written file by ticket
 * id and session, and saving an uploaded file. FindFromTicket looks for files named
 * ticket_session_timestamp… in a directory supplied by FileHelper. It skips files older than 60
 * seconds unless asked to ignore expiry, and reads the content into a DownloadTicket. UploadFile
 * checks the request, size and type through FileHelper, picks a target folder by upload source,
 * renames the file with a timestamp and GUID, and saves it through SaveFile. A failed check ends
 * the HTTP response with a status code instead of throwing.
 */
using Dorneno.Kcs.Web.Api.Helper;
using Dorneno.Kcs.Web.Api.Models;
using DownloadTicket = Dorneno.Kcs.Web.Api.Models.DownloadTicket;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Web.Api.Services
{
    public class FileService : IFileService
    {
        /// <summary>
        /// With a session id the search pattern is "{guid}_{sessionId}*{extension}", and without
        /// one it is "{guid}*{extension}". The default extension ".*" matches any extension.
        /// </summary>
        public Task<DownloadTicket> FindFromTicket(string guid, string sessionId, bool ignoreExpiry = false, string extension = ".*", string filePath = "")
        {
            return Task.Run(() =>
            {
                string directoryPath = FileHelper.FindOrCreateDirectory(filePath);
                var files = string.IsNullOrEmpty(sessionId) ? Directory.GetFiles(directoryPath, guid + "*" + extension) : Directory.GetFiles(directoryPath, guid + "_" + sessionId + "*" + extension);
                if (files.Length == 0)
                    return null;
                // Only the first match from Directory.GetFiles is used, in whatever order the file
                // system returns.
                var fileName = Path.GetFileName(files[0]);
                if (fileName != null)
                {
                    // The third underscore-separated part must be an 18-character
                    // yyyyMMddHHmmssffff timestamp. A name with fewer parts throws
                    // IndexOutOfRangeException, and a wrong format throws FormatException; either
                    // one faults the returned task.
                    string[] parts = fileName.Split('_');
                    DateTime timestamp = DateTime.ParseExact(parts[2], "yyyyMMddHHmmssffff",
                        null);
                    // Compares local now with the file's timestamp. A ticket counts only while it
                    // is under 60 seconds old, unless ignoreExpiry is set.
                    TimeSpan timeDiff = DateTime.Now.Subtract(timestamp);
                    if (timeDiff.TotalSeconds < 60 || ignoreExpiry)
                    {
                        DownloadTicket downloadTicket = new DownloadTicket
                        {
                            FileContent = FileHelper.ReadFileIntoByteArray(files[0]),
                            OriginalFileName = fileName.Substring(fileName.IndexOf(parts[2], StringComparison.OrdinalIgnoreCase) + 19),
                            LocalFileName = fileName,
                            FileDirectoryPath = directoryPath,
                            TicketId = guid
                        };
                        return downloadTicket;
                    }
                }

                // Reached when the matched file is too old and expiry is not ignored.
                return null;
            });
        }

        /// <summary>
        /// Only the first posted file is handled. The returned list holds at most one entry and is
        /// empty whenever a check fails.
        /// </summary>
        public Task<System.Collections.Generic.List<FileUploadRespose>> UploadFile(HttpContext context, FileUploadSource source, string sessionId)
        {
            return Task.Run(() =>
            {
                var response = new System.Collections.Generic.List<FileUploadRespose>();
                if (FileHelper.IsValidRequest(context))
                {
                    // A request with no files is rejected with the same 406 "Invalid file type" as
                    // a disallowed type.
                    if (context.Request.Files != null && context.Request.Files.Count > 0)
                    {
                        HttpPostedFile file = context.Request.Files[0];
                        if (FileHelper.IsValidSizeLimit(file))
                        {
                            //check valid web file Extensions
                            var filename = file.FileName;
                            var extension = Path.GetExtension(file.FileName);
                            if (FileHelper.IsValidFileType(extension, file))
                            {
                                var curFileName = Path.GetFileNameWithoutExtension(file.FileName);
                                // Uses a 12-hour "hh" stamp plus a 32-hex-digit GUID, so two
                                // uploads in the same second still get distinct names. For
                                // example, "report.pdf" becomes "report_<14 digits>_<32 hex>.pdf".
                                var updatedFileName = curFileName + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + "_" + Guid.NewGuid().ToString("N") + extension;
                                FileUploadRespose fileDetail = new FileUploadRespose();
                                switch (source)
                                {
                                    case FileUploadSource.Theme:
                                        // Theme uploads drop the original name for a "theme_"
                                        // prefix and are saved under the installed web app's
                                        // assets/images/theme folder.
                                        updatedFileName = "theme_" + DateTime.Now.ToString("yyyyMMddhhmmss") + "_" + Guid.NewGuid().ToString("N") + extension;
                                        fileDetail = SaveFile(Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "Web", "Dorneno.Kcs.Web", "assets", "images", "theme"), file, source, updatedFileName);
                                        break;
                                    case FileUploadSource.Email:
                                    case FileUploadSource.Task:
                                        // Email and Task uploads go into a per-session folder
                                        // under CachedData. Because the session id becomes part of
                                        // the path, IsInsideFolder confirms the combined path
                                        // still resolves under CachedData. A session id like
                                        // "..\x" resolves outside and is answered with uploaded =
                                        // false.
                                        var cachedDataPath = Path.Combine(StringFunctions.GetPhysicalPathForWeb(), "CachedData");
                                        var sessionPath = Path.Combine(cachedDataPath, sessionId);
                                        if (IsInsideFolder(cachedDataPath, sessionPath))
                                        {
                                            fileDetail = SaveFile(sessionPath, file, source, updatedFileName);
                                        }
                                        else
                                        {
                                            fileDetail = new FileUploadRespose { source = source, fileName = updatedFileName, uploaded = false };
                                        }
                                        break;
                                    case FileUploadSource.Note:
                                        // Note uploads are handled like themes, with a "note_"
                                        // prefix and the assets/images/note folder.
                                        updatedFileName = "note_" + DateTime.Now.ToString("yyyyMMddhhmmss") + "_" + Guid.NewGuid().ToString("N") + extension;
                                        fileDetail = SaveFile(Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "Web", "Dorneno.Kcs.Web", "assets", "images", "note"), file, source, updatedFileName);
                                        break;
                                    default:
                                        // Any other source is saved under the application temp
                                        // folder with the timestamped name.
                                        fileDetail = SaveFile(StringFunctions.GetApplicationTempFolderPath(), file, source, updatedFileName);
                                        break;
                                }

                                response.Add(fileDetail);
                            }
                            else
                            {
                                context.Response.StatusCode = 406; // Not acceptable.
                                context.Response.StatusDescription = "Invalid file type";
                                context.Response.End();
                            }
                        }
                        else
                        {
                            // Rejects a file that fails FileHelper's size check with 413.
                            context.Response.StatusCode = 413; // Request Entity Too Large
                            context.Response.StatusDescription = "Invalid file size limit";
                            context.Response.End();
                        }
                    }
                    else
                    {
                        context.Response.StatusCode = 406; // Not acceptable.
                        context.Response.StatusDescription = "Invalid file type";
                        context.Response.End();
                    }
                }
                else
                {
                    // Answers with 401 when FileHelper.IsValidRequest rejects the request.
                    context.Response.StatusCode = 401;
                    context.Response.StatusDescription = "401 Unauthorized";
                    context.Response.End();
                }

                return response;
            });
        }

        /// <summary>
        /// Makes both paths absolute and strips trailing separators, then compares them ignoring
        /// case. Appending a separator to the base stops a sibling such as "CachedData2" from
        /// matching "CachedData", and the base folder itself counts as inside.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var fullBase = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(fullPath, fullBase, StringComparison.OrdinalIgnoreCase) ||
                   fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Creates the target directory when it is missing and saves the file under the given name.
        /// Any exception is caught and reported as uploaded = false with the same name, so callers
        /// never see the error.
        /// </summary>
        private FileUploadRespose SaveFile(string path, HttpPostedFile file, FileUploadSource source, string updatedFileName)
        {
            FileUploadRespose fileDetail = new FileUploadRespose();
            fileDetail.source = source;
            fileDetail.fileName = updatedFileName;

            try
            {
                //Create the directory if it doesn't exists.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                //Set the file name and save the file in the server.
                var attachmentPath = Path.Combine(path, updatedFileName);
                file.SaveAs(attachmentPath);
                fileDetail.uploaded = true;
            }
            catch (Exception)
            {
                fileDetail.uploaded = false;
                return fileDetail;
            }

            return fileDetail;
        }
    }
}
