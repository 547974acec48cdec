/*
 * Rights of one contributor on one file in a session request, keyed by file key and contributor
 * email; the flags default to false.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.SessionInit.Dto.Models
{
    [ExcludeFromCodeCoverage]
    public class FileRightsDto
    {

        public string FileKey { get; set; }
        public string ContributorEmail { get; set; }

        public bool CanDownload { get; set; }

        public bool CanRead { get; set; }

        public bool CanComment { get; set; }
        public bool CanEdit { get; set; }
    }
}
