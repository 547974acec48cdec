/*
 * JSON result of an upload, also used to read a file's latest version; the download loop relies on
 * Size, and the chunked upload passes Id on to the next part.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.FileMgmt.Dto
{
    [ExcludeFromCodeCoverage]
    public class FileUploadResponse
    {
        public Guid Id { get; set; }
        public Guid SessionFileMetadataId { get; set; }
        public SessionFileMetadata SessionFileMetadata { get; set; }
        public long Size { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public Guid CreatedById { get; set; }
    }
}
