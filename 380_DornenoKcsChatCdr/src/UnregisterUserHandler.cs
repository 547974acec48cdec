using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Entities;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.Chat.Cdr
{
    /// <summary>
    /// Takes the visitor's connection out of the chat queue of the cache, so that no employee is
    /// offered the chat any more. The hub expects no answer.
    /// </summary>
    public class UnregisterUserHandler : IHandleMessages<UnregisterUserRequest>
    {
        private ILog _logger = LogManager.GetLogger(typeof(UnregisterUserHandler));

        public Task Handle(UnregisterUserRequest requestMessage)
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var queued = cachePersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Chat.Entities.ChatMessageQueue t where t.UserConnectionId = :UserConnectionId")
                            .SetParameter("UserConnectionId", requestMessage.ChatDto.UserConnectionId)
                            .List<ChatMessageQueue>();
                        cachePersistenceManager.Delete(queued);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return Task.CompletedTask;
        }
    }
}
