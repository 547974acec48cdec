/*
 * Runs one logon request as a Rebus saga whose identity is the request's correlation id. A new
 * AuthenticationRequest either reuses an existing session token or has its password decoded, is
 * published to other handlers and is also handled in-process by AuthenticationHandler on a thread
 * the saga waits for. A valid session, or an AuthenticationResponse reporting success, leads to
 * SendResponseMessage. That method loads the user over OData, checks the employee cache, works out
 * privileges and rights, stores a session token and privilege data in the cache store, and replies
 * to the saved return address. SearchStarted and SearchCompleted feed SearchEventTracker with the
 * shared SearchStatus dictionary, which may lead to a status update listing pending handlers.
 */
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Users.Entities;
using Rebus.Sagas;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Castle.Windsor;
using Rebus.Bus;
using NHibernate;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Pipeline;
using System.Threading;
using log4net;
using SessionToken = Dorneno.Kcs.Core.Global.SessionToken;

namespace Dorneno.Kcs.Users.Authentication.Coordinator
{
    /// <summary>
    /// Every handled message is routed to the saga instance whose Data.Id equals the message's
    /// UniqueId, and only AuthenticationRequest may create a new instance.
    /// </summary>
    public class AuthenticationSaga : Saga<AuthenticationSagaData>,
                                    IAmInitiatedBy<AuthenticationRequest>,
                                    IHandleMessages<SearchStarted>,
                                    IHandleMessages<SearchCompleted>,
                                    IHandleMessages<AuthenticationResponse>
    {
        /// <summary>
        /// The injected bus, exposed through Bus so the in-process AuthenticationHandler and
        /// AldevikBus.Send can use the same instance.
        /// </summary>
        private readonly IBus _bus;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public AuthenticationSaga(IBus bus)
        {
            // Configures log4net from the application's XML configuration each time a saga object
            // is constructed.
            log4net.Config.XmlConfigurator.Configure();
            _bus = bus;
        }

        public async Task Handle(AuthenticationRequest message)
        {
            // IsNew is false when a saga with this correlation id already exists, so a repeated
            // request returns early and leaves the stored state untouched.
            if (!IsNew)
            {
                return;
            }

            // The CorrelationId header must parse as a Guid or this line throws; the same value is
            // copied into message.UniqueId below so that every later message carrying it
            // correlates back to this saga.
            Data.Id = new Guid(MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]);
            // Saved because replies are sent from later handler calls that run under other message
            // contexts, and they must all go to the original sender.
            Data.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];
            message.UniqueId = Data.Id.ToString();
            // Kept because SendResponseMessage later reads UserName, ApplicationName, UICulture,
            // IsSingleSignOnAuthentication and Password from the stored request.
            Data.RequestMessage = message;
            Data.RequestMessage.UICulture = message.UICulture;

            _logger.DebugFormat("Message SessionId: {0}", message.SessionId);
            // A non-null SessionId takes the session path only, so the password is neither decoded
            // nor published there.
            if (message.SessionId != null)
            {
                await AuthenticateThroughSession(message);                 
            }
            else
            {
                // The password is decoded in place before publishing, so subscribers and the
                // in-process handler both receive the decoded value.
                DecryptPassword(message); 

                await Bus.Publish(message);

                // Wait() makes the thread block until the async handler finishes, and Join then
                // blocks this handler until that thread ends.
                Thread searchFirstThread = new Thread(() => { new AuthenticationHandler(Bus).Handle(message).Wait(); });
                searchFirstThread.Start();
                searchFirstThread.Join(); // under Rebus 8 the message context ends with this handler
            }
        }

        public async Task Handle(SearchStarted message)
        {
            // Runs on the thread pool; the tracker records the sender's return address and then
            // decides, through the FinishSearch callback, whether the search is over.
            await System.Threading.Tasks.Task.Run(() =>
            {
                _logger.DebugFormat("SearchStarted:{0}", message.Handler);
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress]);               
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        public async Task Handle(SearchCompleted message)
        {
            // Treated the same way as SearchStarted: the tracker is updated and then asked whether
            // the search can be completed.
            await System.Threading.Tasks.Task.Run(() =>
            {
                _logger.DebugFormat("SearchCompleted:{0}", message.Handler);
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        /// <summary>
        /// Replies from an existing session when the token exists and belongs to the requesting
        /// user; otherwise replies with a new token only in the two token modes and for users who
        /// log on with a password, and sends TokenFailedResponse in every other case.
        /// </summary>
        private async Task AuthenticateThroughSession(AuthenticationRequest message)
        {
            SessionToken session = AuthenticationHelper.GetSessionTokenById(message.SessionId);
            // The user id is passed through StringFunctions.Encrypt before it is written to the
            // log.
            _logger.DebugFormat("Looking session for userId: {0}", StringFunctions.Encrypt(message.UserId));
            if (session != null && session.UserId == message.UserId)
            {
                // Stored in saga data because SaveSessionInformation copies it into the token it
                // saves.
                Data.EmailAddress = session.EmailAddress;
                _logger.Debug("Session found for userId");
                UserDto user = GetCachedUser(message.UserId);
                // Passing the existing session id makes SaveSessionInformation save the token
                // under that same Id.
                await SendResponseMessage(user, message.SessionId);
            }
            else
            {
                _logger.Debug("Session not found for userId");
                UserDto user = GetCachedUser(message.UserId);
                // LoginWithoutPassword and AzureAD users, and a user that could not be loaded, get
                // no token on this path.
                if (user != null && user.UserInfo.LogOnType != LogOnTypeOption.LoginWithoutPassword && user.UserInfo.LogOnType != LogOnTypeOption.AzureAD)
                {
                    if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.TokenWithSSO || EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.TokenWithoutSSO)
                    {
                        // A null session id makes SaveSessionInformation generate a fresh token
                        // Id.
                        await SendResponseMessage(user, null);
                    }
                    else
                    {
                        await SendAuthentcationFailedResponse();
                    }
                }
                else
                {
                    await SendAuthentcationFailedResponse();
                }
            }   
        }

        /// <summary>
        /// Applies the XOR transform first; with RememberMe the result is also decrypted with the
        /// server key and then the client key, which reverses the order EncryptText uses. Any
        /// exception is logged and swallowed, leaving Password at whichever stage it had reached.
        /// </summary>
        private void DecryptPassword(AuthenticationRequest request)
        {   
            try
            {
                request.Password = StringFunctions.EncryptOrDecryptUsingXOR(request.Password);
                if (request.RememberMe)
                {
                    BlowFish serverBlowFish = new BlowFish(BlowFish.ServerEncryptionKey);
                    string encryptedText = serverBlowFish.Decrypt_CBC(request.Password);
                    BlowFish clientBlowFish = new BlowFish(BlowFish.ClientEncryptionKey);
                    encryptedText = clientBlowFish.Decrypt_CBC(encryptedText);
                    request.Password = encryptedText;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Pending handlers are the SearchStatus keys whose value is null; for {"A": null, "B":
        /// "done"} the update lists only "A".
        /// </summary>
        private async Task UpdateSearchStatus()
        {
            await AldevikBus.Send(Bus, Data.ReturnAddress,
                    new SearchStatusUpdated { SearchStatus = new SearchStatusDto { ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList() } });
        }

        /// <summary>
        /// Called back by SearchEventTracker; an update is sent only when completed is true, and
        /// the call blocks until the send finishes.
        /// </summary>
        private void FinishSearch(bool completed)
        {
            if (completed)
                UpdateSearchStatus().Wait();

        }

        protected override void CorrelateMessages(ICorrelationConfig<AuthenticationSagaData> config)
        {
            // All four message types are matched on UniqueId against Data.Id, the Guid taken from
            // the initiating request's correlation id.
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<AuthenticationRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<AuthenticationResponse>(m => m.UniqueId, d => d.Id);
        }

        public async Task Handle(AuthenticationResponse message)
        {
            _logger.DebugFormat("Received response from [{0}] with result [{1}]", message.Handler, message.Result);

            // Only a Successful result produces a reply; any other result is logged and no message
            // is sent for it.
            if (message.Result == AuthenticationResult.Successful)
            {
                UserDto user = GetCachedUser(message.UserId);
                await SendResponseMessage(user, message.SessionId);
            }
        }

        /// <summary>
        /// Doubles single quotes as OData string literals require and then percent-encodes the
        /// result, so O'Neil becomes O%27%27Neil; null is returned as null.
        /// </summary>
        private static string EscapeODataValue(string value)
        {
            return value == null ? value : Uri.EscapeDataString(value.Replace("'", "''"));
        }

        /// <summary>
        /// Fetches the user from the OData Users set by ID with UserGroupList expanded, converts
        /// the first match to a DTO and loads its UserInfo from the database. Returns null when
        /// nothing matches or when any step throws.
        /// </summary>
        private UserDto GetCachedUser(string userId)
        {
            try
            {
                IList<User> users = null;

                using (KcsWebClient wc = new KcsWebClient())
                {
                    // The template is already percent-encoded (%20 is a space, %27 a quote), and
                    // callback=? asks for a JSONP-style reply.
                    string URL = string.Format("{0}Users?$filter=ID%20eq%20%27{1}%27&$expand=UserGroupList&callback=?",
                        ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataValue(userId));

                    string json = wc.DownloadString(URL);

                    if (!string.IsNullOrEmpty(json))
                        users = JsonConvert.DeserializeObject<User[]>(json.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
                if (users != null && users.Any())
                {
                    var user = User.ToDto(users[0]);
                    user.UserInfo = GetUserInfo(user.Id);
                    return user;
                }
                else
                {
                    _logger.ErrorFormat("Failed to fetch user from cache by user id "); ;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns true when the OData Employees set, filtered by ID and a not-deleted flag,
        /// returns a body containing "ID" in any letter case. Returns false on an empty reply or on
        /// any exception, which is logged.
        /// </summary>
        private bool IsUserExistInEmployeeCache(string employeeId)
        {
            var isUserExist = false;
            try
            {
                using (KcsWebClient wc = new KcsWebClient())
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (var ipm = pm.CachePersistenceManager())
                        {
                            // The flag column and its false literal depend on the cache database:
                            // SqlServer uses DELETED eq 0, and any other type uses ISDELETED eq
                            // false.
                            var databaseType = ipm.DatabaseType;
                            string old_noneExpireBitValue = databaseType == DatabaseType.SqlServer ? "DELETED" : "ISDELETED";
                            string new_noneExpireBitValue = databaseType == DatabaseType.SqlServer ? "0" : "false";
                            string URL = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27%20and%20{2}%20eq%20{3}&callback=?",
                                ApplicationSettings.EnvironmentVariable.ODataBaseURL,
                                EscapeODataValue(employeeId),
                                old_noneExpireBitValue,
                                new_noneExpireBitValue);

                            string json = wc.DownloadString(URL);

                            if (!string.IsNullOrEmpty(json) && json.Contains("ID", StringComparison.OrdinalIgnoreCase))
                            {
                                isUserExist = true;
                            }
                            else
                            {
                                _logger.ErrorFormat("Failed to fetch employee from cache by employee id");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return isUserExist;
        }

        /// <summary>
        /// Loads the first UserInfo row for the user with HQL and converts it to a DTO, or returns
        /// null if there is none; exceptions are not caught here, so when called from GetCachedUser
        /// they end in that method's catch.
        /// </summary>
        private static UserInfoDto GetUserInfo(string userId)
        { 
            UserInfoDto userInfo = null;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.NativePersistenceManager())
                {
                    IQuery query = ipm.Session.CreateQuery
                    (
                        "select ui from Dorneno.Kcs.Users.Entities.UserInfo ui where ui.UserId= :userId"
                    );

                    query.SetParameter("userId", userId);
                    query.SetTimeout(-1);

                    IList<UserInfo> userinfos = query.List<UserInfo>();
                    if (userinfos != null && userinfos.Count > 0)
                    {
                        userInfo = UserInfo.ToDto(userinfos[0]);
                    }
                }
            }
            return userInfo;
        }

        /// <summary>
        /// In the two token modes the token is saved only for LoginWithoutPassword or AzureAD users
        /// or when IsValidExternalToken accepts the request logon name; otherwise null is returned
        /// and nothing is saved. The caller owns and disposes the persistence manager passed in.
        /// </summary>
        private SessionToken SaveSessionInformation(string userId,
                                                    string sessionTokenId,
                                                    string logonName,
                                                    IPersistenceManager persistenceManager,
                                                    LogOnTypeOption logOnType,
                                                    string requestLogOnName)
        {
            // Check whether logOnType is allowed to save SessionToken in cache.
            if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.TokenWithSSO || EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.TokenWithoutSSO)
            {
                // IsValidExternalToken is checked only for logon types that are neither
                // LoginWithoutPassword nor AzureAD.
                if (logOnType != LogOnTypeOption.LoginWithoutPassword && logOnType != LogOnTypeOption.AzureAD && !AuthenticationHelper.IsValidExternalToken(requestLogOnName, userId))
                {
                    return null;
                }
            }

            Dorneno.Kcs.Core.Entities.SessionToken sessionToken = new Dorneno.Kcs.Core.Entities.SessionToken
            {
                Id = sessionTokenId ?? Guid.NewGuid().ToString("N"), // a new logon has no session yet: it gets one here
                Expires = DateTime.UtcNow.AddHours(12), // Use UTC time because all servers are at different timezones
                UserId = userId,
                LogOnName = logonName,
                EmailAddress = Data.EmailAddress
            };

            // Saved through the cache persistence manager supplied by SendResponseMessage; the
            // returned value is the DTO form.
            persistenceManager.Save(sessionToken);

            return Dorneno.Kcs.Core.Entities.SessionToken.ToDto(sessionToken);
        }

        private async Task SendResponseMessage(UserDto user, string sessionTokenId)
        {
            // The reply starts as Forbidden and is still sent with that result when the user is
            // null or not found in the employee cache.
            AuthenticationResponse responseMessage = new AuthenticationResponse { Result = AuthenticationResult.Forbidden };
            SessionToken sessionToken = null;
            UserPrivilegeData userPrivilegeData = null;
            IPersistenceManager cachePersistenceManager = null;
            PersistenceManager pm2 = null;
            if (user != null && IsUserExistInEmployeeCache(user.Id))
            {
                // A missing UserInfo or a LogOnType of None falls back to AD.
                if (user.UserInfo != null && user.UserInfo.LogOnType != LogOnTypeOption.None)
                {
                    responseMessage.LogOnType = user.UserInfo.LogOnType;
                }
                else
                {
                    responseMessage.LogOnType = LogOnTypeOption.AD;
                }

                // Set before the rights check, which may lower it to Failed.
                responseMessage.Result = AuthenticationResult.Successful;
                PrivilegeDataDto privilegeData;
                
                using (PersistenceManager pm = new PersistenceManager())
                {    
                    using (IPersistenceManager ipm = pm.NativePersistenceManager())
                    {
                        // The authorization manager uses the original request's UI culture.
                        using (AuthorizationManager am = new AuthorizationManager(ipm, Data.RequestMessage.UICulture))
                        {
                            _logger.Debug("[start] - SetPrivilegeDataForUser");
                            privilegeData = am.SetPrivilegeDataForUser(user.Id);
                            _logger.Debug("[end] - SetPrivilegeDataForUser");

                            // LoginWithoutPassword users skip the rights check and do not get
                            // privilege data attached to the user object.
                            if (responseMessage.LogOnType != LogOnTypeOption.LoginWithoutPassword)
                            {
                                user.PrivilegeData = privilegeData;
                                // KCSWeb needs Web_Login, ALDEVIKClient needs at least one of
                                // three ALDEVIK rights, any other application passes, and a null
                                // HasRight result counts as no right.
                                if ((Data.RequestMessage.ApplicationName == ApplicationName.KCSWeb && !am.HasRight(string.Empty, OperationType.Web_Login, user.Id, user).GetValueOrDefault()) ||
                                   (Data.RequestMessage.ApplicationName == ApplicationName.ALDEVIKClient && !(am.HasRight(string.Empty, OperationType.ALDEVIK_AUTHENTICATION, user.Id, user).GetValueOrDefault() ||
                                   am.HasRight(string.Empty, OperationType.ALDEVIK_Authentication_FA, user.Id, user).GetValueOrDefault() ||
                                   am.HasRight(string.Empty, OperationType.ALDEVIK_Authentication_VV, user.Id, user).GetValueOrDefault())))
                                {
                                    responseMessage.Result = AuthenticationResult.Failed;
                                    _logger.ErrorFormat("Failed to authorize for user. No Access to application");
                                }
                            }

                            responseMessage.UserName = user.FirstName + " " + user.Surname;
                            responseMessage.UserId = user.Id;

                            // The user's own LogOnName wins; otherwise the request's UserName is
                            // used, and under single sign-on DOMAIN\name becomes name, while a
                            // value split into any count other than two parts is kept whole.
                            if (string.IsNullOrEmpty(user.LogOnName))
                            {
                                if (Data.RequestMessage.IsSingleSignOnAuthentication)
                                {
                                    _logger.Debug("With single sign on Authentication");
                                    var logonNames = Data.RequestMessage.UserName.Split(new char[] { '\\' });
                                    responseMessage.LogOnName = logonNames.Length == 2 ? logonNames[1] : Data.RequestMessage.UserName;
                                }
                                else
                                {
                                    _logger.Debug("Without single sign on Authentication");
                                    responseMessage.LogOnName = Data.RequestMessage.UserName;
                                }
                            }
                            else
                            {
                                responseMessage.LogOnName = user.LogOnName;
                            }
                        }
                    }
                }

                // Only a successful result saves a session token; pm2 and its cache manager stay
                // open past the reply because the privilege data is saved after sending.
                if (responseMessage.Result == AuthenticationResult.Successful)
                {
                    pm2 = new PersistenceManager();
                    {
                        cachePersistenceManager = pm2.CachePersistenceManager();
                        sessionToken = SaveSessionInformation(user.Id,
                                                              sessionTokenId,
                                                              responseMessage.LogOnName,
                                                              cachePersistenceManager,
                                                              responseMessage.LogOnType, Data.RequestMessage.UserName);
                        // A null token means the token rules rejected the logon: both managers are
                        // disposed and TokenFailedResponse replaces the AuthenticationResponse.
                        if (sessionToken != null)
                        {
                            responseMessage.SessionToken = sessionToken;
                            if (privilegeData != null)
                            {
                                // Privilege data is serialized without default or null values
                                // before being cached and compressed.
                                userPrivilegeData = new UserPrivilegeData
                                {
                                    Id = user.Id,
                                    PrivilegeData = JsonConvert.SerializeObject(privilegeData, Formatting.None,
                                                        new JsonSerializerSettings
                                                        {
                                                            DefaultValueHandling = DefaultValueHandling.Ignore,
                                                            NullValueHandling = NullValueHandling.Ignore
                                                        })
                                };
                            }
                        }
                        else
                        {
                            cachePersistenceManager.Dispose();
                            pm2.Dispose();
                            await SendAuthentcationFailedResponse();
                            return;
                        }
                    }
                }
            }

            _logger.Debug("Sending AuthenticationResponse");

            // When no user was resolved, the requested user name is echoed back.
            if (string.IsNullOrEmpty(responseMessage.UserName))
                responseMessage.UserName = Data.RequestMessage.UserName;

            // For a non-empty password the reply carries it re-encrypted with the client key and
            // then the server key; an empty one is returned unchanged.
            responseMessage.Password = EncryptText(Data.RequestMessage.Password);

            if (userPrivilegeData != null)
            {
                // Compress user group privileges (data/array) before sending.
                responseMessage.PrivilegeData = CompressDecompress.compressToUTF16(userPrivilegeData.PrivilegeData);
            }
            responseMessage.Handler = GetType().FullName;
            await AldevikBus.Send(Bus, Data.ReturnAddress, responseMessage);

            // The privilege data is written to the cache only after the reply is sent, using the
            // manager kept open above.
            if (userPrivilegeData != null)
            {
                cachePersistenceManager.Save(userPrivilegeData);
            }

            // Last logon is recorded only when a session token was actually saved.
            if (responseMessage.Result == AuthenticationResult.Successful && user != null && sessionToken != null)
            {
                SetLastLogon(user.Id, responseMessage.LogOnType);
                _logger.Debug("Set SetLastLogon");
            }

            // Null-conditional because both managers exist only on the successful path.
            cachePersistenceManager?.Dispose();
            pm2?.Dispose();
        }

        private async Task SendAuthentcationFailedResponse()
        {
            // The failure reply carries the MessageId header of the message being handled.
            TokenFailedResponse failMessage = new TokenFailedResponse { Handler = GetType().FullName, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.MessageId] };
            await AldevikBus.Send(Bus, Data.ReturnAddress, failMessage);
        }

        /// <summary>
        /// Encrypts with the client key and then the server key; on an exception it returns the
        /// value from the last stage that succeeded, or the input itself.
        /// </summary>
        private string EncryptText(string plainText)
        {
            var cipherText = plainText;

            try
            {
                if (!string.IsNullOrEmpty(plainText))
                {
                    BlowFish clientBlowFish = new BlowFish(BlowFish.ClientEncryptionKey);
                    cipherText = clientBlowFish.Encrypt_CBC(plainText);
                    BlowFish serverBlowFish = new BlowFish(BlowFish.ServerEncryptionKey);
                    cipherText = serverBlowFish.Encrypt_CBC(cipherText);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return cipherText;
        }

        /// <summary>
        /// Loads the first UserInfo for the user or creates one with a dash-free Guid id and the
        /// given logon type, sets its last logon time and saves it; errors are logged and
        /// swallowed.
        /// </summary>
        internal void SetLastLogon(string userId, LogOnTypeOption logonType)
        {
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.NativePersistenceManager())
                    {
                        _logger.Debug("Searching for UserInfo");
                        IQuery query = ipm.Session.CreateQuery
                        (
                            "select ui from Dorneno.Kcs.Users.Entities.UserInfo ui where ui.UserId= :userId"
                        );
                        query.SetParameter("userId", userId);
                        query.SetTimeout(-1);
                        UserInfo userInfo;
                        IList<UserInfo> userinfos = query.List<UserInfo>();
                        if (userinfos != null && userinfos.Count > 0)
                        {
                            userInfo = userinfos[0];
                        }
                        else
                        {
                            userInfo =
                                new UserInfo
                                {
                                    Id = Guid.NewGuid().ToString().Replace("-", ""),
                                    UserId = userId,
                                    LogOnType = logonType
                                };
                        }
                        // Uses local server time, whereas the session token's expiry is computed
                        // in UTC.
                        userInfo.LastLogOnDateTime = DateTime.Now;

                        ipm.Save(userInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// A single logger shared by every saga instance.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AuthenticationSaga));
    }

    /// <summary>
    /// Saga state persisted between messages; Id is the correlation Guid that all four message
    /// types are matched against.
    /// </summary>
    public class AuthenticationSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public int Revision { get; set; }
        public string ReturnAddress { get; set; }
        /// <summary>
        /// Maps handler names to a value; UpdateSearchStatus treats a null value as a handler still
        /// running. The field is initialized, so a new instance never has a null dictionary.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
        public AuthenticationRequest RequestMessage { get; set; }
        public string EmailAddress { get; set; }
        public string Rev { get; set; }
    }
}
