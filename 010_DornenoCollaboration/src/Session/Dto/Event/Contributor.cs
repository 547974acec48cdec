/*
 * A person taking part in a session, listed inside Contribution, with tenant and user Ids and
 * contact details.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class Contributor
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public Guid UserId { get; set; }
        public string FullName { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
    }
}
