/*
 * Result of a single upload: where the file was sent, the name it was stored under, and whether
 * saving succeeded.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Kcs.Web.Api.Models
{
    [ExcludeFromCodeCoverage]
    public class FileUploadRespose
    {
        public FileUploadSource source { get; set; }

        public string fileName { get; set; }

        public bool uploaded { get; set;}
    }
}
