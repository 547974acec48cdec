/*
 * Authenticates incoming bus messages before other handlers see them. Types outside the checked
 * name prefix, or types marked NoAuthenticationRequired, pass unchanged. A Message with a valid
 * session id gets its LogOnName and UserId filled from the session token. Anything else gets a
 * TokenFailedResponse reply, and dispatch is aborted. Tokens are looked up through
 * AuthenticationHelper, and expired ones are deleted from the cache store.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Core.ITOps
{
    public class AuthenticationHandler : IHandleMessages<object>
    {
        /// <summary>
        /// This lock is static, so it is shared by all handler instances and serializes token
        /// lookup and expiry deletion across concurrent messages.
        /// </summary>
        private static object syncRoot = new object();
        private readonly IBus _bus;
        private readonly IDictionary<string, string> _messageContextHeaders;

        public AuthenticationHandler()
        {
        }
        public AuthenticationHandler(IBus bus)
        {
            _bus = bus;
            // Headers are captured at construction so the failure reply can carry the incoming
            // correlation id.
            _messageContextHeaders = MessageContext.Current.Headers;
        }
        public async Task Handle(object message)
        {
            // The prefix test ignores case because the full type name is upper-cased before
            // comparing.
            if (message != null && !message.GetType().FullName.ToUpperInvariant().StartsWith("DORNENO"))
            {
                return;
            }

            var attributes = message.GetType().GetCustomAttributes(typeof(NoAuthenticationRequiredAttribute), false);
            if (attributes.Any())
            {
                return;
            }
            var m = message as Message;
            // A non-Message object, or a Message without a session id, falls through to the
            // failure reply.
            if(m != null && !string.IsNullOrEmpty(m.SessionId))
            {
                SessionToken token;
                if (IsValidToken(m.SessionId, out token))
                {
                    // The two fixed ids validate without a token, so both fields are set to empty
                    // strings in that case.
                    m.LogOnName = token != null ? token.LogOnName : string.Empty;
                    m.UserId = token != null ? token.UserId : string.Empty;
                    return;
                }
            }
                await SendAuthentcationFailedResponse();
                MessageContext.Current.AbortDispatch();

            
        }

        private async Task SendAuthentcationFailedResponse()
        {
            var message = new TokenFailedResponse
            {
                Handler = GetType().FullName,
                MessageId = _messageContextHeaders["rbs2-corr-id"] //Related to initial command
            };

            await AldevikBus.Reply(_bus, message);
        }

        private bool IsValidToken(string sessionTokenId, out SessionToken sessionToken)
        {
            sessionToken = null;
            var result = false;

            if (!string.IsNullOrEmpty(sessionTokenId))
            {
                // These two fixed ids are accepted without any lookup, which leaves sessionToken
                // null.
                if (sessionTokenId == SessionTokenManager.StaticSystemSessionId || sessionTokenId == SessionTokenManager.StaticWebApiToken)
                {
                    result = true;
                }
                else
                {
                    lock (syncRoot)
                    {
                        var t = AuthenticationHelper.GetSessionTokenById(sessionTokenId);

                        if (t != null)
                        {
                            // Expires is compared against UTC time, so a token expiring at exactly
                            // this instant still counts as valid.
                            result = t.Expires >= System.DateTime.UtcNow;
                            if (!result)
                            {
                                // An expired token is removed from the cache store and not
                                // returned, so the caller sees false and a null token.
                                DeleteSessionToken(t);
                                t = null;
                            }

                            sessionToken = t;
                        }
                    }
                }
            }

            return result;
        }

        private void DeleteSessionToken(SessionToken sessionToken)
        {
            using (var pm = new PersistenceManager())
            {
                using (var cpm = pm.CachePersistenceManager())
                {
                    var es = Kcs.Core.Entities.SessionToken.FromDto(sessionToken);
                    cpm.Delete(es);
                }
            }
        }
    }
}
