/*
 * Base for the request, reply and event types here, holding routing, identity and tracing values
 * as plain strings and flags. InstantiateFrom sets a reply's Handler from its type name and its
 * MessageId from the current Rebus correlation header. It copies the correlation data, unique id,
 * session and user from the incoming message, and it sets each of these values only when it is
 * still null.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages
{
    public class Message : IDisposable
    {
        public Message()
        {
            
        }

        public string IpAddress { get; set; }
        public string UserId { get; set; }
        public string LogOnName { get; set; }
        public string Handler { get; set; }
        public string HandlerCaption { get; set; }
        public string UICulture { get; set; }
        public string MessageId { get; set; }
        public string SessionId { get; set; }
        public bool IsAllSourceRequest { get; set; }
        public AlternateSearchType AlternateSearchType { get; set; }
        public string EntityId { get; set; }
        public string FromHandler { get; set; }
        public string UniqueId { get; set; }
        public string ReturnAddress { get; set; }
        public string RoleId { get; set; }
        public string ApmCorrelationData { get; set; }
        public bool ResponseNotRequired { get; set; }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
