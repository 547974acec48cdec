using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.DSO.RequestProcessor.RestApiClient
{
    /// <summary>
    /// Item-level operations on the records system; every call honours the stopping token for
    /// shutdown.
    /// </summary>
    public interface IRestApiConnector
    {
        /// <summary>
        /// Get ConfigValue
        /// </summary>
        /// <param name="configKey"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        public Task<string> GetConfiguration(string configKey, CancellationToken stoppingToken);
        /// <summary>
        /// Get RestApiItem
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="stoppingToken"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Task<RestApiItem> GetItemAsync(string itemId, CancellationToken stoppingToken, string filter = null);
        /// <summary>
        /// Get Related Item(s) for itemId
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="relType"></param>
        /// <param name="stoppingToken"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Task<IList<RestApiItem>> GetRelatedItemAsync(string itemId, string relType, CancellationToken stoppingToken, string filter = null);
        /// <summary>
        /// Create a new rest Api Item
        /// </summary>
        /// <param name="parentItemKey"></param>
        /// <param name="type"></param>
        /// <param name="itemToCreate"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        public Task<RestApiItem> CreateItemAsync(string parentItemKey, string type, RestApiItem itemToCreate, CancellationToken stoppingToken);
        /// <summary>
        /// Delete rest Api item
        /// </summary>
        /// <param name="itemKey"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        public Task<bool> DeleteItemAsync(string itemKey, CancellationToken stoppingToken);
        /// <summary>
        /// Upload a new file below a parent item
        /// </summary>
        /// <param name="parentItemId"></param>
        /// <param name="fileDescription"></param>
        /// <param name="fileName"></param>
        /// <param name="filePath"></param>
        /// <param name="stoppingToken"></param>
        /// <param name="dictExtraFieldValues"></param>
        /// <returns></returns>
        public Task<bool> UploadNewFileAsync(string parentItemId, string fileDescription, string fileName, string filePath, CancellationToken stoppingToken, Dictionary<string, object> dictExtraFieldValues = null);
        /// <summary>
        /// Add link between two RestApiItems
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="relItemType"></param>
        /// <param name="relType"></param>
        /// <param name="relItemId"></param>
        /// <param name="stoppingToken"></param>
        /// <param name="addressRole"></param>
        /// <returns></returns>
        public Task<bool> LinkItemAsync(string itemId, string relItemType, string relType, string relItemId, CancellationToken stoppingToken, string addressRole = null);
        /// <summary>
        /// Update a rest API item
        /// </summary>
        /// <param name="itemToUpdate"></param>
        /// <param name="stoppingToken"></param>
        /// <returns></returns>
        public Task<RestApiItem> UpdateItemAsync(RestApiItem itemToUpdate, CancellationToken stoppingToken);
    }
}
