/*
 * One folder in a session request; Key and Name are marked Required, while ParentFolderKey is
 * optional.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.SessionInit.Dto
{
    [ExcludeFromCodeCoverage]
    public class SessionFolderDto
    {
        [Required]
        public string Key { get; set; }

        [Required]
        public string Name { get; set; }
        public string ParentFolderKey { get; set; }
    }
}
