using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Dorneno.EldeTra.Storage
{
    /// <summary>
    /// Stores binaries as block blobs, with the location used as the container name and the key as
    /// the blob name.
    /// </summary>
    public class AzureStorage : ObjectStore
    {
        /// <summary>
        /// Are we sure the default container exists?
        /// </summary>
        private bool m_bDefaultContainerChecked;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config"><see cref="ObjectStore(Interfaces.IDbFileStorageConfig)" /></param>
        public AzureStorage(Interfaces.IDbFileStorageConfig config) : base(config)
        {
            // EMPTY
        }

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Delete(string, string)" />
        /// </summary>
        /// <param name="sLocation">The container to remove the blob from</param>
        /// <param name="sKey">The blob to remove</param>
        /// <returns>True if succesful, otherwise False</returns>
        public override async Task<bool> Delete(string sLocation, string sKey)
        {
            try
            {
                // Null means the client, the container or the reference could not be obtained, and
                // this is reported as false rather than thrown.
                var oAzureBlob = GetAzureBlockBlob(sLocation, sKey);
                if (oAzureBlob == null)
                    return false;

                // delete method (https://msdn.microsoft.com/en-us/library/azure/microsoft.windowsazure.storage.blob.cloudblob.delete.aspx)
                await oAzureBlob.DeleteAsync();

                return true;
            }
            catch (Exception ex)
            {
                // Any storage exception, for example a missing blob, is traced and turned into
                // false.
                Trace.WriteLine(ex);
            }

            // default
            return false;
        }

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)" />
        /// </summary>
        /// <param name="strDestination">The Stream to write the blob to</param>
        /// <param name="sLocation">The container to read the blob from</param>
        /// <param name="sKey">The blob name to get from the container</param>
        /// <param name="bUseAsync">Download using Async, defaults to true since this method is async</param>
        /// <returns>True if succesful, otherwise False</returns>
        public override async Task<bool> Download(string sLocation, string sKey, Stream strDestination, bool bUseAsync = true)
        {
            try
            {
                var oAzureBlob = GetAzureBlockBlob(sLocation, sKey);
                // Null here means the client or container could not be reached, so nothing is
                // written to the destination stream.
                if (oAzureBlob == null)
                    return false;

                // Use the DownloadToStream method or the DownloadToStreamAsync method depending on the use of Async
                if (bUseAsync)
                {
                    // http://msdn.microsoft.com/en-us/library/azure/microsoft.windowsazure.storage.blob.cloudblob.downloadtostreamasync.aspx
                    await oAzureBlob.DownloadToStreamAsync(strDestination);
                }
                else
                    oAzureBlob.DownloadToStream(strDestination);
                // A failure part-way through can leave partial data in the destination stream.
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)" />
        /// </summary>
        /// <param name="strContent">The Stream to read and write to the container</param>
        /// <param name="sLocation">The container to write the blob to</param>
        /// <param name="sKey">The blob name to write to the container</param>
        /// <returns>True if succesful, otherwise False</returns>
        public override async Task<bool> Upload(string sLocation, string sKey, Stream strContent)
        {
            try
            {
                var oAzureBlob = GetAzureBlockBlob(sLocation, sKey);
                // The container is created on demand inside GetAzureBlockBlob, so uploads to a new
                // location work.
                if (oAzureBlob == null)
                    return false;

                // method for uploading contents of a given stream to blob(http://msdn.microsoft.com/en-us/library/azure/microsoft.windowsazure.storage.blob.cloudblockblob.uploadfromstreamasync.aspx)
                await oAzureBlob.UploadFromStreamAsync(strContent);
                // Uploading to an existing blob name overwrites its contents.
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Gets access to a <see cref="CloudBlockBlob">CloudBlockBlob</see> in Azure Blob Storage
        /// </summary>
        /// <param name="sContainerName">The container to read the blob from</param>
        /// <param name="sBlobName">The name of the blob to read from the container</param>
        /// <returns>An Azure CloudBlockBlob, null if something went wrong</returns>
        private CloudBlockBlob GetAzureBlockBlob(string sContainerName, string sBlobName)
        {
            try
            {
                var oBlobClient = GetAzureBlobClient();
                if (oBlobClient != null)
                {
                    // Retrieve reference to a CloudBlobContainer 
                    CloudBlobContainer oBlobContainer = oBlobClient.GetContainerReference(sContainerName);
                    // Non-default containers are checked on every call. The default container
                    // stops being checked only after this instance has created it, and the name
                    // compare ignores case.
                    if (!m_bDefaultContainerChecked || string.Compare(sContainerName, FILESLOCATION, true) != 0)
                    {
                        // Check if it exists (there is a possibility that a user has this option turned off)
                        if (!oBlobContainer.Exists()) // is this blocking slightly? It uses a HEAD call, but should be executed just once so wont punish us twice.
                        {
                            // https://msdn.microsoft.com/en-us/library/microsoft.windowsazure.storage.blob.cloudblobcontainer.create.aspx
                            oBlobContainer.CreateIfNotExists();
                            // Because we only check this at the default container, the admin won't create another container named files to store files, right? :)
                            if (string.Compare(sContainerName, FILESLOCATION, true) == 0)
                                m_bDefaultContainerChecked = true;
                        }
                    }
                    // Only a reference is built here, so there is no network call and the blob
                    // need not exist yet.
                    return oBlobContainer.GetBlockBlobReference(sBlobName);
                }
            }
            catch (Exception ex)
            {
                // This also catches a malformed connection string thrown from Parse, returning
                // null.
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Get Azure <see cref="CloudBlobClient"/> via the given config
        /// </summary>
        /// <returns><see cref="CloudBlobClient"/>, otherwise Null</returns>
        private CloudBlobClient GetAzureBlobClient()
        {
            // Azure constructor loads StorageCredentials from connectionstring
            var oStorageAccount = CloudStorageAccount.Parse(Config.AzureStorageConnectionString);
            // Parse throws on invalid input rather than returning null, so this check only covers
            // a null result.
            if (oStorageAccount != null)
                return oStorageAccount.CreateCloudBlobClient();

            return null;
        }
    }
}
