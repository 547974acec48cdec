/*
 * One file in a session request, with a key, name and size plus an optional description and parent
 * folder key; Required marks Key, Name and Size.
 */
using Dorneno.Collaboration.SessionInit.Dto;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.SessionInit.Dto
{
    [ExcludeFromCodeCoverage]
    public class SessionFileDto
    {
        [Required]
        public string Key { get; set; }

        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        [Required]
        public long Size { get; set; }
        public string ParentFolderKey { get; set; }
    }
}
