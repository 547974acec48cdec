/*
 * Answers a user's statistics request by loading every contact moment whose end date falls on or
 * after the start of today, counting those moments in several slices, and sending one response
 * message back over the bus. Handle runs the query and looks up the members of the requesting
 * user's department, then passes both lists to SendFetchStatisticResponse. That method fills each
 * response field by calling one filter method per scope: the user, the role, the department, or
 * everyone. Each filter narrows the list and passes it to one of three counters, which group
 * contact types into items and add them up. Any exception inside the try block is caught, and a
 * reply is still sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.ContactHistory.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.ContactHistory.Cdr
{   
    /// <summary>
    /// Rebus calls Handle once for each incoming FetchStatisticRequest. Between calls the handler
    /// holds no state other than the bus and the logger set in the constructor.
    /// </summary>
    public class FetchStatisticHandler : IHandleMessages<FetchStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// The injected bus is the one used to send the reply, and the logger is named after this
        /// type.
        /// </summary>
        public FetchStatisticHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(FetchStatisticHandler));
        }

        public async Task Handle(FetchStatisticRequest message)
        {
            try
            {
                _logger.Debug("Received fetch statistic request");
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // HQL query over the ContactMoment entity. With DateTime.Today as the
                        // bound, a moment that ends at any time today, or on a later date, is
                        // included, and one that ended before local midnight is not. For example,
                        // at 15:00 a moment that ended at 08:00 today counts, but one that ended
                        // at 23:59 yesterday does not.
                        var query = cdrPersistenceManager.Session.CreateQuery("select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm " +
                                                                              "WHERE cm.EndDate >= :EndDate");
                        query.SetParameter("EndDate", DateTime.Today);
                        query.SetTimeout(-1);
                        // List runs the query and returns the rows as an IList, which every
                        // counter below filters in memory.
                        var contactMomentList =  query.List<ContactMoment>();
                        var departmentMemberList = new List<string>();

                        // The department is looked up from the requesting user's id, not from any
                        // field of the contact moments.
                        var departmentId = Global.GetDepartmentIdOfEmployee(message.UserId);
                        // When no department is found, the member list stays empty, so Contains
                        // never matches and every department statistic in the reply comes out
                        // zero.
                        if (!string.IsNullOrEmpty(departmentId))
                        {
                            departmentMemberList = Global.GetEmployeeIdListFromDepartment(departmentId);
                        }
                        // The reply is sent while both persistence managers are still open. They
                        // are disposed after it, the inner one first.
                        await SendFetchStatisticResponse(contactMomentList,departmentMemberList, message);
                    }

                }
            }
            catch (Exception ex)
            {
                // The error is logged before the reply goes out, and the reply uses empty lists, so every
                // count in it is zero.
                _logger.Error(ex);
                await SendFetchStatisticResponse(new List<ContactMoment>(), new List<string>(), message); // send the response to the UI so that the UI won't hang forever
            }
        }

        /// <summary>
        /// Each statistic field is computed separately from the same contact list, so the list is
        /// filtered afresh for each scope. The session and unique ids are copied from the request.
        /// The message id is the correlation id taken from the headers of the message being
        /// handled, so this needs a current Rebus message context, which both the normal path and
        /// the catch path run inside.
        /// </summary>
        private async Task SendFetchStatisticResponse(IList<ContactMoment> contactMomentList, List<string> departmentMemberList, FetchStatisticRequest requestMessage)
        {
            var responseMessage = new FetchStatisticResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                HandledContactByMe = GetHandledByMe(contactMomentList, requestMessage.UserId),
                HandledContactByAll = GetHandledByList(contactMomentList),
                HandledContactByRole = GetHandledByRole(contactMomentList, requestMessage.RoleId),
                HandledContactByDepartment = GetHandledByDepartment(contactMomentList, departmentMemberList),
                HandledEmailByMe = GetHandledEmailByMe(contactMomentList, requestMessage.UserId),
                HandledSocialMediaByMe = GetHandledSocialMediaByMe(contactMomentList, requestMessage.UserId),
                HandledSocialMediaByDepartment = GetHandledSocialMediaByDepartment(contactMomentList, departmentMemberList),
                HandledTaskByMe = GetHandledTaskByMe(contactMomentList, requestMessage.UserId),
                HandledTaskByRole = GetHandledTaskByRole(contactMomentList, requestMessage.RoleId),
                HandledTaskByDepartment = GetHandledTaskByDepartment(contactMomentList,departmentMemberList),
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };

            // The object returned by InstantiateFrom, built from the response and the request, is
            // what gets sent, not responseMessage itself.
            var fetchStatisticResponse =
                Core.Messages.MessageExtension.InstantiateFrom<FetchStatisticRequest, FetchStatisticResponse>(responseMessage,
                    requestMessage);
            // Goes to the queue named by HubQueueName.CONTACTHISTORY. The debug line after it is
            // written only if the send does not throw.
            await AldevikBus.Send(this._bus,
                HubQueueName.CONTACTHISTORY,
                fetchStatisticResponse
               );
            _logger.Debug("Sent fetch statistic response");
        }

        /// <summary>
        /// Keeps only the moments whose handler's user id equals the requesting user id, then
        /// counts them by type. A null or empty list skips the filter and reaches GetHandledByList
        /// unchanged, which then returns no items and a total of zero.
        /// </summary>
        private StatisticDto GetHandledByMe(IList<ContactMoment> contactMomentList, string userId)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => c.Handler.UserId == userId).ToList();
            }
            return GetHandledByList(contactMomentList);
        }

        /// <summary>
        /// Same pattern as GetHandledByMe, but it compares the moment's own RoleId with the
        /// request's role id instead of looking at the handler.
        /// </summary>
        private StatisticDto GetHandledByRole(IList<ContactMoment> contactMomentList, string roleId)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => c.RoleId == roleId).ToList();
            }
            return GetHandledByList(contactMomentList);
        }

        /// <summary>
        /// Keeps the moments whose handler's user id is in the department member list. Contains on
        /// a List is a linear search, so each moment costs one scan of the members.
        /// </summary>
        private StatisticDto GetHandledByDepartment(IList<ContactMoment> contactMomentList, List<string> departmentMemberList)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => departmentMemberList.Contains(c.Handler.UserId)).ToList();
            }
            return GetHandledByList(contactMomentList);
        }

        /// <summary>
        /// Counts moments into up to nine buckets in a fixed order: Email, Phone, social media,
        /// Counter, WhatsApp, Voicemail, Fax, Letter and Task. A bucket is added only when its
        /// count is above zero. Contact types that fall in no bucket are not counted anywhere, so
        /// TotalCount can be smaller than the list length.
        /// </summary>
        private StatisticDto GetHandledByList(IList<ContactMoment> contactMomentList)
        {
            var result = new StatisticDto();
            result.StatisticItems = new List<StatisticItemDto>();
            result.TotalCount = 0;
            if (contactMomentList != null && contactMomentList.Any())
            {
                var count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Email);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Email.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Phone);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Phone.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                // Four social media types share one bucket, which is labelled with the
                // SocialMediaYoutube name. For example, 3 Email, 2 Facebook, 1 Twitter and 1
                // TaskOpen moments give Email 3, SocialMediaYoutube 3 and Task 1, with a
                // TotalCount of 7.
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.SocialMediaYoutube
                || c.ContactType == ContactTypeOption.Twitter
                || c.ContactType == ContactTypeOption.Facebook
                || c.ContactType == ContactTypeOption.SocialMediaMyGov);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.SocialMediaYoutube.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Counter);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Counter.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.WhatsApp);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.WhatsApp.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Voicemail);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Voicemail.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Fax);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Fax.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Letter);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Letter.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                // All six task types share one bucket with the literal label Task.
                // GetHandledTaskList instead reports each task type separately.
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskDone
                || c.ContactType == ContactTypeOption.TaskOpen
                || c.ContactType == ContactTypeOption.TaskReOpen
                || c.ContactType == ContactTypeOption.TaskAssign
                || c.ContactType == ContactTypeOption.TaskClose
                || c.ContactType == ContactTypeOption.TaskDelete);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = "Task";
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }

                // The total is the sum of the bucket counts, not the list length, so it matches
                // the items shown.
                result.TotalCount = result.StatisticItems.Sum(c => c.Count);
            }
            return result;
        }

        /// <summary>
        /// Only TotalCount is filled here, and StatisticItems stays an empty list even when emails
        /// are found. For example, a user with 4 handled emails gets TotalCount 4 and no items.
        /// </summary>
        private StatisticDto GetHandledEmailByMe(IList<ContactMoment> contactMomentList, string userId)
        {
            var result = new StatisticDto();
            result.StatisticItems = new List<StatisticItemDto>();
            result.TotalCount = 0;
            if (contactMomentList != null && contactMomentList.Any())
            {
                var handledEmailList = contactMomentList.Where(c => c.Handler.UserId == userId
                && c.ContactType == ContactTypeOption.Email
                ).ToList();
                result.TotalCount = handledEmailList.Count;
            }
            return result;
        }

        /// <summary>
        /// Filters by the handler's user id, then counts only Facebook, Twitter and
        /// SocialMediaMyGov, so YouTube moments are left out of this slice.
        /// </summary>
        private StatisticDto GetHandledSocialMediaByMe(IList<ContactMoment> contactMomentList, string userId)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => c.Handler.UserId == userId).ToList();
            }
            return GetHandledSocialMediaByList(contactMomentList);
        }

        /// <summary>
        /// Department version of the same social media count. With an empty member list the filter
        /// keeps nothing, and the total is zero.
        /// </summary>
        private StatisticDto GetHandledSocialMediaByDepartment(IList<ContactMoment> contactMomentList, List<string> departmentMemberList)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => departmentMemberList.Contains(c.Handler.UserId)).ToList();
            }
            return GetHandledSocialMediaByList(contactMomentList);
        }

        /// <summary>
        /// Unlike GetHandledByList, each social media type gets its own item, in the order
        /// Facebook, Twitter, SocialMediaMyGov, and SocialMediaYoutube is not among them. For
        /// example, 2 Facebook and 1 Twitter moments give two items and a TotalCount of 3.
        /// </summary>
        private StatisticDto GetHandledSocialMediaByList(IList<ContactMoment> contactMomentList)
        {
            var result = new StatisticDto();
            result.StatisticItems = new List<StatisticItemDto>();
            result.TotalCount = 0;
            if (contactMomentList != null && contactMomentList.Any())
            {
                var count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Facebook);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Facebook.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.Twitter);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.Twitter.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.SocialMediaMyGov);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.SocialMediaMyGov.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }

                result.TotalCount = result.StatisticItems.Sum(c => c.Count);
            }
            return result;
        }

        /// <summary>
        /// Narrows the list to the requesting user's moments, then breaks the tasks down by type
        /// through GetHandledTaskList.
        /// </summary>
        private StatisticDto GetHandledTaskByMe(IList<ContactMoment> contactMomentList, string userId)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => c.Handler.UserId == userId).ToList();
            }
            return GetHandledTaskList(contactMomentList);
        }

        /// <summary>
        /// Role version, matching the moment's RoleId the same way GetHandledByRole does.
        /// </summary>
        private StatisticDto GetHandledTaskByRole(IList<ContactMoment> contactMomentList, string roleId)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => c.RoleId == roleId).ToList();
            }
            return GetHandledTaskList(contactMomentList);
        }

        /// <summary>
        /// Department version, using the same member-list match as GetHandledByDepartment.
        /// </summary>
        private StatisticDto GetHandledTaskByDepartment(IList<ContactMoment> contactMomentList, List<string> departmentMemberList)
        {
            if (contactMomentList != null && contactMomentList.Any())
            {
                contactMomentList = contactMomentList.Where(c => departmentMemberList.Contains(c.Handler.UserId)).ToList();
            }
            return GetHandledTaskList(contactMomentList);
        }

        /// <summary>
        /// Gives one item for each task type with a non-zero count, in the order TaskClose,
        /// TaskOpen, TaskAssign, TaskDone, TaskReOpen, TaskDelete. Non-task moments are ignored, so
        /// for the same list the total equals the Task bucket that GetHandledByList reports.
        /// </summary>
        private StatisticDto GetHandledTaskList(IList<ContactMoment> contactMomentList)
        {
            var result = new StatisticDto();
            result.StatisticItems = new List<StatisticItemDto>();
            result.TotalCount = 0;
            if (contactMomentList != null && contactMomentList.Any())
            {
                var count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskClose);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.TaskClose.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskOpen);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.TaskOpen.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskAssign);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.TaskAssign.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskDone);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.TaskDone.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskReOpen);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.TaskReOpen.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }
                count = contactMomentList.Count(c => c.ContactType == ContactTypeOption.TaskDelete);
                if (count > 0)
                {
                    var item = new StatisticItemDto();
                    item.Type = ContactTypeOption.TaskDelete.ToString();
                    item.Count = count;
                    result.StatisticItems.Add(item);
                }

                // For example, 2 TaskOpen and 1 TaskClose moments give the items TaskClose 1 and
                // TaskOpen 2, with a total of 3.
                result.TotalCount = result.StatisticItems.Sum(c => c.Count);
            }
            return result;
        }
    }
}
