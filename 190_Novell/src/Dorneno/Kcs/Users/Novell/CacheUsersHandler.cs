/*
 * Keeps a user cache in step with a user directory on a repeating schedule. Each CacheUsersRequest
 * fetches the directory's users and deletes cached users whose ids the directory no longer lists.
 * It then attaches each user's info record and sends the users on in CacheUsersResponse batches of
 * 25. Every run, whether it finishes, finds nothing or throws, defers a fresh CacheUsersRequest to
 * this endpoint, so one message keeps the cycle going. A startup request can be skipped through
 * the CACHEUSERONSTARTUP setting when the cache, read over its OData endpoint, already holds
 * users.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using NHibernate;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Users.Novell
{
    public class CacheUsersHandler : IHandleMessages<CacheUsersRequest>
    {
        private readonly IBus _bus;
        private static ILog _log;
        /// <summary>
        /// Batch size for CacheUsersResponse messages: for 60 users the loop sends 25 and 25, and
        /// the tail check after the loop sends the last 10.
        /// </summary>
        const int SEND_RESULT_PER_RESPONSE = 25;

        public CacheUsersHandler(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(CacheUsersHandler));
        }
        static CacheUsersHandler()
        {
            _log = LogManager.GetLogger(typeof(CacheUsersHandler));
        }
        public async Task Handle(CacheUsersRequest message)
        {
            // Exceptions from any step below are logged and not rethrown, so Rebus treats the
            // message as handled and the schedule continues through the deferral at the end.
            try
            {
                if (IsAllowedToCache(message))
                {
                    var userNovellHelper = new UserNovellHelper();
                    _log.Debug("started fetching users");
                    var userDtoList = userNovellHelper.FullTextUserSearch("%", true, Core.Dtos.StringCompareType.StartsWith);
                    _log.Debug("completed fetching users, user count is - [" + userDtoList.Count + "]");

                    // With no users, nothing is deleted or sent; the next run is deferred here and
                    // the method returns early, so the deferral at the end is skipped and only one
                    // follow-up request is queued.
                    if (!userDtoList.Any())
                    {
                        await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheUsersRequest());
                        return;
                    }

                    // remove all users with [id] not found in novell
                    DeleteNotPresentUsersInNovell(userDtoList);

                    var cacheUserDtoList = new List<UserDto>();
                    // Info records are fetched once per run and matched to users in memory, rather
                    // than looked up per user.
                    var userInfos = userNovellHelper.GetUserInfoList();
                    foreach (var userDto in userDtoList)
                    {
                        // A user with no matching record gets null; two records with the same
                        // UserId make SingleOrDefault throw, which ends the run and drops any
                        // batch not yet sent.
                        userDto.UserInfo = userInfos.SingleOrDefault(ui => ui.UserId == userDto.Id);
                        cacheUserDtoList.Add(userDto);

                        if (cacheUserDtoList.Count == SEND_RESULT_PER_RESPONSE)
                        {
                            var result = new CacheUsersResponse
                            {
                                UserDtoList = cacheUserDtoList
                            };

                            await AldevikBus.Send(_bus, result);

                            _log.Debug("response sent to coordinator with users = " + cacheUserDtoList.Count);
                            // The list is emptied after the awaited send and refilled for the next
                            // batch.
                            cacheUserDtoList.Clear();
                        }
                    }

                    // Sends the remainder that did not fill a whole batch; when the count is an
                    // exact multiple of 25 the list is empty here and nothing extra goes out.
                    if (cacheUserDtoList.Count > 0)
                    {
                        var result = new CacheUsersResponse
                        {
                            UserDtoList = cacheUserDtoList
                        };
                        await AldevikBus.Send(_bus, result);
                        _log.Debug("response sent to coordinator with users = " + cacheUserDtoList.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex, null);
            }

            // send next request
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheUsersRequest());
        }

        /// <summary>
        /// if any user entry is present in cache but the corresponding [id] is not found in
        /// novell then delete those entries.
        /// Prevents - "FOREIGN KEY constraint failed"
        /// </summary>
        /// <param name="novellUserList"></param>
        private void DeleteNotPresentUsersInNovell(List<UserDto> novellUserList)
        {
            // Errors are logged and swallowed, so a failed cleanup does not stop the caching that
            // follows in Handle.
            try
            {
                var removedUserList = GetRemovedUserList(novellUserList);
                if (removedUserList != null && removedUserList.Count > 0)
                {
                    _log.Debug("Delete user records from cache that are not present in NOVELL " + removedUserList.Count);
                    using (var pm = new PersistenceManager())
                    {
                        using (IPersistenceManager ipersistManager = pm.CachePersistenceManager())
                        {
                            if (removedUserList != null && removedUserList.Count > 0)
                            {
                                int startPoint = 0;
                                // One HQL query is built once and re-run with a new id list for
                                // each chunk.
                                IQuery query = ipersistManager.Session.CreateQuery("select u from Dorneno.Kcs.Users.Entities.UserCache u where u.Id in (:UserIds)");
                                // Ids are sent in chunks of 10: with 23 ids startPoint takes 0, 10
                                // and 20, giving chunks of 10, 10 and 3, and the loop ends when
                                // startPoint reaches 30.
                                while (startPoint < removedUserList.Count)
                                {
                                    query.SetParameterList("UserIds", removedUserList.Skip(startPoint).Take(10).ToList());
                                    query.SetTimeout(-1);
                                    // Matching UserCache entities are loaded and deleted through
                                    // the cache persistence manager; ids with no cached row yield
                                    // no entity.
                                    IList<UserCache> toDeleteUsersFromCache = query.List<UserCache>();
                                    if (toDeleteUsersFromCache != null)
                                        ipersistManager.Delete(toDeleteUsersFromCache);
                                    startPoint = startPoint + 10;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { _log.Error(ex); }
        }

        /// <summary>
        /// compare the cache users to novell users collection to find users to remove
        /// </summary>
        /// <param name="novellUserList"></param>
        /// <returns></returns>
        private List<string> GetRemovedUserList(List<UserDto> novellUserList)
        {
            // Starts empty and is returned as is when the download or parsing fails or either list
            // is empty, so those cases lead to no deletions rather than to a null.
            List<string> removedUsers = new List<string>();
            try
            {
                IList<UserDto> cacheUserDtoList = null;
                using (KcsWebClient client = new KcsWebClient())
                {
                    string url = string.Format("{0}Users?&callback=?", Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    string responseString = client.DownloadString(url);
                    // The trims strip any leading '?' or '(' and any trailing ')' or ';'
                    // characters around the JSON array before it is parsed as UserDto entries.
                    if (!string.IsNullOrEmpty(responseString))
                        cacheUserDtoList = JsonConvert.DeserializeObject<UserDto[]>(responseString.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }

                if (cacheUserDtoList != null && cacheUserDtoList.Count > 0 && novellUserList != null && novellUserList.Count > 0)
                {
                    _log.Debug("Total found " + novellUserList.Count + " user in NOVELL and total found " + cacheUserDtoList.Count + " in CACHE");
                    foreach (var user in cacheUserDtoList)
                    {
                        // Skips null entries, entries without an id and one fixed id, matched
                        // case-insensitively, so that id is never proposed for deletion.
                        if (user != null && !string.IsNullOrEmpty(user.Id) && string.Compare(user.Id, "ac47b52f48d749168362245833f47307", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            // A cached id missing from the directory list, compared by
                            // case-sensitive equality, is queued for removal; each cached user
                            // scans the whole directory list.
                            if (novellUserList.FirstOrDefault(m => m.Id == user.Id) == null)
                                removedUsers.Add(user.Id);
                        }
                    }
                }
            }
            catch (Exception ex) { _log.Error(ex); }
            return removedUsers;
        }

        /// <summary>
        /// Perform Cache update only if not specified false in app.config
        /// CACHEUSERONSTARTUP = 1 (true) : performs initial cache update
        /// CACHEUSERONSTARTUP = 0 (false) : initial cache update is performed only if users table is empty
        /// Default is 1
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool IsAllowedToCache(CacheUsersRequest message)
        {
            // Defaults to caching; only a startup request whose CACHEUSERONSTARTUP setting is
            // present and false can turn it off.
            bool takeCacheAction = true;
            if (message != null && message.CalledFromStartup)
            {
                if (HandlerSettings.AppSettings.Keys.Contains("CACHEUSERONSTARTUP"))
                {
                    // "1" and "0" are read directly; other values go through bool.Parse, which
                    // throws on unknown text, and the caller's catch then skips the run.
                    string cacheOnStartup = HandlerSettings.AppSettings["CACHEUSERONSTARTUP"].Trim();
                    if (cacheOnStartup == "0" || (cacheOnStartup != "1" && !bool.Parse(cacheOnStartup)))
                    {
                        //only cache if user is not already cached
                        JArray cacheUserId = null;
                        using (KcsWebClient client = new KcsWebClient())
                        {
                            // Asks the cache endpoint for user IDs only, with the same wrapper
                            // trimming as GetRemovedUserList.
                            string url = string.Format("{0}Users?$select=ID&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                            _log.Debug("Url from FetchUserIdsFromCacheDatabase " + url);
                            string responseString = client.DownloadString(url);
                            cacheUserId = JsonConvert.DeserializeObject<JArray>(responseString.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                        }

                        // Caching is skipped only when the array has more than one element: two
                        // elements give false, while a null result, an empty array or a single
                        // element give true.
                        takeCacheAction = !(cacheUserId != null && cacheUserId.Count > 1);
                    }
                }
            }
            return takeCacheAction;
        }
    }
}
