/*
 * Handles a user-settings update message from the Rebus bus by upserting one UserSettings row
 * matched on key and user id, then replying with an ActionResponse that carries the outcome.
 * Handle calls UpdateUserSettings to get the response's Result, passes the response through
 * InstantiateFrom with the request, and sends it back via AldevikBus.Reply. A null message is
 * dropped with no reply, and any other failure is logged and rethrown.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.Service)]
    public class UpdateUserSettingsHandler : IHandleMessages<UpdateUserSettingsRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public UpdateUserSettingsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdateUserSettingsHandler));
        }

        public async Task Handle(UpdateUserSettingsRequest message)
        {
            try
            {
                if (message == null)
                    return;

                // Result is evaluated inside this initializer, so the database write finishes
                // before any reply exists. The correlation id is read by indexer, so a message
                // without the rbs2-corr-id header throws here and lands in the catch.
                var response = new ActionResponse()
                    {
                        Handler = this.GetType().FullName,
                        Result = this.UpdateUserSettings(message),
                        UserId = message.UserSettingsDto?.UserId,
                        MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]
                    };

                ActionResponse response2 = response.InstantiateFrom<UpdateUserSettingsRequest, ActionResponse>(message);
                await AldevikBus.Reply(_bus, response2);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Rethrowing passes the failure on to the bus instead of replying.
                throw;
            }
        }


        /// <summary>
        /// Returns Error without opening a session when the DTO is null, and Success once the save
        /// completes.
        /// </summary>
        private ActionResult UpdateUserSettings(UpdateUserSettingsRequest message)
        {
            var userSettings = message.UserSettingsDto;
            if (userSettings != null)
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager npm = pm.NativePersistenceManager())
                    {
                        var query =
                         npm.Session.CreateQuery(
                             "select us from Dorneno.Kcs.Users.Entities.UserSettings us where us.Key=:Key and us.UserId=:UserId");
                        query.SetTimeout(-1);
                        query.SetParameter("UserId", userSettings.UserId);
                        query.SetParameter("Key", userSettings.Key);
                        var result = query.List<UserSettings>();
                        UserSettings targetSettings;
                        if (result != null)
                        {
                            // With no matching row a new entity is built from the DTO. With a
                            // match only result[0] gets the new Value, so if two rows share the
                            // key and user id, the second stays unchanged.
                            if (result.Count == 0)
                                targetSettings = UserSettings.FromDto(userSettings);
                            else
                            {
                                targetSettings = result[0];
                                targetSettings.Value = userSettings.Value;
                            }
                        }
                        else
                        {
                            targetSettings = UserSettings.FromDto(userSettings);
                        }
                        // The same Save call covers both the new entity and the one already
                        // loaded.
                        npm.Save(targetSettings);
                        return ActionResult.Success;
                    }
                }
            }
            return ActionResult.Error;
        }
    }
}
