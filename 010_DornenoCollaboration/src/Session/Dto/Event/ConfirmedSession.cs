/*
 * Session payload of a confirmed-session event, parsed from JSON by SessionApiClient. It holds the
 * container, source, file metadata, contributions and file privileges, but, unlike EndedSession,
 * no Folders list. Lists stay null when the JSON omits them, since no member has an initializer.
 */
using Dorneno.Collaboration.Session.Dto.Event;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class ConfirmedSession
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public Container Container { get; set; }
        public SessionSource Source { get; set; }
        public DateTimeOffset? DueDate { get; set; }
        public List<FileMetadata> FileMetadata { get; set; }
        public List<Contribution> Contributions { get; set; }
        public List<FilePrivilege> FilePrivileges { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? ModifiedAt { get; set; }
        public Guid CreatedById { get; set; }
        public Guid? ModifiedById { get; set; }
        public SessionState State { get; set; }
    }
}
