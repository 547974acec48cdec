/*
 * Metadata of a session file, nested in FileUploadResponse. CreatedAt, ModifiedAt and ModifiedById
 * are nullable and can stay null when the JSON omits them, while the other value-typed members
 * fall back to their type defaults.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.FileMgmt.Dto
{
    [ExcludeFromCodeCoverage]
    public class SessionFileMetadata
    {
        public Guid SessionId { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public long Size { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? ModifiedAt { get; set; }
        public Guid CreatedById { get; set; }
        public Guid? ModifiedById { get; set; }
    }
}
