/*
 * Gives callers typed access to a REST item store: cached configuration values and items that are
 * fetched, listed by relation, created, updated, linked or given file content. The implemented
 * public methods concatenate a URL onto the configured base or items URL and, apart from the
 * file-content step, leave the HTTP exchange to the injected IRestApiService. They catch every
 * exception, log it and return null or false instead. Uploading takes two requests in order: a
 * metadata item is posted under the parent's BLOB relation, then the bytes go as multipart form
 * data to that new item's content URL.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.RequestProcessor.Mappers;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Dorneno.Integrations.DSO.RequestProcessor.RestApiClient
{
    public partial class RestApiConnector : IRestApiConnector
    {
        private readonly ILog<RestApiConnector> _logger;

        private IDSOConfigurationSettings _configurationSettings;

        private IRestApiService _restApiService;

        private IFileMapper _fileMapper;

        private IMemoryCache _cache;

        /// <summary>
        /// Used only when reading responses here: JSON nulls are skipped so members keep their
        /// defaults. Request bodies are serialized with default settings, so null members such as
        /// Links are written out as null.
        /// </summary>
        private JsonSerializerSettings _jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        /// <summary>
        /// Turns every text piece of the multipart body (boundaries, part headers, plain field
        /// values) into bytes; file bytes are written as they are.
        /// </summary>
        private readonly System.Text.Encoding encoding = System.Text.Encoding.UTF8;

        public RestApiConnector(ILog<RestApiConnector> logger, IRestApiService restApiService, IFileMapper fileMapper, IDSOConfigurationSettings configurationSettings, IMemoryCache cache)
        {
            _logger = logger;
            _restApiService = restApiService;
            _configurationSettings = configurationSettings;
            _fileMapper = fileMapper;
            _cache = cache;
        }

        /// <summary>
        /// Returns the value stored for configKey, or null when the key is missing, the request
        /// fails or anything throws; a null result is never cached, so the next call asks the
        /// server again.
        /// </summary>
        public async Task<string> GetConfiguration(string configKey, CancellationToken stoppingToken)
        {
            string retValue = null;
            try
            {
                // The cache key is configKey as given and compares case-sensitively, while the
                // server lookup below ignores case, so keys differing only in case get separate
                // cache entries holding the same value.
                if (_cache.TryGetValue(configKey, out object objRetValue))
                {
                    retValue = (string)objRetValue;
                    _logger.Debug($"Retrieved '{configKey}:{retValue}' from cache.");
                    return retValue;
                }

                var requestUrl = _configurationSettings.ApiBaseUrl + "/api/v1/config";
                _logger.Debug($"No Key:'{configKey}' found in cache. Sending request to Url : {requestUrl}");
                
                // GetAsync returns an empty string on a non-success status, which deserializes to
                // null and leads to a null result; an entry with a null key makes the Equals call
                // throw into the catch.
                var lstResult = JsonConvert.DeserializeObject<RestApiConfig[]>(await _restApiService.GetAsync(requestUrl, stoppingToken), _jsonSettings);
                var configValue = lstResult?.FirstOrDefault(c => c.Key.Equals(configKey, StringComparison.InvariantCultureIgnoreCase))?.Value;

                if (configValue != null)
                {
                    // Value keeps whatever JSON token type was sent; a number arrives as a boxed
                    // long, so this cast throws and the catch returns null without caching.
                    retValue = (string)configValue;
                    // No expiry is set and NeverRemove keeps compaction from evicting the entry,
                    // so a value stays cached for the cache's lifetime and later server changes
                    // are not seen.
                    var cacheEntryOptions = new MemoryCacheEntryOptions { Priority = CacheItemPriority.NeverRemove };
                    _cache.Set(configKey, retValue, cacheEntryOptions);
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error getting result.Exception:{ex}");
            }

            return retValue;
        }

        /// <summary>
        /// Fetches one item by appending itemId and an optional query to ItemsUrl, so ItemsUrl must
        /// already end with the separator before the id. For example itemId "42" with filter
        /// "fields=a" gives ItemsUrl + "42?fields=a"; a null or empty filter adds nothing.
        /// </summary>
        public async Task<RestApiItem> GetItemAsync(string itemId, CancellationToken stoppingToken, string filter = null)
        {
            RestApiItem retValue = null;
            try
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter = "?" + filter;
                }

                var requestUrl = _configurationSettings.ItemsUrl + itemId + filter;
                _logger.Debug($"Sending request to Url : {requestUrl}");
                retValue = JsonConvert.DeserializeObject<RestApiItem>(await _restApiService.GetAsync(requestUrl, stoppingToken), _jsonSettings);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error getting result.Exception:{ex}");
            }

            return retValue;
        }

        /// <summary>
        /// Builds ItemsUrl + itemId + "/" + relType plus the optional query and returns the
        /// response's content array, which is null when the request fails or the JSON has no
        /// content member.
        /// </summary>
        public async Task<IList<RestApiItem>> GetRelatedItemAsync(string itemId, string relType, CancellationToken stoppingToken, string filter = null)
        {
            IList<RestApiItem> retValue = null;
            try
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter = "?" + filter;
                }

                var requestUrl = _configurationSettings.ItemsUrl + itemId + "/" + relType + filter;
                _logger.Debug($"Sending request to Url : {requestUrl}");
                var lstResult = JsonConvert.DeserializeObject<RestApiRelatedItems>(await _restApiService.GetAsync(requestUrl, stoppingToken), _jsonSettings);
                retValue = lstResult?.Items;
            }
            catch (Exception ex)
            {
                _logger.Error($"Error getting result.Exception:{ex}");
            }

            return retValue;
        }

        /// <summary>
        /// Posts itemToCreate under parentItemKey's type segment and returns the item the server
        /// sends back, or null on a non-success status or exception.
        /// </summary>
        public async Task<RestApiItem> CreateItemAsync(string parentItemKey, string type, RestApiItem itemToCreate, CancellationToken stoppingToken)
        {
            RestApiItem retValue = null;
            try
            {
                var requestUrl = _configurationSettings.ItemsUrl + parentItemKey + "/" + type;
                _logger.Debug($"Sending request to Url : {requestUrl}");
                var data = JsonConvert.SerializeObject(itemToCreate);
                retValue = await _restApiService.PostAsync<RestApiItem>(requestUrl, data, stoppingToken);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error getting result.Exception:{ex}");
            }

            return retValue;
        }

        /// <summary>
        /// Returns true only when both requests succeed and the content request answers 200 OK. An
        /// empty parent id, file name or path returns false before any request; fileDescription is
        /// not checked and reaches the mapper as given.
        /// </summary>
        public async Task<bool> UploadNewFileAsync(string parentItemId, string fileDescription, string fileName, string filePath, CancellationToken stoppingToken, Dictionary<string, object> dictExtraFieldValues = null)
        {
            bool retValue = false;
            if (string.IsNullOrEmpty(parentItemId) || string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(filePath))
            {
                return retValue;
            }
            try
            {
                var data = JsonConvert.SerializeObject(_fileMapper.MapToRestApiItem(fileDescription, fileName, dictExtraFieldValues));
                
                var requestUrl = _configurationSettings.ItemsUrl + parentItemId + "/BLOB";
                var response = await _restApiService.PostAsync<RestApiItem>(requestUrl, data, stoppingToken);
                // A missing key means the metadata item was not created; throwing here sends
                // control to the catch, so the method returns false and no content is sent.
                if (string.IsNullOrEmpty(response?.Key))
                {
                    throw new Exception("Failed to create attachment in JOIN.");
                }

                // The whole file is loaded into memory, and a read error such as a missing file
                // lands in the catch after the metadata item already exists on the server.
                var fileContent = File.ReadAllBytes(filePath);
                Dictionary<string, object> postParameters = new Dictionary<string, object>();
                postParameters.Add("id", response.Key);
                postParameters.Add("postedFile", new FileParameter(fileContent, fileName));
                
                requestUrl = _configurationSettings.ItemsUrl + response.Key + "/content";
                _logger.Info($"Sending POST request to url:{requestUrl}");
                retValue = UploadFileContent("POST", requestUrl, postParameters, stoppingToken);
                if (retValue)
                {
                    _logger.Debug($"File[Name:'{fileName}'] is uploaded successfully!");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error occurred while uploading file contents.Exception:{ex}");
            }

            return retValue;
        }

        /// <summary>
        /// Returns false without a request when itemId, relItemType or relItemId is empty; relType
        /// and addressRole are not checked. The result is true only when the response body
        /// deserializes to a non-empty string.
        /// </summary>
        public async Task<bool> LinkItemAsync(string itemId, string relItemType, string relType, string relItemId, CancellationToken stoppingToken, string addressRole = null)
        {
            bool retValue = false;
            if (string.IsNullOrEmpty(itemId) || string.IsNullOrEmpty(relItemType) || string.IsNullOrEmpty(relItemId))
            {
                return retValue;
            }
            try
            {
                // A null addressRole still leaves the trailing slash: itemId "1", relItemType
                // "Address", relType "Rel" and no role give ItemsUrl + "1/Address/Rel/".
                var requestUrl = _configurationSettings.ItemsUrl + itemId + "/" + relItemType + "/" + relType + "/" + addressRole;
                _logger.Debug($"Sending request to Url : {requestUrl}");
                // The body is only the related id inside single quotes, so relItemId 7 is sent as
                // '7'.
                var data = string.Format("'{0}'", relItemId);
                var response = await _restApiService.PostAsync<string>(requestUrl, data, stoppingToken);
                if (!string.IsNullOrEmpty(response))
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error getting result.Exception:{ex}");
            }
            
            return retValue;
        }

        /// <summary>
        /// Sends the whole item with PUT to ItemsUrl + its Key and returns the server's version; a
        /// null itemToUpdate throws inside the try, so it also yields null.
        /// </summary>
        public async Task<RestApiItem> UpdateItemAsync(RestApiItem itemToUpdate, CancellationToken stoppingToken)
        {
            RestApiItem retValue = null;
            try
            {
                var requestUrl = _configurationSettings.ItemsUrl + itemToUpdate.Key;
                _logger.Debug($"Sending request to Url : {requestUrl}");
                var data = JsonConvert.SerializeObject(itemToUpdate);
                retValue = await _restApiService.PutAsync(requestUrl, data, stoppingToken);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error getting result.Exception:{ex}");
            }

            return retValue;
        }

        public Task<bool> DeleteItemAsync(string itemKey, CancellationToken stoppingToken)
        {
            throw new NotImplementedException();
        }
                
        /// <summary>
        /// Returns false without sending anything if cancellation was already requested; otherwise
        /// true only for 200 OK, so another success code such as 201 counts as a failure.
        /// </summary>
        private bool UploadFileContent(string requestMethod, string requestUrl, Dictionary<string, object> parameters, CancellationToken stoppingToken)
        {
            bool retValue = false;
            if (!stoppingToken.IsCancellationRequested)
            {
                // Ten dashes plus the GUID's 32 hex digits; being random, it is very unlikely to
                // appear inside the file bytes, where it would end a part early. The header
                // carries it bare, while body delimiters prefix it with two more dashes.
                var boundary = $"----------{Guid.NewGuid():N}";
                var contentType = "multipart/form-data; boundary=" + boundary;
                var formData = GetMultipartFormData(parameters, boundary);

                var response = RequestWithFormData(requestMethod, requestUrl, contentType, formData, stoppingToken);
                if (response?.StatusCode == HttpStatusCode.OK)
                {
                    retValue = true;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Builds the full multipart body in memory. For id = K and postedFile = a.pdf with
        /// boundary B the bytes are: --B, the id part's Content-Disposition, a blank line, K, CRLF,
        /// --B, the file part's header with filename a.pdf and its Content-Type, a blank line, the
        /// raw bytes, then CRLF --B-- CRLF.
        /// </summary>
        private byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            Stream formDataStream = new System.IO.MemoryStream();
            bool needsCLRF = false;

            foreach (var param in postParameters)
            {
                // Add a CRLF between parameters, skipping it before the first one.
                if (needsCLRF)
                    formDataStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));

                needsCLRF = true;

                // A file part's filename falls back to the parameter key and its type to
                // application/octet-stream when those are null.
                if (param.Value is FileParameter)
                {
                    FileParameter fileToUpload = (FileParameter)param.Value;

                    string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                        boundary,
                        param.Key,
                        fileToUpload.FileName ?? param.Key,
                        fileToUpload.ContentType ?? "application/octet-stream");

                    formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetByteCount(header));

                    // Write the file data directly to the Stream, rather than serializing it to a string.
                    formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                }
                else
                {
                    // Any other value is written in its ToString form; a null value gives an empty
                    // field.
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                        boundary,
                        param.Key,
                        param.Value);
                    formDataStream.Write(encoding.GetBytes(postData), 0, encoding.GetByteCount(postData));
                }
            }

            // Add the end of the request.  Start with a newline
            string footer = "\r\n--" + boundary + "--\r\n";
            formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));

            // Dump the Stream into a byte[]
            formDataStream.Position = 0;
            byte[] formData = new byte[formDataStream.Length];
            // One Read call is enough because a MemoryStream hands back every requested byte that
            // it holds.
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }
    }
}
