/*
 * Caller input for starting a session: files, folders, file rights, initiator and container.
 * Source has an internal setter, so outside callers cannot set it, and InitiateSessionAsync fills
 * it. Required only acts where DataAnnotations validation is run.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.SessionInit.Dto.Models
{
    [ExcludeFromCodeCoverage]
    public class InitiateSessionRequest
    {
        public List<SessionFileDto> Files { get; set; }
        public List<SessionFolderDto> Folders { get; set; }
        public List<FileRightsDto> FileRights { get; set; }

        [Required]
        public string InitiatorEmail { get; set; }
        public string ContainerIdentifier { get; set; }
        public string ContainerName { get; set; }
        public SessionSourceDto Source { get; internal set; }

    }
}
