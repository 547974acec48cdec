/*
 * Holds a file's full path, two keys, format and a property bag keyed by name.
 */
using System.Collections.Generic;

namespace JoinNow.Entities
{
    public class JoinNowFileMetaData
    {
        public string FullFilePath { get; set; }
        public string BlobKey { get; set; }
        public string FileODMAKey { get; set; }
        public string FileFormat { get; set; }
        public Dictionary<string, object> FileProperties { get; set; }
    }
}
