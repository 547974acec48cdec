using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Dorneno.ADFS.Graph
{
    /// <summary>
    /// The Azure AD (Microsoft Graph) reader of a federation configuration, handed to the group resolvers
    /// (<see cref="AadResolveGroupId"/>) and wrapped by 310's AadGraph. The token comes from the configuration's
    /// sign-in authority (<see cref="AdfsConfig.AdfsUrl"/> + /oauth2/token, client credentials
    /// <see cref="AdfsConfig.AadClientId"/>/<see cref="AdfsConfig.AadKey"/>); Graph is read at <see cref="AdfsConfig.AadGraphUrl"/>.
    /// </summary>
    public class Aad : IDisposable
    {
        private const string GROUPQUERYPARAMETERS = "?$select=id,displayName,onPremisesSecurityIdentifier,securityEnabled";
        private const string USERQUERYPARAMETERS = "?$select=id,displayName,givenName,surname,mail,userPrincipalName,businessPhones,mobilePhone,jobTitle,officeLocation,onPremisesSamAccountName,preferredLanguage,companyName,department,streetAddress,postalCode,city,state,country,ipphone,title,initials,dateOfBirth";

        private string m_sAccessToken;
        private Exception m_exLastException;
        private DateTime m_dtAccessTokenExpiresOn = DateTime.MinValue;

        public Aad(AdfsConfig ac)
        {
            Config = ac;
        }

        public AdfsConfig Config { get; private set; }

        /// <summary>Empty when the token request found no token, null after it failed.</summary>
        public string AccessToken
        {
            get
            {
                if (m_sAccessToken == null || AccessTokenHasExpired)
                    GetAccessToken();
                return m_sAccessToken;
            }
        }

        public Exception LastException
        {
            get { return m_exLastException; }
        }

        public bool AccessTokenHasExpired
        {
            get { return m_dtAccessTokenExpiresOn > DateTime.MinValue && m_dtAccessTokenExpiresOn < DateTime.UtcNow; }
        }

        /// <summary>File that every raw JSON page of a member query is appended to.</summary>
        public string DumpMemberResponses { get; set; }
        /// <summary>File that gets one tab-separated line per accepted group: id, name, SID, securityEnabled.</summary>
        public string DumpGroups { get; set; }

        private string GraphUrl
        {
            get { return Config.AadGraphUrl; }
        }

        /// <summary>
        /// Lists all groups, or reads one group when sGroupId is given, following paging links. Null on a failure.
        /// </summary>
        public List<UserGroup> GetGroups(bool bOnlySecurityGroups = true, string sGroupId = null)
        {
            try
            {
                if (!string.IsNullOrEmpty(AccessToken))
                {
                    string sNextGraphQuery = GraphUrl + "/v1.0/groups" + (string.IsNullOrEmpty(sGroupId) ? string.Empty : "/" + sGroupId) + GROUPQUERYPARAMETERS;
                    List<UserGroup> ag = new List<UserGroup>();
                    while (sNextGraphQuery != null)
                    {
                        string v = GraphGet(sNextGraphQuery);
                        sNextGraphQuery = null;
                        Dictionary<string, object> dso = ParseGraphResponse(v, out sNextGraphQuery);
                        if (dso != null)
                        {
                            object[] ao = GetValue(dso, "value") as object[];
                            if (ao != null)
                            {
                                foreach (object oGroup in ao)
                                {
                                    UserGroup ug = GetUserGroup(oGroup, bOnlySecurityGroups, true);
                                    if (ug != null)
                                        ag.Add(ug);
                                }
                            }
                            else
                            {
                                // single item, not part of a result-array
                                UserGroup ug = GetUserGroup(dso, bOnlySecurityGroups, false);
                                if (ug != null)
                                    ag.Add(ug);
                            }
                        }
                    }
                    return ag;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
            }
            return null;
        }

        /// <summary>Reads one group by id; null when it is not found, fails or is filtered out.</summary>
        public UserGroup GetGroup(string sGroupId, bool bCheckSecurityGroup = false)
        {
            List<UserGroup> ag = GetGroups(bCheckSecurityGroup, sGroupId);
            if (ag != null && ag.Count > 0)
                return ag[0];
            return null;
        }

        /// <summary>
        /// Adds each user member of the group (same tenant: <see cref="AdfsConfig.AadHomeRealm"/>) to dsg, keyed by the
        /// lower-case principal name, and the group to the member's MemberOf. Returns the number of items read.
        /// </summary>
        public int GetGroupMembers(UserGroup ug, Dictionary<string, GroupMember> dsg)
        {
            int iMemberResultCount = 0;
            try
            {
                if (!string.IsNullOrEmpty(AccessToken))
                {
                    string sNextGraphQuery = GraphUrl + "/v1.0/groups/" + ug.Id + "/members" + USERQUERYPARAMETERS;
                    string sHomeRealm = Config.AadHomeRealm;
                    while (sNextGraphQuery != null)
                    {
                        string v = GraphGet(sNextGraphQuery);
                        sNextGraphQuery = null;
                        Dump(DumpMemberResponses, v);

                        Dictionary<string, object> dso = ParseGraphResponse(v, out sNextGraphQuery);
                        if (dso == null)
                            continue;
                        object[] ao = GetValue(dso, "value") as object[];
                        iMemberResultCount += ao.Length;
                        foreach (object o in ao)
                        {
                            Dictionary<string, object> dsoMember = o as Dictionary<string, object>;
                            string sPrincipalEmailAddress = GetValue(dsoMember, "userPrincipalName") as string;
                            if (sPrincipalEmailAddress == null || !sPrincipalEmailAddress.Contains("@"))
                                continue;
                            // external accounts are skipped: only accounts of the same tenant
                            if (!string.IsNullOrEmpty(sHomeRealm) && !sPrincipalEmailAddress.EndsWith("@" + sHomeRealm, StringComparison.InvariantCultureIgnoreCase))
                                continue;
                            sPrincipalEmailAddress = sPrincipalEmailAddress.ToLower();

                            GroupMember mbr;
                            if (!dsg.TryGetValue(sPrincipalEmailAddress, out mbr))
                            {
                                mbr = new GroupMember();
                                string sId = GetValue(dsoMember, "id") as string;
                                if (!string.IsNullOrEmpty(sId))
                                {
                                    Guid.TryParse(sId, out mbr.Id);
                                    mbr.PrincipalEmailAddress = sPrincipalEmailAddress;
                                    mbr.FirstName = GetValue(dsoMember, "givenName") as string;
                                    mbr.Surname = GetValue(dsoMember, "surname") as string;
                                    mbr.DisplayName = GetValue(dsoMember, "displayName") as string;
                                    mbr.ExtractPrefix();

                                    object[] oaBusinessPhones = GetValue(dsoMember, "businessPhones") as object[];
                                    if (oaBusinessPhones != null)
                                    {
                                        List<string> lst = new List<string>();
                                        foreach (object oPhoneNumber in oaBusinessPhones)
                                        {
                                            string sPhoneNumber = oPhoneNumber as string;
                                            if (!string.IsNullOrEmpty(sPhoneNumber))
                                                lst.Add(sPhoneNumber);
                                        }
                                        mbr.BusinessPhones = lst.ToArray();
                                    }
                                    mbr.MobilePhone = GetValue(dsoMember, "mobilePhone") as string;
                                    mbr.JobTitle = GetValue(dsoMember, "jobTitle") as string;
                                    mbr.OfficeLocation = GetValue(dsoMember, "officeLocation") as string;
                                    mbr.Department = GetValue(dsoMember, "department") as string;
                                    object oDOB = GetValue(dsoMember, "dateOfBirth");
                                    mbr.DateOfBirth = oDOB == null ? (DateTime?)null : Convert.ToDateTime(oDOB);
                                    mbr.Initials = GetValue(dsoMember, "initials") as string;
                                    mbr.ExtensionNumber = GetValue(dsoMember, "ipphone") as string;
                                    string sAlternateEmailAddress = GetValue(dsoMember, "mail") as string;
                                    if (string.IsNullOrEmpty(sAlternateEmailAddress))
                                        sAlternateEmailAddress = GetValue(dsoMember, "email") as string;
                                    if (!string.IsNullOrEmpty(sAlternateEmailAddress))
                                        mbr.AlternateEmailAddress = sAlternateEmailAddress.ToLower();
                                    mbr.OnPremiseAccountName = GetValue(dsoMember, "onPremisesSamAccountName") as string;

                                    dsg.Add(sPrincipalEmailAddress, mbr);
                                }
                            }
                            if (!mbr.MemberOf.Contains(ug))
                                mbr.MemberOf.Add(ug);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_exLastException = ex;
            }
            return iMemberResultCount;
        }

        /// <summary>sVersion is the API segment ("v1.0", "beta"). Null when there is no photo or the request fails.</summary>
        public byte[] GetUserPhoto(string sUserId, string sVersion)
        {
            byte[] data = null;
            try
            {
                if (!string.IsNullOrEmpty(AccessToken))
                {
                    HttpWebRequest request = WebRequest.Create(string.Format("{0}/{1}/users/{2}/photo/$value", GraphUrl, sVersion, sUserId)) as HttpWebRequest;
                    request.Headers.Add("Authorization", "Bearer " + AccessToken);
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    using (Stream stream = response.GetResponseStream())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        data = ms.ToArray();
                        m_exLastException = null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_exLastException = ex;
            }
            return data;
        }

        private string GraphGet(string sUrl)
        {
            HttpWebRequest request = WebRequest.Create(sUrl) as HttpWebRequest;
            request.Headers.Add("Authorization", "Bearer " + AccessToken);
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                m_exLastException = null;
                return reader.ReadToEnd();
            }
        }

        /// <summary>A group of a Graph answer, named with its source suffix; null when filtered out or without a name.</summary>
        private UserGroup GetUserGroup(object oGroup, bool bOnlySecurityGroups, bool bDump)
        {
            Dictionary<string, object> dsoGroup = oGroup as Dictionary<string, object>;
            if (dsoGroup == null)
                return null;
            object oSecurityGroup = GetValue(dsoGroup, "securityEnabled");
            bool bSecurityGroup = oSecurityGroup is bool && (bool)oSecurityGroup;
            if (bOnlySecurityGroups && !bSecurityGroup)
                return null;
            string sGroupGraphId = GetValue(dsoGroup, "id") as string;
            string sSID = GetValue(dsoGroup, "onPremisesSecurityIdentifier") as string;
            string sName = GetValue(dsoGroup, "displayName") as string;
            if (string.IsNullOrWhiteSpace(sName))
                return null;
            // an empty SID: the group exists only in the cloud directory
            sName = sName.Trim() + (string.IsNullOrEmpty(sSID) ? UserGroup.SUFFIX_AZURE : UserGroup.SUFFIX_ONPREMISE);
            UserGroup ug = new UserGroup(sName, sGroupGraphId + "|" + sSID, Config.AdfsUrl);
            ug.SecurityGroup = bSecurityGroup;
            if (bDump)
                Dump(DumpGroups, string.Format("{0}\t{1}\t{2}\t{3}\r\n", sGroupGraphId, sName, sSID, oSecurityGroup));
            return ug;
        }

        private void GetAccessToken()
        {
            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                m_sAccessToken = string.Empty;
                if (Config != null && !string.IsNullOrEmpty(Config.AdfsUrl))
                {
                    HttpWebRequest request = WebRequest.Create(Config.AdfsUrl.TrimEnd('/') + "/oauth2/token") as HttpWebRequest;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    string content = string.Format("grant_type=client_credentials&client_id={0}&client_secret={1}&resource={2}",
                        HttpUtility.UrlEncode(Config.AadClientId), HttpUtility.UrlEncode(Config.AadKey), HttpUtility.UrlEncode(GraphUrl));
                    byte[] data = Encoding.ASCII.GetBytes(content);
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(data, 0, data.Length);

                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        Dictionary<string, object> dso = new JavaScriptSerializer().DeserializeObject(reader.ReadToEnd()) as Dictionary<string, object>;
                        m_sAccessToken = GetValue(dso, "access_token") as string;
                        if (!string.IsNullOrEmpty(m_sAccessToken))
                        {
                            long lSeconds;
                            if (long.TryParse(Convert.ToString(GetValue(dso, "expires_in")), out lSeconds))
                                m_dtAccessTokenExpiresOn = DateTime.UtcNow.AddSeconds(lSeconds - 1);
                            else if (long.TryParse(Convert.ToString(GetValue(dso, "expires_on")), out lSeconds))
                                m_dtAccessTokenExpiresOn = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(lSeconds - 1);
                            else
                                m_dtAccessTokenExpiresOn = DateTime.UtcNow.AddSeconds(3598);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
                m_sAccessToken = null;
            }
        }

        private Dictionary<string, object> ParseGraphResponse(string sResponse, out string sNextGraphQuery)
        {
            sNextGraphQuery = null;
            Dictionary<string, object> jsonData = null;
            try
            {
                if (!string.IsNullOrEmpty(sResponse))
                {
                    jsonData = new JavaScriptSerializer().DeserializeObject(sResponse) as Dictionary<string, object>;
                    sNextGraphQuery = GetValue(jsonData, "@odata.nextLink") as string;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
            }
            return jsonData;
        }

        private static object GetValue(Dictionary<string, object> dso, string sName)
        {
            object o;
            if (dso != null && dso.TryGetValue(sName, out o))
                return o;
            return null;
        }

        private static void Dump(string sFile, string sText)
        {
            if (string.IsNullOrEmpty(sFile))
                return;
            try
            {
                File.AppendAllText(sFile, sText, Encoding.UTF8);
            }
            catch
            {
            }
        }

        private void LogException(Exception ex)
        {
            Trace.Write(ex);
            if (!string.IsNullOrEmpty(DumpMemberResponses))
                Console.WriteLine("Exception: " + ex.Message.Trim());
        }

        public void Dispose()
        {
            Config = null;
        }
    }
}
