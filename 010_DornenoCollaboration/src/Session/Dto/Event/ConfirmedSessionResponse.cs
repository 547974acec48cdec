/*
 * Top-level body of a confirmed-session event, as returned by DeserializeSessionConfirmedObject,
 * wrapping the session with event and tenant Ids.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class ConfirmedSessionResponse
    {
        public ConfirmedSession ConfirmedSession { get; set; }
        public Guid TenantId { get; set; }
        public Guid EventId { get; set; }
        public DateTimeOffset? CreatedOn { get; set; }
    }
}
