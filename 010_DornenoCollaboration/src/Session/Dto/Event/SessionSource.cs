/*
 * Where a session came from, as read from an event: an Id, a source type and a friendly name.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class SessionSource
    {
        public Guid Id { get; set; }
        public SessionSourceType SourceType { get; set; }
        public string SourceFriendlyName { get; set; }
    }
}
