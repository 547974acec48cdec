/*
 * Keeps built BAG documents as XML strings keyed by answer id, and falls back to a Lookup event
 * for ids it does not hold. Add stores the document's OuterXml. Get loads a stored or looked-up
 * string into the caller's XmlDocument, and caches a looked-up result through Add. Outside a web
 * request each instance gets its own dictionary, so nothing is shared between instances.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.BAG
{
    /// <summary>
    /// Process-wide map from BAG answer id to document XML, shared through HttpRuntime.Cache when
    /// running in a web context. Reads and writes of the dictionary lock on it, since concurrent
    /// requests share it.
    /// </summary>
    public class BAGCache : IDisposable
    {
        private const string CACHEKEY = "Dorneno.BAG.Cache";
        private Dictionary<string, string> m_dic;

        public BAGCache()
        {
            try
            {
                if (HttpContext.Current != null)
                { 
                    m_dic = (Dictionary<string, string>)HttpRuntime.Cache[CACHEKEY];
                }
                // Also reached when the web cache has no entry yet; the new dictionary is then
                // inserted so later instances in the same application pick it up.
                if (m_dic == null)
                {
                    m_dic = new Dictionary<string, string>();
                    if (HttpContext.Current != null)
                    {
                        HttpRuntime.Cache.Insert(CACHEKEY, m_dic);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// Only drops this instance's reference, and the shared dictionary stays in
        /// HttpRuntime.Cache. Afterwards Add does nothing and Get returns false.
        /// </summary>
        public void Dispose()
        {
            if (m_dic != null)
            {
                m_dic = null;
            }
        }

        /// <summary>
        /// Stores a string copy of xd, so later changes to xd do not reach the cache, and an
        /// existing id is overwritten. A null id is ignored, while a null xd throws out of this
        /// method, since nothing here catches it.
        /// </summary>
        public void Add(string sID, XmlDocument xd)
        {
            if (m_dic != null && sID != null)
            {
                lock (m_dic)
                {
                    if (m_dic.ContainsKey(sID))
                    {
                        m_dic[sID] = xd.OuterXml;
                    }
                    else
                    {
                        m_dic.Add(sID, xd.OuterXml);
                    }
                }
            }
        }

        public delegate string BAGCacheLookupHandler(string sIdentifier);
        public event BAGCacheLookupHandler Lookup;

        /// <summary>
        /// Fills xd and returns true when the id is cached or Lookup returns non-empty XML. Returns
        /// false otherwise, or after a traced exception such as malformed XML.
        /// </summary>
        public bool Get(string sID, XmlDocument xd)
        {
            try
            {
                if (m_dic != null && sID != null)
                {
                    string sXml;
                    bool bFound;
                    lock (m_dic)
                    {
                        bFound = m_dic.TryGetValue(sID, out sXml);
                    }
                    if (bFound)
                    {
                        xd.LoadXml(sXml);
                        return true;
                    }
                    else 
                    {
                        // Lookup runs outside the lock. With several handlers attached, only the
                        // last handler's return value is used.
                        if (Lookup != null)
                        {
                            sXml = Lookup(sID);
                            if (sXml != null && sXml.Length > 0)
                            {
                                xd.LoadXml(sXml);
                                Add(sID, xd);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }
    }
}
