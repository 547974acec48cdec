/*
 * Clears a user's sessions. It bulk-deletes the user's session-token rows in the cache database.
 * When the configured authentication mode is SAML2 or ADFS, it also stamps the user's still-open
 * external session tokens as expired. All database work runs inside one Task.Run, and every
 * failure is logged rather than rethrown.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using System.Linq;
    using System.Threading.Tasks;
    using Rebus.Handlers;
    using Rebus.Bus;
    using log4net;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SystemComponents.Messages;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Interfaces.Repository;

    [Schema(ClassType.COMP_DLL)]
    public class ClearSessionTokenHandler : IHandleMessages<ClearSessionTokenRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public ClearSessionTokenHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ClearSessionTokenHandler));
        }

        /// <summary>
        /// Exceptions are caught and only logged, so Rebus treats the message as handled even when
        /// the delete fails, and no retry or error-queue move happens.
        /// </summary>
        public async Task Handle(ClearSessionTokenRequest message)
        {
            _logger.Debug(">> Handling ClearSessionTokenRequest");
            try
            {
                // The body is synchronous, so Task.Run moves it to a thread-pool thread; awaiting
                // it surfaces any exception into the catch below.
                await Task.Run(() =>
                {
                    // A null or empty UserId skips all database work and is only logged.
                    if (!string.IsNullOrEmpty(message.UserId))
                    {
                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (var pm = persistenceManager.CachePersistenceManager())
                            {
                                using (pm.Session.BeginTransaction())
                                {
                                    // The HQL bulk delete removes every SessionToken for the user
                                    // in one statement without loading the entities; zero matching
                                    // rows is not an error.
                                    var deleteQuery = pm.Session.CreateQuery("delete from Dorneno.Kcs.Core.Entities.SessionToken s where s.UserId =:userId");
                                    deleteQuery.SetTimeout(-1);
                                    deleteQuery.SetParameter("userId", message.UserId);
                                    deleteQuery.ExecuteUpdate();
                                    pm.Session.Transaction.Commit();
                                    _logger.Debug("SessionToken cleared for: " + message.UserId);

                                    // External tokens are only touched for SAML2 or ADFS; in any
                                    // other mode the handler does nothing after the delete and its
                                    // log line.
                                    if (EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.SAML2 || EnvironmentVariablesManager.ALDEVIKAuthenticationMode == ALDEVIKAuthenticationMode.ADFS)
                                    {
                                        // Only tokens whose ExpiredOn is still null are fetched,
                                        // so tokens already expired keep their earlier timestamp.
                                        var externalSessiontoken = pm.Session.CreateQuery("select s from Dorneno.Kcs.Core.Entities.ExternalSessionToken s where s.UserId=:UserId and s.ExpiredOn is null");
                                        externalSessiontoken.SetParameter("UserId", message.UserId);
                                        externalSessiontoken.SetTimeout(-1);
                                        var externalSessionTokens = externalSessiontoken.List<ExternalSessionToken>();
                                        if (externalSessionTokens != null && externalSessionTokens.Any())
                                        {
                                            foreach (var externalSessionToken in externalSessionTokens)
                                            {
                                                // Expiry uses local time from DateTime.Now, not UTC.
                                                externalSessionToken.ExpiredOn = System.DateTime.Now;
                                                pm.Save(externalSessionToken);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        _logger.Debug("User id is empty");
                    }
                });
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
