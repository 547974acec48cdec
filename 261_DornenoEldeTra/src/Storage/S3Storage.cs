using Amazon.S3;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Dorneno.EldeTra.Storage
{
    /// <summary>
    /// Binaries are stored as S3 objects, with the location (optionally prefixed) used as the
    /// bucket and the key as the object key.
    /// </summary>
    public class S3Storage : ObjectStore
    {
        /// <summary>
        /// S3object always using the same client across methods
        /// </summary>
        private IAmazonS3 m_s3Client;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config"><see cref="ObjectStore(Interfaces.IDbFileStorageConfig)" /></param>
        public S3Storage(Interfaces.IDbFileStorageConfig config) : base(config)
        {
            // Each instance builds its own client from its own config.
            m_s3Client = GetAmazonClient();
        }

        /// <summary>
        /// Format the BucketLocation according to [prefix].[location]
        /// </summary>
        /// <param name="sLocation">The unprefixed location</param>
        /// <returns>[prefix].[location]</returns>
        private string FormatBucketLocation(string sLocation) // Support Dorneno 10.6 style of Amazon Bucket Prefix (and in case we use OpenIO/Scality, it's just a useless parameter, but we have to stay backwards compatible)
        {
            // An empty location yields a null bucket name, which makes the SDK calls fail and
            // return false.
            if (string.IsNullOrEmpty(sLocation))
                return null;
            if (string.IsNullOrEmpty(Config.S3BucketNamePrefix))
                return sLocation;
            // Dots are trimmed from the prefix so exactly one separator remains. For example,
            // prefix ".pre." and location "files" give "pre.files".
            var sBucketName = string.Format("{0}.{1}", Config.S3BucketNamePrefix.Trim('.'), sLocation);
            return sBucketName;
        }

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Delete(string, string)" />
        /// </summary>
        /// <param name="sLocation">The bucket in which to delete the file</param>
        /// <param name="sKey">The file to delete</param>
        /// <returns>True if succesful, otherwise False</returns>
        public override async Task<bool> Delete(string sLocation, string sKey)
        {
            try
            {
                sLocation = FormatBucketLocation(sLocation);
                // Any SDK exception, for example an unknown bucket, is turned into false.
                await m_s3Client.DeleteObjectAsync(sLocation, sKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Download(string, string, Stream, bool)" />
        /// </summary>
        /// <param name="strDestination">The Stream to write the file to</param>
        /// <param name="sLocation">The bucket containing the file</param>
        /// <param name="sKey">The file name to get from the bucket</param>
        /// <param name="bUseAsync">Download using Async, defaults to true since this method is async</param>
        /// <returns>True if succesful, otherwise False</returns>
        public override async Task<bool> Download(string sLocation, string sKey, Stream strDestination, bool bUseAsync = true)
        {
            try
            {
                sLocation = FormatBucketLocation(sLocation);
                Amazon.S3.Model.GetObjectResponse response;
                if (bUseAsync)
                    response = await m_s3Client.GetObjectAsync(sLocation, sKey);
                else
                    response = m_s3Client.GetObject(sLocation, sKey);
                // The response stream is disposed after copying, which releases the HTTP
                // connection.
                using (var strInput = response.ResponseStream)
                {
                    if (bUseAsync)
                        Dorneno.EvdaBex.DornenoGlobal.CopyStream(strInput, strDestination, true, false);
                    else
                        Dorneno.EvdaBex.DornenoGlobal.CopyStream(strInput, strDestination, true, true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ensures that the bucket exists
        /// </summary>
        /// <param name="sLocation">The bucket name</param>
        /// <returns>Whenever the action has been completed</returns>
        private async Task EnsureBucketPresence(string sLocation)
        {
            if (string.IsNullOrEmpty(sLocation))
                return;
            // With a bucket prefix the formatted name never equals FILESLOCATION, so the flag
            // stays false and the existence check runs on every upload.
            if (string.Compare(sLocation, FILESLOCATION, true) != 0 || !m_bDefaultBucketExistenceChecked)
            {
                await m_s3Client.EnsureBucketExistsAsync(sLocation);
                // only if we're referring to DEFAULT FILESLOCATION
                if (string.Compare(sLocation, FILESLOCATION, true) == 0)
                    m_bDefaultBucketExistenceChecked = true;
            }
        }

        /// <summary>
        /// Are we sure the default bucket exists?
        /// </summary>
        private bool m_bDefaultBucketExistenceChecked;

        /// <summary>
        /// <see cref="Interfaces.IDbFileBinaryStorage.Upload(string, string, Stream)" />
        /// </summary>
        /// <param name="sLocation">The bucket to write a file to</param>
        /// <param name="sKey">The file name to write to the bucket</param>
        /// <param name="strContent">The Stream to read and write to the bucket</param>
        /// <returns>True if succesful, otherwise False</returns>
        public override async Task<bool> Upload(string sLocation, string sKey, Stream strContent)
        {
            try
            {
                sLocation = FormatBucketLocation(sLocation);
                // The bucket must exist before the object is written, otherwise the upload would
                // fail on a new location.
                await EnsureBucketPresence(sLocation);
                await m_s3Client.UploadObjectFromStreamAsync(sLocation, sKey, strContent, null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the Amazon client based on the given URI and credentials
        /// </summary>
        /// <returns>The AS3Client Object, may be null</returns>
        private AmazonS3Client GetAmazonClient() // uses uri to serviceurl and does not do httpclient authenticaion always, it is better arranged per-provider
        {
            // AmazonS3Client constructor takes an AmazonS3Config that has the Service URL
            var oConfig = new AmazonS3Config { ServiceURL = Config.S3ServiceUrl };
            // The service URL lets this client target any S3-compatible endpoint, not only
            // Amazon's.
            return new AmazonS3Client(Config.S3AccessKey, Config.S3SecretKey, oConfig);
        }
    }
}
