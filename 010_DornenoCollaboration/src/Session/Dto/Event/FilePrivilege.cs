/*
 * Four permission flags for one pair of FileMetadataId and ContributorId; each flag is false when
 * the JSON omits it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class FilePrivilege
    {
        public Guid FileMetadataId { get; set; }
        public Guid ContributorId { get; set; }
        public bool CanDownload { get; set; }
        public bool CanRead { get; set; }
        public bool CanComment { get; set; }
        public bool CanEdit { get; set; }
    }
}
