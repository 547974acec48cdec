/*
 * Input for the one-request upload: target file Id, the whole content in memory, and the file
 * name.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.FileMgmt.Dto
{
    [ExcludeFromCodeCoverage]
    public class FileUploadRequestWithBytes
    {
        public Guid FileId { get; set; }
        public byte[] FileBytes { get; set; }
        public string FileName { get; set; }
    }
}
