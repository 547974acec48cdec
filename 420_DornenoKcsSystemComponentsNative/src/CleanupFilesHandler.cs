/*
 * Runs a recurring cleanup that removes files and subfolders created before today from the
 * application temp folder and from the CachedData folders under the web and management console
 * physical paths, then deletes the block blobs in a configured storage container. Handle does the
 * work only when the request is not flagged IsFromStartup. In every case, even after an exception,
 * it defers a new CleanupFilesRequest to its own queue, so each message schedules the next run.
 * The blob step is waited on synchronously before completion is logged.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.Handler)]
    public class CleanupFilesHandler : IHandleMessages<CleanupFilesRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        private TimeSpan _scheduledTime = new TimeSpan(23, 59, 00);
        /// <summary>
        /// Name of the cache subfolder joined to both the web and the management console physical
        /// paths.
        /// </summary>
        private const string CACHING_FOLDER = "CachedData";

        public CleanupFilesHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CleanupFilesHandler));
        }

        public async Task Handle(CleanupFilesRequest message)
        {
            try
            {
                // A request flagged IsFromStartup skips all deletion and only reaches the deferral
                // below, which starts the recurring schedule.
                if (!message.IsFromStartup)
                {
                    string storageLocation = StringFunctions.GetApplicationTempFolderPath();
                    DeleteFileAndFolder(storageLocation);

                    //delete cached data from webconsole
                    var cachePath = Path.Combine(StringFunctions.GetPhysicalPathForWeb(), CACHING_FOLDER);
                    DeleteFileAndFolder(cachePath);

                    //delete cached data from managementconsole
                    cachePath = Path.Combine(StringFunctions.GetPhysicalPathForManagementConsole(), CACHING_FOLDER.ToString());
                    DeleteFileAndFolder(cachePath);
                    // Blocks until the blob deletion finishes; errors from the storage calls are
                    // logged inside it, so the debug line below still runs.
                    DeleteWhatsAppBlobFile().Wait();
                    _logger.Debug("Completed cleanup for expired files");
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            // Placed after the try/catch so a failed cleanup still schedules the next one; the
            // delay comes from the ScheduleTimeForCleanupFile setting through
            // AppConfigManager.GetScheduleTime.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTimeForCleanupFile), new CleanupFilesRequest());
        }
        /// <summary>
        /// Reads the connection string and container name from the handler settings and logs an
        /// error if either is null or empty. Otherwise it lists containers, finds the one whose
        /// name equals the setting exactly, and deletes each block blob in its listing; other blob
        /// types are filtered out by OfType.
        /// </summary>
        private async Task DeleteWhatsAppBlobFile()
        {
           
            string connectionString = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.SocialMedia.WhatsApp", "MEDIASTORAGECONNECTIONSTRING");
            if (!string.IsNullOrEmpty(connectionString))
            {
                string folderName = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.SocialMedia.WhatsApp", "MEDIASTORAGECONTAINER");
                if (!string.IsNullOrEmpty(folderName))
                {
                    try
                    {
                        var storageAccount = CloudStorageAccount.Parse(connectionString);
                        var serviceClient = storageAccount.CreateCloudBlobClient();

                        // A null continuation token requests the first segment of the container
                        // listing, and the Results of that segment are what the loop scans.
                        var containerList = await serviceClient.ListContainersSegmentedAsync(null);
                        foreach (var container in containerList.Results)
                        {
                            if (container.Name == folderName)
                            {
                                var resultSegment = await container.ListBlobsSegmentedAsync(null);
                                foreach (CloudBlockBlob blobItemAsync in resultSegment.Results.OfType<CloudBlockBlob>())
                                {
                                    try
                                    {
                                        // Each deletion has its own try/catch, so one failing blob
                                        // is logged and the remaining blobs are still attempted.
                                        await blobItemAsync.DeleteIfExistsAsync();
                                    }
                                    catch (System.Exception ecx)
                                    {
                                        this._logger.Error((object)ecx);
                                    }

                                }
                                // Container names are unique within a storage account, so the
                                // search stops at the first match.
                                break;
                            }


                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
                else
                {
                    _logger.Error("folder name is empty");
                }
            }
            else
            {
                _logger.Error("connection string is empty");
            }
        }

        /// <summary>
        /// Deletes the files and direct subfolders of folderPath whose creation date is earlier
        /// than today's date; subfolders are removed recursively with their content. A null, empty
        /// or missing path only logs an error. Example: on a run at 23:59, a file created the
        /// previous day at 23:58 is deleted, while one created at 00:01 the same day is kept,
        /// because only the Date parts are compared.
        /// </summary>
        private void DeleteFileAndFolder(string folderPath)
        {
            _logger.Debug(string.Format("Deleting all files(s) and folder(s) from [{0}]", folderPath));
            if (!string.IsNullOrEmpty(folderPath) && Directory.Exists(folderPath))
            {
                string[] files = Directory.GetFiles(folderPath, "*.*");
                if (files != null && files.Length != 0)
                {
                    foreach (string fileName in files)
                    {
                        // A file that cannot be read or deleted is skipped silently and the loop
                        // goes on with the next one.
                        try
                        {
                            FileInfo fileInfo = new FileInfo(fileName);
                            if (fileInfo.CreationTime.Date < DateTime.Now.Date)
                                File.Delete(fileName);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // A folder with no files is logged as an error, but its subfolders are still
                    // checked below.
                    _logger.Error(string.Format("No file found: {0}", folderPath));
                }

                string[] folders = Directory.GetDirectories(folderPath);
                if (folders != null && folders.Any())
                {
                    foreach (string folderName in folders)
                    {
                        try
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(folderName);
                            // The subfolder's own creation date decides, not the dates of what it
                            // contains, so an old folder is deleted together with any newer files
                            // inside it.
                            if (directoryInfo.CreationTime.Date < DateTime.Now.Date)
                                Directory.Delete(folderName, true);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                _logger.Error(string.Format("No directory found: {0}", folderPath));
            }
        }
    }
}
