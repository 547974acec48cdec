/*
 * Represents one directory group for the rest of the program: a display name that may carry a '
 * (Azure)' or ' (on-premise)' tag, a Graph object id, a SID and the authority URL it came from.
 * The constructor splits an 'id|SID' string, keeps a suffix-free OriginalName, and shortens long
 * 'S-' SIDs to their last part, recording that in NormalizedSID. LookupKey then recombines id and
 * SID into one key.
 */
using System;

namespace Dorneno.Kcs.SupportClasses.GraphApi
{
    public class GraphGroup
    {
        public const string SID_DOMAINUSERS = "513";

        private string m_sName;
        private string m_sSID;
        private string m_sId;
        private string m_sAdfsUrl;
        private bool m_bNormalizedSID;

        private string m_sOriginalName;

        public const string SUFFIX_ONPREMISE = " (on-premise)";
        public const string SUFFIX_AZURE = " (Azure)";
        private static readonly string[] m_asSuffixes = new string[] { SUFFIX_AZURE, SUFFIX_ONPREMISE };

        /// <summary>
        /// sSID is split at the first '|' unless that is its first character.
        /// 'abc|S-1-5-21-1-2-3-513' gives Id 'abc' and, after normalization, SID '513', while a
        /// string starting with '|' becomes the whole SID and Id stays null.
        /// </summary>
        public GraphGroup(string sName, string sSID, string sAdfsUrl)
        {
            m_sName = sName;
            m_sOriginalName = StripSuffix(sName);

            if (sSID != null)
            {
                int iId = sSID.IndexOf('|');
                if (iId > 0)
                {
                    m_sId = sSID.Substring(0, iId);
                    m_sSID = sSID.Substring(iId + 1);
                }
                else
                {
                    m_sSID = sSID;
                }
            }
            NormalizeSID();

            m_sAdfsUrl = sAdfsUrl;
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        /// <summary>
        /// Computed in the constructor and recomputed only while null, which it stays when Name is
        /// null.
        /// </summary>
        public string OriginalName
        {
            get
            {
                if (m_sOriginalName == null)
                {
                    m_sOriginalName = StripSuffix(Name);
                }
                return m_sOriginalName;
            }
        }

        /// <summary>
        /// Removes at most one suffix, case-sensitively, then any trailing spaces: 'Sales (Azure)'
        /// gives 'Sales'.
        /// </summary>
        private static string StripSuffix(string sName)
        {
            if (!String.IsNullOrEmpty(sName))
            {
                foreach (string sSuffix in m_asSuffixes)
                {
                    if (sName.EndsWith(sSuffix))
                    {
                        return sName.Substring(0, sName.Length - sSuffix.Length).TrimEnd();
                    }
                }
            }
            return sName;
        }

        public string SID
        {
            get
            {
                return m_sSID;
            }
            set
            {
                m_sSID = value;
            }
        }

        public string Id
        {
            get
            {
                return m_sId;
            }
            set
            {
                m_sId = value;
            }
        }

        /// <summary>
        /// Gives 'Id|SID', 'Id|%' when the SID is empty, or just the SID when there is no Id. For
        /// example, Id 'abc' with SID '513' gives 'abc|513'.
        /// </summary>
        public string LookupKey
        {
            get
            {
                if (!String.IsNullOrEmpty(Id))
                {
                    string result = Id + "|";
                    if (String.IsNullOrEmpty(SID))
                    {
                        result += "%";
                    }
                    else
                    {
                        result += SID;
                    }
                    return result;
                }
                return SID;
            }
        }

        public string AdfsUrl
        {
            get
            {
                return m_sAdfsUrl;
            }
        }

        public bool NormalizedSID
        {
            get
            {
                return m_bNormalizedSID;
            }
        }

        private void NormalizeSID()
        {
            m_bNormalizedSID = false;
            string sNormalizedSID = NormalizeDomainUserGroupSID(m_sSID);
            if (sNormalizedSID != null)
            {
                m_sSID = sNormalizedSID;
                m_bNormalizedSID = true;
            }
        }

        /// <summary>
        /// Any SID starting with 'S-' that splits into more than six dash-separated parts yields
        /// its last part: 'S-1-5-21-1-2-3-513' has eight parts and gives '513'. Shorter SIDs, null
        /// and strings not starting with 'S-' give null, which leaves the caller's SID unchanged.
        /// </summary>
        public static string NormalizeDomainUserGroupSID(string sSID)
        {
            if (sSID != null)
            {
                if (sSID.StartsWith("S-"))
                {
                    string[] asSubs = sSID.Split('-');
                    if (asSubs.Length > 6)
                    {
                        // identifier for security principal
                        // users: 500, 501, 503, 504
                        // groups: 512, 513, 514, 515, 516, 517, 518, 519, 520
                        return asSubs[asSubs.Length - 1];
                    }
                }
            }
            return null;
        }
    }    
}
