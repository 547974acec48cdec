using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using System;
using System.Diagnostics;
using Dorneno.Search.Enums;
using Dorneno.Search;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Dorneno.Search
{
    /// <summary>
    /// Defines the bulk indexer's progress.
    /// </summary>
    public class BulkIndexerProgress
    {
        private BulkIndexerProgressStatus m_eStatus;

        /// <summary>
        /// Status of the bulk indexer same as <see cref="BulkIndexerProgressStatus"/>.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public BulkIndexerProgressStatus Status 
        { 
            get => m_eStatus;
            set
            {
                this.m_eStatus = value;
                // Every status change refreshes the timestamp, so the saved progress shows when
                // the status last changed.
                TimeStamp = DornenoGlobal.TimestampString();
            }
        }

        /// <summary>
        /// Count of the number of book items indexed.
        /// </summary>
        public long BookItemsCount { get; set; }

        /// <summary>
        /// Total number of books procesed so far.
        /// </summary>
        public long ProcessedBooks { get; set; }

        /// <summary>
        /// Total number of books available.
        /// </summary>
        public long TotalBooks { get; set; }

        /// <summary>
        /// Current mode of the bulk indexing.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public SearchIndexingMode IndexingMode { get; set; }

        /// <summary>
        /// Gets the Timestamp for the latest progress persisted. 
        /// This timestamp is set everytime the instance of the progress class is created or the status is set.
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Constructor needed for XMLSerializer, but don't use this.
        /// </summary>
        public BulkIndexerProgress() {
        }
        
        /// <summary>
        /// Create a new instance of the BulkIndexerProgress class with only a <see cref="BulkIndexerProgressStatus"/> value set.
        /// </summary>
        /// <param name="status">Status of the BulkIndexerProcess.</param>
        public BulkIndexerProgress(BulkIndexerProgressStatus status) {
            this.Status = status;
        }

        /// <summary>
        /// Create a new instance of the BulkIndexerProgress class with all the fields set.
        /// </summary>
        /// <param name="lBookItemsCount">Number of book items indexed.</param>
        /// <param name="lProcessedBooks">Total number of books procesed so far.</param>
        /// <param name="lTotalBooks">Total number of books available.</param>
        /// <param name="eIndexingMode">Current mode of the indexing. This can be any of the values defined in the enum <see cref="SearchIndexingMode"/>.</param>
        /// <param name="eStatus">Status of the BulkIndexerProcess. This can be any of the values defined in the enum <see cref="BulkIndexerProgressStatus"/>.</param>
        public BulkIndexerProgress(long lBookItemsCount, long lProcessedBooks, long lTotalBooks, SearchIndexingMode eIndexingMode, BulkIndexerProgressStatus eStatus = BulkIndexerProgressStatus.Started) {
            this.BookItemsCount = lBookItemsCount;
            this.ProcessedBooks = lProcessedBooks;
            this.TotalBooks = lTotalBooks;
            this.IndexingMode = eIndexingMode;
            // Sets the field directly and stamps the time once below, which is the same effect as
            // the property setter.
            this.m_eStatus = eStatus;
            TimeStamp = DornenoGlobal.TimestampString();
        }

        /// <summary>
        /// Fetch previously persisted progress.
        /// </summary>
        /// <param name="sFilePath">FilePath of the BulkIndexer state file.</param>
        /// <returns>A BulkIndexerProgress instance or null.</returns>
        public static BulkIndexerProgress LoadFromFile(string sFilePath) {
            try {
                // A missing file is created empty and yields a default instance, so only a read or
                // parse failure returns null.
                DornenoFSO.CreateDirectoryForFilePath(sFilePath);
                if (!DornenoFSO.FileExists(sFilePath)) {
                    DornenoFSO.CreateTextFile(sFilePath);
                    return new BulkIndexerProgress();
                }
                if (DornenoFSO.FileExists(sFilePath)) {
                    // If the file exists but is empty, DeserializeObject returns null.
                    return JsonConvert.DeserializeObject<BulkIndexerProgress>(DornenoFSO.ReadAllText(sFilePath));
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Export the BulkIndexerProgress instance as JSON and <see cref="DornenoFSO.WriteText(string, string)"/> to the specified <paramref name="sFilePath"/>.
        /// </summary>
        /// <param name="sFilePath">FilePath of the BulkIndexer state.json file.</param>
        /// <returns>A boolean value indicating whether the export was successful or not.</returns>
        public bool WriteProgressJSON(string sFilePath) {
            try {
                // Writes only to a file that already exists. LoadFromFile creates it, so call that
                // first or this returns false.
                if (DornenoFSO.FileExists(sFilePath)) {
                    DornenoFSO.WriteText(sFilePath, this.ToJSON());
                    return true;
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        private string ToJSON() {
            return JsonConvert.SerializeObject(this);
        }
    }
}
