/*
 * Uploads local files to one Azure Blob Storage container and deletes them from it, taking the
 * connection string and container name from HandlerSettings. Blobs are keyed by file name only, so
 * two paths with the same file name in different folders map to the same blob. Create runs
 * synchronously, and it logs and rethrows any failure. Delete queues its work on a background task
 * and returns at once, so the caller never learns whether the deletion happened.
 */
using System;
using log4net;
using System.IO;
using Azure.Storage.Blobs;
using System.Threading.Tasks;
using Azure.Storage.Blobs.Models;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class AzureBlobStorage
    {
        private ILog _logger;
        public AzureBlobStorage()
        {
            _logger = LogManager.GetLogger(typeof(AzureBlobStorage));
        }

        public void Create(string path, string contentType)
        {
            try
            {
                BlobContainerClient containerClient = new BlobContainerClient(HandlerSettings.MediaStorageConnectionString, HandlerSettings.MediaStorageContainer);
                // Creating the container on demand lets the first upload succeed when the
                // container does not exist yet.
                containerClient.CreateIfNotExists();

                // create reference to file inside container
                BlobClient blobClient = containerClient.GetBlobClient(Path.GetFileName(path));

                // The given content type is stored as the blob's Content-Type header, so clients
                // that download the blob get that type instead of a generic one.
                var headers = new BlobHttpHeaders
                {
                    ContentType = contentType
                };

                // upload file into container
                using (FileStream fs = File.OpenRead(path))
                {
                    blobClient.Upload(fs, new BlobUploadOptions() { HttpHeaders = headers });
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and passed on, so the caller knows the upload did not
                // happen.
                _logger.Error(ex);
                throw;
            }
        }
        public void Delete(string path)
        {
            // The task is started and never awaited, so any exception raised inside it, from the
            // existence check or the delete, does not reach the caller and is not logged here.
            Task.Factory.StartNew(() =>
            {
                // Get containerClient object
                BlobContainerClient containerClient = new BlobContainerClient(HandlerSettings.MediaStorageConnectionString, HandlerSettings.MediaStorageContainer);

                // Check if container exists
                if (containerClient.Exists())
                {
                    // Pauses 1.5 seconds on the task's own thread before deleting, so the caller
                    // is not held up by the wait.
                    System.Threading.Thread.Sleep(1500);

                    _logger.DebugFormat("Delete file from : {0}", path);

                    // create reference to file inside container
                    BlobClient blobClient = containerClient.GetBlobClient(Path.GetFileName(path));

                    // Delete file from Blob Storage
                    blobClient.Delete();
                }
                return;
            });
            return;
        }
    }
}
