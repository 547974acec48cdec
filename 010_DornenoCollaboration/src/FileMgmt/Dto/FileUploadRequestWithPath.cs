/*
 * Input for the chunked upload: target file Id and a local path whose file is read in parts.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.FileMgmt.Dto
{
    [ExcludeFromCodeCoverage]
    public class FileUploadRequestWithPath
    {
        public Guid FileId { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
    }
}
