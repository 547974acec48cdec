/*
 * Top-level body of an ended-session event, as returned by DeserializeSessionEndedObject, with
 * event and tenant Ids.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class EndedSessionResponse
    {
        public EndedSession EndedSession { get; set; }
        public Guid TenantId { get; set; }
        public Guid EventId { get; set; }
        public DateTimeOffset? CreatedOn { get; set; }
    }
}
