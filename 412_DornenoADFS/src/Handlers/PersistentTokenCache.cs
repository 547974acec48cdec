using System;
using System.Diagnostics;
using System.IdentityModel.Tokens;
using System.Collections.Generic;
using Microsoft.IdentityModel.Tokens;
using System.Web;
using System.Web.Security;
using System.Collections.Concurrent;

namespace Dorneno.ADFS.Handlers
{
    public class PersistentTokenCache : SecurityTokenCache
    {
        private const string ADFSSESSIONKEYS = "ADFSSESSIONKEYS";

        public delegate byte[] GetPersistentSecurityTokenEvent(string sCacheKey);
        public static event GetPersistentSecurityTokenEvent OnGetPersistentSecurityToken;

        public delegate void SetPersistentSecurityTokenEvent(string sCache, DateTime dtExpiration, byte[] token);
        public static event SetPersistentSecurityTokenEvent OnSetPersistentSecurityToken;

        public delegate void RemovePersistentSecurityTokenEvent(string sCacheKey);
        public static event RemovePersistentSecurityTokenEvent OnRemovePersistentSecurityToken;

        public static bool IsRegistered
        {
            get {
                return OnGetPersistentSecurityToken != null &&
                    OnSetPersistentSecurityToken != null &&
                    OnRemovePersistentSecurityToken != null;
            }
        }

        private static ConcurrentDictionary<string, SecurityToken> m_dicMemoryCache = new ConcurrentDictionary<string, SecurityToken>();

        private const string JOIN = "JOIN";
        private static SessionSecurityTokenCookieSerializer m_TokenCookieSerializer = new SessionSecurityTokenCookieSerializer();

        public override bool TryAddEntry(object key, SecurityToken value)
        {
            foreach (KeyValuePair<string, SecurityToken> entry in m_dicMemoryCache)
            {
                SecurityToken expired;
                if (entry.Value == null || entry.Value.ValidTo < DateTime.UtcNow)
                    m_dicMemoryCache.TryRemove(entry.Key, out expired);
            }
            if (OnSetPersistentSecurityToken != null)
            {
                string sKey = GetKeyString((SecurityTokenCacheKey)key);
                if (m_dicMemoryCache.TryAdd(sKey, value))
                {
                    try
                    {
                        byte[] btToken = m_TokenCookieSerializer.Serialize((SessionSecurityToken)value);
                        OnSetPersistentSecurityToken(sKey, value.ValidTo, btToken);
                    }
                    catch(Exception theException)
                    {
                        Trace.Write(theException);
                    }
                }
            }
            return true;
        }

        public override bool TryGetEntry(object key, out SecurityToken value)
        {
            string sKey = GetKeyString((SecurityTokenCacheKey)key);
            value = null;

            if (m_dicMemoryCache.TryGetValue(sKey, out value))
            {
                if (value != null)
                    return true;
            }

            if (OnGetPersistentSecurityToken != null)
            {
                try
                {
                    byte[] btToken = OnGetPersistentSecurityToken(sKey);
                    bool bFound = btToken != null;
                    if (bFound)
                    {
                        value = m_TokenCookieSerializer.Deserialize(btToken);
                        m_dicMemoryCache.TryAdd(sKey, value);
                    }
                }
                catch (Exception theException)
                {
                    Trace.Write(theException);
                }
            }

            return value != null;
        }

        public override bool TryRemoveEntry(object key)
        {
            string sKey = GetKeyString((SecurityTokenCacheKey)key);
            if (OnRemovePersistentSecurityToken != null)
            {
                SecurityToken token;
                if (m_dicMemoryCache.TryRemove(sKey, out token))
                {
                    try
                    {
                        OnRemovePersistentSecurityToken(sKey);
                    }
                    catch (Exception theException)
                    {
                        Trace.Write(theException);
                    }
                }
            }
            return true;
        }

        public override bool TryReplaceEntry(object key, SecurityToken newValue)
        {
            TryRemoveEntry(key);
            return TryAddEntry(key, newValue);
        }

        #region Bulk Methods

        public override bool TryGetAllEntries(object key, out System.Collections.Generic.IList<SecurityToken> tokens)
        {
            tokens = new List<SecurityToken>();
            SecurityTokenCacheKey cacheKey = (SecurityTokenCacheKey)key;
            string sPrefix = string.Format("{0}; ", cacheKey.ContextId);
            string sSuffix = string.Format("; {0}", cacheKey.EndpointId);
            foreach (KeyValuePair<string, SecurityToken> entry in m_dicMemoryCache)
                if (entry.Key.StartsWith(sPrefix, StringComparison.Ordinal) && entry.Key.EndsWith(sSuffix, StringComparison.Ordinal))
                    tokens.Add(entry.Value);
            return true;
        }

        public override bool TryRemoveAllEntries(object key) { return true; }

        public override void ClearEntries()
        {
            m_dicMemoryCache.Clear();
        }

        #endregion

        #region Helper Methods

        private string GetKeyString(SecurityTokenCacheKey key)
        {
            return string.Format("{0}; {1}; {2}", key.ContextId, key.KeyGeneration, key.EndpointId);
        }

        private object GetCookie(string sCookieName)
        {
            try
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[sCookieName];
                if (cookie != null)
                    return cookie.Value;
            }
            catch (Exception theException)
            {
                Trace.Write(theException);
            }
            return string.Empty;
        }

        #endregion
    }
}
