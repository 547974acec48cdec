/*
 * Uploads and downloads session files through the file management API, either in one request or in
 * chunks. The single-request methods use the 'Files' path with '{id}/contents', while the chunked
 * ones use 'FileStreams'. The path-based upload reads the local file in parts sized by a
 * server-supplied chunk size. The path-based download first asks 'FileVersions/{id}/latest' for
 * the total size, then pulls parts until it holds that many bytes.
 */
using Dorneno.Collaboration.FileMgmt.Dto;
using Dorneno.Platform.Client;
using Dorneno.Platform.Identity;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.Collaboration.FileMgmt.Client
{
    public class FileMgmtApiClient : BaseApiClient
    {
        protected override string ApiBasePath => apiBasePath;
        private readonly string apiBasePath = "external/file-mgmt/api/v1";
        private readonly string endpointPath = "Files";
        private readonly string streamingEndpointPath = "FileStreams";
        private readonly string versionEndpointPath = "FileVersions";
        private readonly string latestFileEnpointPath = "{0}/latest";
        private readonly string fileContentPath = "{0}/contents";
        private readonly string getCotentChuckEndpointPath = "{0}/contents?filebytesize={1}";
        private readonly string getChunkSize = "chunksize";
        public FileMgmtApiClient(string platformBaseUrl, IPlatformAuthentication platformAuthentication, IHttpClientFactory clientFactory)
                                   : base(platformBaseUrl, platformAuthentication, clientFactory)
        {
        }
        public async Task<FileUploadResponse> UploadFileAsync(FileUploadRequestWithBytes request)
        {
            var data= await base.PostFileAsync(PrepareUrlString(endpointPath, string.Format(fileContentPath,Convert.ToString(request.FileId))),request.FileName,
                        request.FileBytes);
            // A null response body yields a null result instead of a deserialization call.
            var fileItem = data != null ? JsonConvert.DeserializeObject<FileUploadResponse>(data) : null;
            return fileItem;
        }

        /// <summary>
        /// Chunk size in bytes used until a value from the server is accepted, 52428800 = 50 × 1024
        /// × 1024.
        /// </summary>
        private long fileChunkSize = 52428800;
        public async Task<FileUploadResponse> UploadFileAsync(FileUploadRequestWithPath request)
        {
            FileUploadResponse fileUploadResponse = new FileUploadResponse();
            var response = await base.GetAsync(PrepareUrlString(streamingEndpointPath, getChunkSize));
            // If parsing fails or the value is not positive, the current chunk size is used.
            // The value is also kept for later calls.
            if (long.TryParse(response, out long parsedChunkSize) && parsedChunkSize > 0) fileChunkSize = parsedChunkSize;
            using (FileStream fsSource = new FileStream(request.FilePath,
              FileMode.Open, FileAccess.Read))
            {
                // Ceiling division: a 125829120-byte file with 52428800-byte chunks gives 2 whole
                // chunks plus a remainder of 20971520, so 3 parts; an empty file gives 0 parts,
                // nothing is posted and the unfilled response object is returned.
                int totalChunks = (int)(fsSource.Length / fileChunkSize);
                if (fsSource.Length % fileChunkSize != 0) totalChunks++;
                for (int i = 0; i < totalChunks; i++)
                {
                    long position = i * fileChunkSize;
                    // Every part is a full chunk except the last, which holds only the bytes left
                    // after position; in the example the third part starts at 104857600 and is
                    // 20971520 bytes.
                    int toRead = (int)Math.Min(fsSource.Length - position, fileChunkSize);
                    var buffer = new byte[toRead];
                    await fsSource.ReadAsync(buffer, 0, buffer.Length);
                    // The first part carries the Id of the newly created response object, and each
                    // later part carries the Id from the previous part's response, chaining the
                    // parts that this loop sends one at a time; EndUpload is true only on the last
                    // part.
                    var fileUploadPartRequest = new FileUploadPartRequest() { fileData = buffer, FileVersionId = fileUploadResponse.Id, EndUpload = i + 1 == totalChunks ? true : false };
                    var data = await base.PostFileAsync(PrepareUrlString(streamingEndpointPath,
                        string.Format(fileContentPath, Convert.ToString(request.FileId))), fileUploadPartRequest, false);
                    fileUploadResponse = data != null ? JsonConvert.DeserializeObject<FileUploadResponse>(data) : null;
                }
            }
            return fileUploadResponse;
        }

        public async Task<byte[]> DownloadFileAsync(Guid fileId)
        {
            byte[] fileBytes = await base.GetFileAsync(PrepareUrlString(endpointPath, string.Format(fileContentPath, Convert.ToString(fileId))));         
            return fileBytes;
        }

        public async Task<bool> DownloadFileAsync(Guid fileId, string filePath)
        {
            var data = await base.GetAsync(PrepareUrlString(versionEndpointPath, string.Format(latestFileEnpointPath,Convert.ToString(fileId))));
            var fileVersionResponse = data != null ? JsonConvert.DeserializeObject<FileUploadResponse>(data) : null;
            if (fileVersionResponse == null) throw new Exception(string.Format("Couldn't find any version for File ID:{0}", fileId));
            // File.Create overwrites any file already at filePath; with a Size of zero the loop
            // never runs and the result is an empty file.
            using (FileStream fsSource = File.Create(filePath))
            {
                // A long counter, so it can go past 2 GiB.
                long totalBytesReceived = 0;
                while (totalBytesReceived < fileVersionResponse.Size)
                {
                    // Each request sends the count of bytes received so far as filebytesize, and
                    // the loop ends once that count reaches Size, however many bytes each part
                    // returns.
                    var fileBytes = await base.GetFileAsync(PrepareUrlString(streamingEndpointPath, string.Format(getCotentChuckEndpointPath,
                        Convert.ToString(fileId), totalBytesReceived)));
                    totalBytesReceived += fileBytes.Length;
                    fsSource.Seek(0, SeekOrigin.End);
                    await fsSource.WriteAsync(fileBytes, 0, fileBytes.Length);
                }
                fsSource.Flush();
                fsSource.Close();
            }
            return true;
        }
    }
}
