/*
 * Carries the contributions, container key, session id, name and type, and audit message as one
 * settable group; the class holds no logic.
 */
using System.Collections.Generic;

namespace Dorneno.BackgroundServices
{
    internal class AuditParameters
    {
        public List<Dorneno.Collaboration.Session.Dto.Event.Contribution> Contributers { get; set; }
        public string ContainerKey { get; set; }
        public string SessionId { get; set; }
        public string SessionName { get; set; }
        public string SessionType { get; set; }
        public string AuditMessage { get; set; }
    }
}
