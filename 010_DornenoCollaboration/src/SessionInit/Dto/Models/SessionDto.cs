/*
 * Session as returned by the session-init API, mirroring the request plus a TransactionId, which
 * GetSessionInitiateApplicationUrl puts into the session-init link; Source has a public setter
 * here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.SessionInit.Dto.Models
{
    [ExcludeFromCodeCoverage]
    public class SessionDto
    {
        public Guid TransactionId { get; set; }
        public List<SessionFileDto> Files { get; set; }
        public List<FileRightsDto> FileRights { get; set; }
        public List<SessionFolderDto> Folders { get; set; }
        public string InitiatorEmail { get; set; }
        public string ContainerIdentifier { get; set; }
        public string ContainerName { get; set; }
        public SessionSourceDto Source { get; set; }
    }
}
