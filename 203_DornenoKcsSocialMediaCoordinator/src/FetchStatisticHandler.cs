using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Rebus.Bus;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    /// <summary>
    /// Fetch statistic handler
    /// </summary>
    public class FetchStatisticHandler : IHandleMessages<FetchStatisticRequest>
    {
        #region Private variables

        /// <summary>
        /// The _logger
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// The _bus
        /// </summary>
        private readonly IBus _bus;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchStatisticHandler" /> class.
        /// </summary>
        public FetchStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchStatisticHandler));
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchStatisticRequest message)
        {
            try
            {
                _logger.Debug("Received fetch statistic request");

                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        // Get the member list of department which that the handler is in
                        List<string> memberOfDepartmentList = GetMemberOfDepartment(message.UserId);

                        // Only contacts still in progress are counted, and the filtering by
                        // handler happens in memory afterwards. SetTimeout(-1) is passed straight
                        // to NHibernate as the timeout value.
                        IQuery q = cdrPm.Session.CreateQuery("SELECT sm FROM Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm WHERE sm.CurrentStatus =:CurrentStatus");
                        q.SetTimeout(-1);
                        q.SetParameter<SocialMediaStatus>("CurrentStatus", SocialMediaStatus.Unhandled);

                        IList<SocialMediaContact> socialMediaContactList = q.List<SocialMediaContact>();
                        await SendFetchStatisticResponse(socialMediaContactList, memberOfDepartmentList, message);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the caller still gets a response, with both counts empty and
                // TotalCount zero, so it is never left waiting; the error is only logged after
                // that send.
                await SendFetchStatisticResponse(new List<SocialMediaContact>(), new List<string>(), message);
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends the fetch statistic response.
        /// </summary>
        /// <param name="socialMediaContactList">The social media contact list.</param>
        /// <param name="departmentMemberList">The department member list that the handler is in</param>
        /// <param name="requestMessage">The request message.</param>
        private async Task SendFetchStatisticResponse(IList<SocialMediaContact> socialMediaContactList, List<string> departmentMemberList, FetchStatisticRequest requestMessage)
        {
            FetchStatisticResponse returnMessage = new FetchStatisticResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                InProgressSocialMediaByMe = GetInProgressSocialMediaByMe(socialMediaContactList, requestMessage.UserId),
                InProgressSocialMediaByDepartment = GetInProgressSocialMediaByDepartment(socialMediaContactList, departmentMemberList),
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };

            FetchStatisticResponse message = returnMessage.InstantiateFrom(requestMessage);
            await AldevikBus.Send(_bus, HubQueueName.SOCIALMEDIA, message);
            _logger.Debug("Sent fetch statistic response");
        }

        /// <summary>
        /// Get the social media that was handled by requested user
        /// </summary>
        /// <param name="socialMediaContactList">The social media contact list.</param>
        /// <param name="userId">User Id that the handler is logged in</param>
        /// <returns>StatisticDto which contains list of social media handled by requested user</returns>
        private StatisticDto GetInProgressSocialMediaByMe(IList<SocialMediaContact> socialMediaContactList, string userId)
        {
            // An empty or null list is passed through unchanged, so GetSocialMediaByList returns
            // zero counts for it.
            if (socialMediaContactList != null && socialMediaContactList.Any())
                socialMediaContactList = socialMediaContactList.Where(s => s.HandlerId == userId).ToList();

            return GetSocialMediaByList(socialMediaContactList);
        }

        /// <summary>
        /// Get the social media that was handled by the member of department that the requested user is in
        /// </summary>
        /// <param name="socialMediaContactList">The social media contact list.</param>
        /// <param name="memberOfDepartmentList">The member list of department that the requested user is in</param>
        /// <returns>StatisticDto which contains list of social media handled by requested user</returns>
        private StatisticDto GetInProgressSocialMediaByDepartment(IList<SocialMediaContact> socialMediaContactList, List<string> memberOfDepartmentList)
        {
            if (socialMediaContactList != null && socialMediaContactList.Any())
                socialMediaContactList = socialMediaContactList.Where(s => memberOfDepartmentList.Contains(s.HandlerId)).ToList();

            return GetSocialMediaByList(socialMediaContactList);
        }

        /// <summary>
        /// Get the social media information that was handled by requested user
        /// </summary>
        /// <param name="socialMediaContactList">The social media contact list.</param>
        /// <returns>StatisticDto which contains list of social media handled by requested user</returns>
        private StatisticDto GetSocialMediaByList(IList<SocialMediaContact> socialMediaContactList)
        {
            // Get the social media list
            StatisticDto results = new StatisticDto
            {
                StatisticItems = new List<StatisticItemDto>(),
                TotalCount = 0
            };

            // Only Facebook, Twitter and WhatsApp are counted. A channel with no contacts is left
            // out of StatisticItems rather than sent with a zero count, so TotalCount is the sum
            // of these three only. For example, 2 Facebook and 1 WhatsApp give two items and a
            // total of 3.
            if (socialMediaContactList != null && socialMediaContactList.Any())
            {
                // Filter by Facebook
                int filteredCount = socialMediaContactList.Count(c => c.Type == SocialMediaType.Facebook);
                if (filteredCount > 0)
                {
                    StatisticItemDto filter = new StatisticItemDto
                    {
                        Type = SocialMediaType.Facebook.ToString(),
                        Count = filteredCount
                    };

                    results.StatisticItems.Add(filter);
                }

                // Filter by Twitter
                filteredCount = socialMediaContactList.Count(c => c.Type == SocialMediaType.Twitter);
                if (filteredCount > 0)
                {
                    StatisticItemDto filter = new StatisticItemDto
                    {
                        Type = SocialMediaType.Twitter.ToString(),
                        Count = filteredCount
                    };

                    results.StatisticItems.Add(filter);
                }

                // Filter by WhatsApp
                filteredCount = socialMediaContactList.Count(c => c.Type == SocialMediaType.WhatsApp);
                if (filteredCount > 0)
                {
                    StatisticItemDto filter = new StatisticItemDto
                    {
                        Type = SocialMediaType.WhatsApp.ToString(),
                        Count = filteredCount
                    };

                    results.StatisticItems.Add(filter);
                }

                // Total
                results.TotalCount = results.StatisticItems.Sum(c => c.Count);
            }

            return results;
        }

        /// <summary>
        /// Get the member list of department which that the handler is in
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>The member list of department</returns>
        private List<string> GetMemberOfDepartment(string userId)
        {
            List<string> memberUserIdList = new List<string>();
            using (var client = new KcsWebClient())
            {
                // Single quotes are doubled because the ID sits inside a quoted OData string
                // literal, and then the result is URL-encoded for the query string; a null user ID
                // stays null and yields an empty filter value.
                string escapedUserId = System.Net.WebUtility.UrlEncode(userId?.Replace("'", "''"));
                string queryString = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$filter=ID%20eq%20%27{escapedUserId}%27&callback=?";
                string result = client.DownloadString(queryString);
                if (string.IsNullOrEmpty(result))
                {
                    return memberUserIdList;
                }

                // The service answers in JSONP form because of callback=?, so the leading "?(" and
                // trailing ");" are trimmed off before parsing. For example, ?([{"Id":"a"}]);
                // becomes [{"Id":"a"}].
                JArray responseArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                if (responseArray == null || !responseArray.Any())
                {
                    return memberUserIdList;
                }

                // Only the first matching employee is used to find the department. A missing
                // DepartmentId property throws here, and that exception is caught by Handle.
                string departmentId = ((JObject)responseArray[0])["DepartmentId"].ToString();
                departmentId = System.Net.WebUtility.UrlEncode(departmentId);
                queryString = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$filter=DEPARTMENTID%20eq%20%27{departmentId}%27&callback=?";
                result = client.DownloadString(queryString);
                if (!String.IsNullOrEmpty(result))
                {
                    responseArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (responseArray != null && responseArray.Any())
                    {
                        foreach (var response in responseArray)
                        {
                            // The member list is read from "Id", while the first lookup filters on
                            // ID and the second on DEPARTMENTID; the casing of these names must
                            // match what the service returns.
                            string memberUserId = ((JObject)response)["Id"].ToString();
                            if (!String.IsNullOrEmpty(memberUserId))
                            {
                                memberUserIdList.Add(memberUserId);
                            }
                        }
                    }
                }
            }

            return memberUserIdList;
        }
        #endregion Methods
    }
}
