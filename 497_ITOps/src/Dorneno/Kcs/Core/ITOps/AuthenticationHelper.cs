/*
 * Helpers for session-token and external-token authentication. Session tokens are read over HTTP
 * from an OData-style endpoint. External tokens are decrypted from a logon name and checked
 * against ExternalSessionToken entities in the cache persistence store. An unknown external token
 * is registered for the user, and that user's earlier active tokens are marked expired.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Core.ITOps
{
    public static class AuthenticationHelper
    {
        /// <summary>
        /// The decrypted text must split on '|' into exactly two parts, and the second part is the
        /// external token. For "a|b" the token is "b". Both "a|b|c" and text with no '|' give an
        /// empty token, which IsValidToken rejects.
        /// </summary>
        public static bool IsValidExternalToken(string requestLogOnName, string userId)
        {
            string text = Decrypt(requestLogOnName);
            string[] array = text.Split('|');
            string externalToken = ((array.Length == 2) ? array[1] : string.Empty);
            return IsValidToken(externalToken, userId);
        }

        /// <summary>
        /// Any exception from decryption is swallowed, so null, empty or undecryptable input
        /// returns an empty string. Leading '#' and trailing '$' characters are trimmed, so "##x$"
        /// becomes "x".
        /// </summary>
        public static string Decrypt(string text)
        {
            var result = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    result = Cryptographer.Decrypt(text);
                    result = result.TrimStart("#".ToArray()).TrimEnd("$".ToArray());
                }
            }
            catch { }

            return result;
        }

        public static Global.SessionToken GetSessionTokenById(string sessionTokenId)
        {
            Global.SessionToken to = null;
            using (var kwc = new KcsWebClient())
            {
                // Single quotes are doubled so the id stays a single quoted literal in the filter,
                // and the value is then URI-escaped. For example, a'b becomes a''b and then
                // a%27%27b.
                var filterValue = Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''"));
                var url = string.Format("{0}SessionTokens?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, filterValue);
                var jsonString = kwc.DownloadString(url);
                if (!string.IsNullOrEmpty(jsonString))
                {
                    // The response body is wrapped like a JSONP callback, so leading '?' and '('
                    // and trailing ')' and ';' are stripped before deserializing. For example,
                    // "?([...]);" becomes "[...]". Only the first returned token is used.
                    Global.SessionToken[] sessionTokens = JsonConvert.DeserializeObject<Global.SessionToken[]>(jsonString.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    if (sessionTokens != null && sessionTokens.Any())
                        to = sessionTokens[0];
                }
            }

            return to;
        }

        /// <summary>
        /// A known token is valid only while its ExpiredOn is unset. An unknown token is registered
        /// for userId and treated as valid at once.
        /// </summary>
        private static bool IsValidToken(string externalToken, string userId)
        {
            var result = false;

            if (!string.IsNullOrEmpty(externalToken))
            {
                using (var pm = new PersistenceManager())
                {
                    using (var cpm = pm.CachePersistenceManager())
                    {
                        var queryString = "select s from Dorneno.Kcs.Core.Entities.ExternalSessionToken s where s.ExternalToken=:ExternalToken";
                        var query = cpm.Session.CreateQuery(queryString);
                        query.SetParameter("ExternalToken", externalToken);
                        query.SetTimeout(-1);

                        var ee = query.List<ExternalSessionToken>();
                        if (ee != null && ee.Any())
                        {
                            result = !ee[0].ExpiredOn.HasValue;
                        }
                        else //Register the new ExternalSessionToken
                        {
                            AddExternalSessionToken(externalToken, userId);
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Every still-active token of the user is marked expired with local time before the new
        /// one is saved. The new token therefore replaces the user's earlier active ones.
        /// </summary>
        private static void AddExternalSessionToken(string externalToken, string userId)
        {
            if (!string.IsNullOrEmpty(externalToken))
            {
                using (var pm = new PersistenceManager())
                {
                    using (var cpm = pm.CachePersistenceManager())
                    {
                        //First remove all other ExternalTokens for the supplied user.
                        var queryString = "select s from Dorneno.Kcs.Core.Entities.ExternalSessionToken s where s.UserId=:UserId and s.ExpiredOn is null";
                        var query = cpm.Session.CreateQuery(queryString);
                        query.SetParameter("UserId", userId);
                        query.SetTimeout(-1);

                        var ee = query.List<ExternalSessionToken>();
                        if (ee != null && ee.Any())
                        {
                            foreach (var e in ee)
                            {
                                e.ExpiredOn = System.DateTime.Now;
                                cpm.Save(e);
                            }
                        }

                        var externalSessionToken = new Kcs.Core.Entities.ExternalSessionToken()
                        {
                            ExternalToken = externalToken,
                            UserId = userId
                        };

                        cpm.Save(externalSessionToken);
                    }
                }
            }
        }
    }
}
