/*
 * Checks a user name and password that arrive on the bus against an LDAP directory and replies
 * with the result. Handle wraps the work between a search-started reply and a search-completed
 * reply. In between, IsValidNovellUser strips any domain prefix and connects. It then finds the
 * user's DN through GetLoginDn's escaped filter, binds with the password and reads a configured
 * attribute as the user id. Host, port, search base, filter template and attribute name all come
 * from HandlerSettings. Failed checks are answered with ServiceNotAvailable.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Novell.Directory.Ldap;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Authentication.Novell
{
    public class AuthenticationHandler : IHandleMessages<AuthenticationRequest>, IHandleMessages
    {
        private readonly IBus _bus;
        /// <summary>
        /// Static but assigned in the constructor, so every new handler instance replaces the one
        /// logger that all instances share.
        /// </summary>
        private static ILog _logger;

        public AuthenticationHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AuthenticationHandler));
        }

        public async Task Handle(AuthenticationRequest message)
        {
            try
            {
                // The started notification goes out before any directory work, so the requester
                // sees it even when the lookup fails or throws.
                await SendSearchStartedNotification(message);
                string uniqueId;
                bool isValidUser = IsValidNovellUser(message.UserName, message.Password, out uniqueId);
                // BypassCheck needs both a successful bind and a non-empty id. A bind that
                // succeeds but yields no attribute value is answered with ServiceNotAvailable.
                // Because isValidUser stays true in that case, the delay below is skipped.
                if (isValidUser && !string.IsNullOrEmpty(uniqueId))
                {
                    _logger.Debug("Logged in user is valid");
                    // The directory id overwrites UserId on the request, and SendResponseMessage
                    // copies it into the reply from there.
                    message.UserId = uniqueId;
                    await SendResponseMessage(message, AuthenticationResult.BypassCheck);
                }
                else
                {
                    _logger.Debug("Logged in user is invalid");
                    await SendResponseMessage(message, AuthenticationResult.ServiceNotAvailable);
                }
                if (!isValidUser)
                {
                    // Only failed binds or lookups wait here. The failure reply has already been
                    // sent, so this blocks the handling thread for 5000 ms and delays only the
                    // completed notification.
                    Thread.Sleep(5000);
                }
                await SendSearchCompletedNotification(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    // Exceptions reach here from the settings parsing in IsValidNovellUser or from
                    // any of the sends. The requester still gets ServiceNotAvailable and a
                    // completed notification, so a started search is closed on error too.
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<UserBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.USER, exceptionMessage);
                    await SendResponseMessage(message, AuthenticationResult.ServiceNotAvailable);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Returns true only when a DN was found, the password is non-empty and Bind did not throw.
        /// uniqueId stays empty unless the read entry carries the configured attribute.
        /// </summary>
        private bool IsValidNovellUser(string userId, string password, out string uniqueId)
        {
            bool isValidUser = true;
            uniqueId = string.Empty;
            string ldapHost = HandlerSettings.NovellHost;
            // This runs outside the try, so a missing or non-numeric port setting throws into
            // Handle's catch rather than counting as a failed login. A null value converts to 0.
            int ldapPort = Convert.ToInt32(HandlerSettings.NovellPort, CultureInfo.InvariantCulture);

            userId = ParseUserName(userId);
            KcsLdapConnection kcsLdapConnection = null;
            try
            {
                kcsLdapConnection = new KcsLdapConnection();
                _logger.Debug("Connecting to:" + ldapHost);
                kcsLdapConnection.Connect(ldapHost, ldapPort);

                string loginDn = GetLoginDn(userId, kcsLdapConnection);
                // An empty password never reaches Bind, because an LDAP simple bind with an empty
                // password can succeed as an unauthenticated bind.
                if (!string.IsNullOrEmpty(loginDn) && !string.IsNullOrEmpty(password))
                {
                    _logger.Debug("Login DN = " + loginDn);
                    // Wrong credentials make Bind throw an LdapException, which the catch below
                    // turns into false.
                    kcsLdapConnection.Bind(loginDn, password);
                    _logger.Debug("Authenticated Successful");
                    // once authenticated read the entry for unqiue id
                    LdapEntry loginEntry = kcsLdapConnection.Read(loginDn);
                    if (loginEntry != null)
                    {
                        // The entry is read over the connection that is now bound as the user. A
                        // null entry or a missing attribute leaves uniqueId as string.Empty.
                        LdapAttribute uniqueIdAttribute = loginEntry.getAttribute(HandlerSettings.ObjectUniqueId);
                        if (uniqueIdAttribute != null)
                        {
                            uniqueId = uniqueIdAttribute.StringValue;
                        }
                        else
                        {
                            _logger.Debug("No Attribute found for = " + HandlerSettings.ObjectUniqueId);
                        }
                    }
                    _logger.Debug("Found unique id: " + uniqueId);
                }
                else
                {
                    isValidUser = false;
                }
            }
            catch (LdapException ex)
            {
                _logger.Debug("Error:" + ex.LdapErrorMessage);
                isValidUser = false;
            }
            catch (Exception ex)
            {
                _logger.Debug("Error:" + ex.Message);
                isValidUser = false;
            }
            finally
            {
                if (kcsLdapConnection != null)
                {
                    // This runs whether or not Connect and Bind succeeded. An exception thrown
                    // here leaves the method and reaches Handle's catch.
                    kcsLdapConnection.Disconnect();
                }
            }
            return isValidUser;
        }

        private string ParseUserName(string userId)
        {
            string userName = string.Empty;
            if (!string.IsNullOrEmpty(userId))
            {
                string[] parts = userId.Split('\\');
                userName = (parts.Length > 1) ? parts[1] : userId;
            }
            return userName;
        }

        /// <summary>
        /// Must run while a message is being handled, because MessageContext.Current supplies the
        /// correlation id that becomes the reply's MessageId.
        /// </summary>
        private async Task SendResponseMessage(AuthenticationRequest requestMessage, AuthenticationResult result)
        {
            var responseMessage = new AuthenticationResponse
            {
                Result = result,
                UserName = requestMessage.UserName
            };

            responseMessage.UserId = requestMessage.UserId;
            responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            responseMessage.Handler = GetType().FullName;
            responseMessage.UniqueId = requestMessage.UniqueId;

            // What is replied is the object returned by InstantiateFrom, not responseMessage
            // itself.
            AuthenticationResponse response = responseMessage.InstantiateFrom(requestMessage);
            await AldevikBus.Reply(_bus, response);
        }


        //search started will be initiated for each authentication request
        private async Task SendSearchStartedNotification(Message message)
        {
            var notifyMessage = new SearchStarted();
            notifyMessage.Handler = GetType().FullName;
            notifyMessage.ContentType = EntityFqdn.CaseType;
            // The started and completed notifications take the same correlation id and UniqueId,
            // so a receiver can pair them with the request.
            notifyMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            notifyMessage.UniqueId = message.UniqueId;
            SearchStarted notifyMessageStarted = notifyMessage.InstantiateFrom(message);
            await AldevikBus.Reply(_bus, notifyMessageStarted);
        }

        //search completed will be initiated for each authentication request
        private async Task SendSearchCompletedNotification(Message message)
        {
            var notifyMessage = new SearchCompleted();
            notifyMessage.Handler = GetType().FullName;
            notifyMessage.ContentType = EntityFqdn.CaseType;
            notifyMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            notifyMessage.UniqueId = message.UniqueId;
            SearchCompleted notifyMessageCompleted = notifyMessage.InstantiateFrom(message);
            await AldevikBus.Reply(_bus, notifyMessageCompleted);
        }

        internal string GetLoginDn(string userId, KcsLdapConnection kcsLdapConnection)
        {
            string loginDn = string.Empty;
            // Returns "" for an empty user id or a null connection, which IsValidNovellUser treats
            // as an invalid user.
            if (!string.IsNullOrEmpty(userId) && kcsLdapConnection != null)
            {
                // The user id is escaped before it is inserted. With the default template, "a*b"
                // gives "(&(objectClass=inetOrgPerson)(uid=a\2ab))". If a template has no %QUERY%,
                // Replace leaves it unchanged, and every user then gets the same filter.
                string query = HandlerSettings.UserQueryTemplate.Replace("%QUERY%", EscapeLdapFilterValue(userId));
                _logger.Debug("Query: " + query + ", Root = " + HandlerSettings.LoginDn);
                var cons = kcsLdapConnection.SearchConstraints;
                // LOGINDN is used as the search base. A null attribute list asks for all
                // attributes. Only the first match's DN is used, even if several entries match.
                var results = kcsLdapConnection.Search(HandlerSettings.LoginDn, HandlerSettings.SearchScope, query, null, false, cons);
                if (results != null && results.hasMore())
                {
                    _logger.Debug("Found result: " + results.Count);
                    loginDn = results.next().DN;
                }
            }
            return loginDn;
        }

        /// <summary>
        /// Replaces the characters that are special in an LDAP filter with a backslash and two hex
        /// digits. For example, "x(y)" gives "x\28y\29". The value must not be null; GetLoginDn
        /// checks this before calling.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            var builder = new StringBuilder(value.Length);
            foreach (char character in value)
            {
                switch (character)
                {
                    case '\\': builder.Append("\\5c"); break;
                    case '*': builder.Append("\\2a"); break;
                    case '(': builder.Append("\\28"); break;
                    case ')': builder.Append("\\29"); break;
                    case '\0': builder.Append("\\00"); break;
                    default: builder.Append(character); break;
                }
            }
            return builder.ToString();
        }
    }
}
