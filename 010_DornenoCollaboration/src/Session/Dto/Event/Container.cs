/*
 * Container of a session, given by Id, Key and Description, shared by both event payloads.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class Container
    {
        public Guid Id { get; set; }
        public string Key { get; set; }
        public string Description { get; set; }
    }
}
