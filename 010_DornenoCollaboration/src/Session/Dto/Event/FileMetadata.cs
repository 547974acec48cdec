/*
 * Describes one file listed in a session event: key, name, description, size, parent folder key
 * and URL, plus creation and change fields. CreatedAt, ModifiedAt and ModifiedById are nullable;
 * the other value-typed members take type defaults when absent.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class FileMetadata
    {
        public Guid Id { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public long Size { get; set; }
        public string ParentFolderKey { get; set; }
        public string Url { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? ModifiedAt { get; set; }
        public Guid CreatedById { get; set; }
        public Guid? ModifiedById { get; set; }
    }
}
