/*
 * Holds one chunk of a streamed upload, the version Id it belongs to, and whether it is the last
 * chunk.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.FileMgmt.Dto
{
    [ExcludeFromCodeCoverage]
    public class FileUploadPartRequest
    {
        public byte[] fileData { get; set; }
        public Guid FileVersionId { get; set; }
        public bool EndUpload { get; set; }
    }
}
