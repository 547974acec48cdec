/*
 * Counts pending emails for the hub. Handle builds the mail configuration on a thread-pool task,
 * and FetchPendingEmailsCount reads the inbox count, all mail uids and the archive count from the
 * mail server. It adds the user's saved mail relationships whose uid is still among those uids.
 * The result is up to three count entries: the inbox for everyone, pending archive for everyone,
 * and the inbox for the requesting user. They are sent to the hub email queue under the incoming
 * correlation ID. Because the mail configuration is static, configuring and fetching run under one
 * shared lock.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Email.Receive
{
    public class PendingEmailsHandler : IHandleMessages<FetchPendingEmailCountRequest>
    {

        #region Private Variables
        private IBus _bus = null;
        private log4net.ILog _logger = null;
        /// <summary>
        /// These fields hold the latest server results. They are written only inside the lock while
        /// FetchPendingEmailsCount runs.
        /// </summary>
        private int _inboxCount = 0;
        private int _archiveCount = 0;
        private List<string> _AllMailUids;
        /// <summary>
        /// Static, so the lock is shared by every handler instance, matching the static
        /// configuration it guards.
        /// </summary>
        private static readonly object _mailConfigLock = new object();
        #endregion

        #region Constructor
        public PendingEmailsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PendingEmailsHandler));
            // EmailHelper's logger is static and is replaced by each new handler instance.
            EmailHelper.Logger = _logger;
        }
        #endregion

        #region IHandleMessage Implementation

        public async Task Handle(FetchPendingEmailCountRequest message)
        {
            await Task.Run(() =>
            {
                List<PendingItemsCountDto> pendingItemsCountDtoList;
                // The mail configuration is static, so it is set and used under a lock that keeps
                // another request from replacing it meanwhile.
                lock (_mailConfigLock)
                {
                    EmailHelper.ConfigureMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                    _logger.Debug("Received: PendingTaskHandler > FetchPendingEmailCountRequest message");
                    pendingItemsCountDtoList = FetchPendingEmailsCount(message);
                }
                // Waited for inside the task, so Handle finishes after the response is sent.
                SendpendingTaskDtoListResponse(pendingItemsCountDtoList).GetAwaiter().GetResult();
            });
        }

        #endregion

        #region Private Methods

        private async Task SendpendingTaskDtoListResponse(List<PendingItemsCountDto> pendingItemsCountDtoList)
        {
            FetchPendingItemCountResponse FetchPendingItemCountResponse = new FetchPendingItemCountResponse();
            FetchPendingItemCountResponse.Handler = this.GetType().FullName;
            // The response reuses the Rebus correlation ID header of the incoming message, so the
            // hub can match it to its request.
            FetchPendingItemCountResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            FetchPendingItemCountResponse.PendingItemsCountDtoList = pendingItemsCountDtoList;
            await AldevikBus.Send(_bus, HubQueueName.EMAIL, FetchPendingItemCountResponse);
        }

        /// <summary>
        /// Exceptions are logged, and the entries added so far are still returned. For example, if
        /// the relationship query throws, only the two "all" entries are sent.
        /// </summary>
        private List<PendingItemsCountDto> FetchPendingEmailsCount(FetchPendingEmailCountRequest message)
        {
            List<PendingItemsCountDto> notificationHubNotificationDtoList = new List<PendingItemsCountDto>();
            _logger.Debug("FetchPendingEmailsCount Started.");
            try
            {
                // Item1 is the inbox count, Item2 the uids on the server and Item3 the archive
                // count.
                Tuple<int, List<string>, int> inboxArchieveCountToUids = EmailHelper.GetEmailCountListFromMailServer();
                _inboxCount = inboxArchieveCountToUids.Item1;
                _AllMailUids = inboxArchieveCountToUids.Item2;
                _archiveCount = inboxArchieveCountToUids.Item3;
                // UserID "all" marks a count that is not tied to one user. The per-user inbox
                // count is added last.
                var pendingItemsCountDtoItem = new PendingItemsCountDto { ItemType = PendingItemType.Inbox, Count = _inboxCount, UserID = "all" };
                notificationHubNotificationDtoList.Add(pendingItemsCountDtoItem);

                _logger.Debug("Pending emails total count : " + pendingItemsCountDtoItem.Count.ToString());

                var pendingItemsArchiveCountDtoItem = new PendingItemsCountDto { ItemType = PendingItemType.PendingArchive, Count = _archiveCount, UserID = "all" };
                notificationHubNotificationDtoList.Add(pendingItemsArchiveCountDtoItem);
                _logger.Debug("Pending archive emails total count : " + pendingItemsArchiveCountDtoItem.Count.ToString());

                IList<UserMailRelationship> userMailRelationshipDtoList = GetUserMailRelationshipDtoList(message.UserId);
                int countTasksBelongToUser = 0;
                // A relationship counts only while its uid is still among the server's uids. Rows
                // whose mail has gone from the server are skipped.
                foreach (UserMailRelationship userMailRelationshipDto in userMailRelationshipDtoList)
                {
                    if (!string.IsNullOrEmpty(userMailRelationshipDto.EmailUniqueId))
                    {
                        // IDs containing '|' are passed through Global.ParseId before the lookup.
                        // Plain IDs are compared as they are.
                        if (userMailRelationshipDto.EmailUniqueId.Contains('|'))
                        {
                            if (_AllMailUids.Contains(Global.ParseId(userMailRelationshipDto.EmailUniqueId)))
                            {
                                countTasksBelongToUser = countTasksBelongToUser + 1;
                            }
                        }
                        else
                        {
                            if (_AllMailUids.Contains(userMailRelationshipDto.EmailUniqueId))
                            {
                                countTasksBelongToUser = countTasksBelongToUser + 1;
                            }
                        }
                    }
                }
                notificationHubNotificationDtoList.Add(new PendingItemsCountDto { ItemType = PendingItemType.Inbox, UserID = message.UserId, Count = countTasksBelongToUser });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            _logger.Debug("FetchPendingEmailsCount Ended.");
            return notificationHubNotificationDtoList;
        }
        /// <summary>
        /// Reads all relationship rows saved for the user with a parameterized HQL query. With no
        /// rows, it returns an empty list.
        /// </summary>
        private IList<UserMailRelationship> GetUserMailRelationshipDtoList(string userId)
        {
            IList<UserMailRelationship> userMailRelationshipList = new List<UserMailRelationship>();
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    IQuery query = nativePersistenceManager.Session.CreateQuery("select um from Dorneno.Kcs.Email.Entities.UserMailRelationship um where um.UserId = :userId");
                    query.SetParameter("userId", userId);
                    query.SetTimeout(-1);
                    userMailRelationshipList = query.List<UserMailRelationship>();
                }
            }
            return userMailRelationshipList;
        }
        #endregion
    }
}
