/*
 * Reads groups, group members, a user's group memberships, user profile fields and photos from
 * Microsoft Graph v1.0 through HttpWebRequest, using an OAuth2 client-credentials token requested
 * from the authority URL in GraphConfig. Before any Graph request, the AccessToken property is
 * read; it fetches or refreshes the bearer token when the token is missing or past its stored
 * expiry. The listing methods then follow @odata.nextLink pages until a response carries none.
 * ParseGraphResponse turns each response into dictionaries, and GetValue reads them, so missing
 * keys come back as null. Failures are caught inside each public method and stored in
 * LastException, and some are also traced by LogException. Callers get null, a partial result or a
 * count instead of an exception.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.Script.Serialization;

namespace Dorneno.Kcs.SupportClasses.GraphApi
{
    /// <summary>
    /// Settings a GraphClient reads. Url is the authority whose '/oauth2/token' path issues the
    /// token, and it is also copied into each GraphGroup as AdfsUrl. HomeRealm limits which member
    /// principal names GetGroupMembers accepts. ClientId and ClientKey form the client-credentials
    /// request body.
    /// </summary>
    public class GraphConfig
    {
        public string Url { get; set; }
        /// <summary>
        /// When null or empty, members from any domain are kept; otherwise only principal names
        /// ending in '@' plus this value are kept, compared without regard to case.
        /// </summary>
        public string HomeRealm { get; set; }

        /// <summary>
        /// Typed object and written into the token request body through String.Format, so its
        /// ToString() text is sent as is, while ClientKey is URL-encoded.
        /// </summary>
        public object ClientId { get; set; }
        public string ClientKey { get; set; }
    }

    /// <summary>
    /// Holds one access token and its expiry for its config and reuses that token across calls
    /// until AccessTokenHasExpired reports it past its expiry.
    /// </summary>
    public class GraphClient : IDisposable
    {
        private GraphConfig m_ac;
        /// <summary>
        /// Null before the first fetch, after a failed fetch, or when the response had no
        /// access_token, so the next AccessToken read retries; string.Empty when a fetch ran with
        /// no config.
        /// </summary>
        private string m_sAccessToken;
        /// <summary>
        /// Cleared each time a response body is read and set by every outer catch, so it reflects
        /// the most recent step, not the whole call: a later successful page clears an error from
        /// an earlier parse.
        /// </summary>
        private Exception m_exLastException;
        private const string userQueryPrefix = "?$select=";
        /// <summary>
        /// userQueryPrefix followed by this list is exactly the text held in
        /// m_sUserQueryParameters.
        /// </summary>
        private const string defaultMemberQueryParameters = "id,displayName,givenName,surname,mail,userPrincipalName,businessPhones,mobilePhone,jobTitle,officeLocation,onPremisesSamAccountName,preferredLanguage,companyName,department,streetAddress,postalCode,city,state,country,ipphone,title,initials,dateOfBirth";       
        /// <summary>
        /// Appended to the groups URL in GetGroups; GetGroupsForUser writes out the same $select
        /// inline.
        /// </summary>
        private const string groupQueryParamters = "?$select=id,displayName,onPremisesSecurityIdentifier,securityEnabled";        

        /// <summary>
        /// Raw JSON from the first successful GetUser request; while it is non-empty, GetUser sends
        /// no further request and parses this text again.
        /// </summary>
        private string m_sGetUserResponse = null;
        /// <summary>
        /// DateTime.MinValue means no expiry is known, which AccessTokenHasExpired treats as not
        /// expired.
        /// </summary>
        private DateTime m_dtAccessTokenExpiresOn = DateTime.MinValue;

        /// <summary>
        /// Internal and writable, so code in the same assembly can change the $select used by
        /// GetGroupMembers and GetUser. It must keep its leading '?' because it is appended
        /// directly to a path.
        /// </summary>
        internal string m_sUserQueryParameters = "?$select=id,displayName,givenName,surname,mail,userPrincipalName,businessPhones,mobilePhone,jobTitle,officeLocation,onPremisesSamAccountName,preferredLanguage,companyName,department,streetAddress,postalCode,city,state,country,ipphone,title,initials,dateOfBirth";

        /// <summary>
        /// Static, so every GraphClient in the process shares it. Keyed by member Guid, it holds
        /// that member's full parsed JSON object; the first record seen for each Guid is kept and
        /// later ones are ignored.
        /// </summary>
        internal static readonly Dictionary<Guid, Dictionary<string, object>> RawUserData = new Dictionary<Guid, Dictionary<string, object>>();

        /// <summary>
        /// Only stores the config; no token is requested until AccessToken is first read.
        /// </summary>
        public GraphClient(
            GraphConfig ac)
        {
            m_ac = ac;
        }

        /// <summary>
        /// Drops the config reference only; each method already disposes its web responses. A token
        /// fetch after this leaves the token empty, so request methods stop at their token check.
        /// </summary>
        public void Dispose()
        {
            m_ac = null;
        }

        /// <summary>
        /// Lazily fetches: a null token or one past its expiry triggers GetAccessToken. An empty
        /// token is returned as is, and every caller treats null and empty alike by skipping its
        /// request.
        /// </summary>
        public string AccessToken
        {
            get
            {
                if (m_sAccessToken == null || AccessTokenHasExpired)
                {
                    GetAccessToken();
                }
                return m_sAccessToken;
            }
        }

        public Exception LastException
        {
            get
            {
                return m_exLastException;
            }
        }

        /// <summary>
        /// True only once an expiry has been recorded and UtcNow has passed it. For example, a
        /// token issued with expires_in '3600' stops being used 3599 seconds later.
        /// </summary>
        public bool AccessTokenHasExpired
        {
            get
            {
                return m_dtAccessTokenExpiresOn > DateTime.MinValue && m_dtAccessTokenExpiresOn < DateTime.UtcNow;       
            }
        }

        /// <summary>
        /// File path. When set, raw JSON pages from GetGroupMembers, GetGroupsForUser and
        /// ExecuteGraphQuery are appended to it, and LogException also prints a one-line summary to
        /// the console.
        /// </summary>
        public string DumpMemberResponses { get; set; }
        /// <summary>
        /// File path. When set, each group accepted by GetGroups or GetGroupsForUser is appended as
        /// one tab-separated line.
        /// </summary>
        public string DumpGroups { get; set; }

        /// <summary>
        /// Lists all groups page by page, or reads one group when sGroupId is given, and returns
        /// them as GraphGroup objects. With bOnlySecurityGroups, only entries whose securityEnabled
        /// is boolean true are kept. Returns null when there is no token or when a request fails,
        /// so a failure on a later page discards the pages already read.
        /// </summary>
        public List<GraphGroup> GetGroups(bool bOnlySecurityGroups = true, string sGroupId = null)
        {
            try
            {
                if (!string.IsNullOrEmpty(AccessToken)) // is er een AccessToken?    
                {
                    // A null id is treated like an empty one. A non-empty id becomes a '/id' path
                    // segment: 'abc' gives groups/abc, and that response is a single object
                    // instead of a value array.
                    if (sGroupId == null)
                    {
                        sGroupId = String.Empty;
                    }
                    if (sGroupId.Length > 0)
                    {
                        sGroupId = "/" + sGroupId;
                    }
                    // GET /groups = list all groups
                    // GET /groups/{group-id} = read group object
                    // GET /groups/{group-id}/$links/members  = list members items
                    // GET /groups/{group-id}/members = list members
                    // GET /groups/{group-id}/members/{member-id} = read a member of a group              
                    string sNextGraphQuery = $"https://graph.microsoft.com/v1.0/groups{sGroupId}" + groupQueryParamters;
                    List<GraphGroup> ag = new List<GraphGroup>();
                    // Each pass sends one request. ParseGraphResponse refills sNextGraphQuery from
                    // @odata.nextLink, which already carries the query string, so the $select is
                    // not appended again.
                    while (sNextGraphQuery != null)
                    {
                        // AccessToken is read on every page, so a token that expires partway
                        // through a listing is renewed before the next page.
                        HttpWebRequest httpRequest = WebRequest.Create(sNextGraphQuery) as HttpWebRequest;
                        // initialiseer request
                        httpRequest.Headers.Add("Authorization", "Bearer " + AccessToken);

                        // Cleared before the request so the loop ends unless the parsed page
                        // supplies a next link.
                        sNextGraphQuery = null;
                        using (HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse)
                        {
                            using (StreamReader httpResponseReader = new StreamReader(httpResponse.GetResponseStream()))
                            {
                                // Reached only after GetResponse succeeded; HttpWebRequest throws
                                // a WebException for error status codes, which the outer catch
                                // handles.
                                m_exLastException = null;
                                String v = httpResponseReader.ReadToEnd();

                                Dictionary<string, Object> dso = ParseGraphResponse(v, out sNextGraphQuery);
                                if (dso != null)
                                {
                                    // A list response carries its items in 'value'. A single-group
                                    // read has no such key, so the else branch handles it.
                                    Object[] ao = GetValue(dso, "value") as Object[];
                                    if (ao != null)
                                    {
                                        foreach (Object oGroup in ao)
                                        {
                                            Dictionary<string, Object> dsoGroup = oGroup as Dictionary<string, Object>;
                                            if (dsoGroup != null)
                                            {
                                                Object oSecurityGroup = GetValue(dsoGroup, "securityEnabled");
                                                // && binds tighter than ||. With the filter on, an
                                                // entry is kept only if securityEnabled is present
                                                // and true; a missing or non-bool value excludes it.
                                                if (!bOnlySecurityGroups || oSecurityGroup is bool && (bool)oSecurityGroup)
                                                {
                                                    string sGroupGraphId = GetValue(dsoGroup, "id") as string;

                                                    string sGroupName, sSID;
                                                    // GetGroupNameAndSID's out order is name, then SID,
                                                    // so sSID here receives the suffixed display name
                                                    // and sGroupName receives the on-premises SID. The
                                                    // constructor below therefore gets the name first
                                                    // and an 'id|SID' string second.
                                                    if (GetGroupNameAndSID(dsoGroup, out sSID, out sGroupName))
                                                    {
                                                        // SID or GUID
                                                        GraphGroup ug = new GraphGroup(sSID, sGroupGraphId + "|" + sGroupName, m_ac.Url);

                                                        ag.Add(ug);

                                                        if (!String.IsNullOrEmpty(DumpGroups))
                                                        {
                                                            try
                                                            {
                                                                // Given where the out values land above, the columns
                                                                // are Graph id, SID, suffixed name and
                                                                // securityEnabled. Write errors are ignored so
                                                                // dumping never aborts the listing.
                                                                string sText = String.Format("{0}\t{1}\t{2}\t{3}\r\n", sGroupGraphId, sGroupName, sSID, oSecurityGroup);
                                                                File.AppendAllText(DumpGroups, sText, Encoding.UTF8);
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    
                                               }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // single item, not part of a result-array
                                        GraphGroup ug = GetUserGroup(dso, bOnlySecurityGroups);
                                        // GetUserGroup returns null when the object is filtered
                                        // out or has no usable name, and such an object is simply
                                        // not added.
                                        if (ug != null)
                                        {
                                            ag.Add(ug);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Returned even when empty, so an empty list means the request worked but
                    // nothing matched, while null means no token or a failure.
                    return ag;
                }
            }
            catch (Exception ex)
            {
                // Request and read failures end the listing here; the partly filled list is
                // dropped and null is returned.
                LogException(ex);
                m_exLastException = ex;
            }
            return null;
        }

        /// <summary>
        /// Reads displayName and onPremisesSecurityIdentifier and returns false, with both outs
        /// null, when the name is missing or whitespace. The name is trimmed and tagged ' (Azure)'
        /// when there is no SID or ' (on-premise)' when there is one, matching GraphGroup's suffix
        /// constants. For example, '  Sales ' with a SID present becomes 'Sales (on-premise)'.
        /// </summary>
        private bool GetGroupNameAndSID(Dictionary<string, Object> dsoGroup, out string sName, out string sSID)
        {
            try
            {
                if (dsoGroup != null)
                {
                    sSID = GetValue(dsoGroup, "onPremisesSecurityIdentifier") as string;
                    sName = GetValue(dsoGroup, "displayName") as string;
                    if (!String.IsNullOrWhiteSpace(sName))
                    {
                        sName = sName.Trim();
                        sName += String.IsNullOrEmpty(sSID) ? " (Azure)" : " (on-premise)";
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
            }
            sName = null;
            sSID = null;
            return false;
        }

        /// <summary>
        /// Always traces the exception. Only when DumpMemberResponses is set does it also print a
        /// one-line console summary built from the last frame listed in the stack trace.
        /// </summary>
        private void LogException(Exception ex)
        {
            Trace.Write(ex);
            if (!String.IsNullOrEmpty(DumpMemberResponses))
            {
                StringBuilder sb = new StringBuilder("Exception");
                if (!String.IsNullOrEmpty(ex.StackTrace))
                {
                    string sStack = ex.StackTrace.Trim();
                    int iFuncStart = sStack.LastIndexOf('(');
                    if (iFuncStart > 0)
                    {
                        int iNamespace = sStack.Substring(0, iFuncStart).LastIndexOf('.');
                        if (iNamespace > 0)
                        {
                            sb.Append(" at " + sStack.Substring(iNamespace + 1, iFuncStart - iNamespace - 1));

                            int iLineStart = sStack.LastIndexOf(":line ");
                            if (iLineStart > iFuncStart)
                            {
                                sb.Append(' ');
                                sb.Append(sStack.Substring(iLineStart + 1));
                            }
                        }
                    }
                }
                sb.Append(": ");
                sb.Append(ex.Message.Trim());
                Console.WriteLine(sb.ToString());   
            }
        }

        /// <summary>
        /// Query group members. Each member received is added to an existing,
        /// or new GraphMember-object, and the ug is added to the member's .MemberOf list  
        /// </summary>
        /// <param name="ug"></param>
        /// <param name="dsg"></param>
        /// <returns></returns>
        public int GetGroupMembers(GraphGroup ug, Dictionary<string, GraphMember> dsg)
        {
            int iMemberResultCount = 0;

            try
            {
                if (!String.IsNullOrEmpty(AccessToken)) // is er een AccessToken?    
                {
                    // GET /groups = list all groups
                    // GET /groups/{group-id} = read group object
                    // GET /groups/{group-id}/$links/members  = list members items

                    string sNextGraphQuery = String.Format("https://graph.microsoft.com/v1.0/groups/{0}/members" + m_sUserQueryParameters, ug.Id);

                    // Pages are followed through @odata.nextLink. The first URL uses
                    // m_sUserQueryParameters so that each member carries the profile fields read
                    // below.
                    while (sNextGraphQuery != null)
                    {
                        HttpWebRequest httpRequest = WebRequest.Create(sNextGraphQuery) as HttpWebRequest;
                        // initialiseer request
                        httpRequest.Headers.Add("Authorization", "Bearer " + AccessToken);

                        sNextGraphQuery = null;
                        using (HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse)
                        {
                            using (StreamReader httpResponseReader = new StreamReader(httpResponse.GetResponseStream()))
                            {
                                m_exLastException = null;
                                String v = httpResponseReader.ReadToEnd();

                                // Written before parsing, so the raw body is kept even when it
                                // later fails to parse; file errors are swallowed.
                                if (!String.IsNullOrEmpty(DumpMemberResponses))
                                {
                                    try
                                    {
                                        File.AppendAllText(DumpMemberResponses, v, Encoding.UTF8);
                                    }
                                    catch
                                    {
                                    }
                                }                               

                                Dictionary<string, Object> dso = ParseGraphResponse(v, out sNextGraphQuery);
                                if (dso != null)
                                {
                                    Object[] ao = GetValue(dso, "value") as Object[];
                                    // The count includes every listed item, before any of the
                                    // filtering below.
                                    iMemberResultCount += ao.Length;
                                    foreach (Object o in ao)
                                    {
                                        Dictionary<string, Object> dsoMember = o as Dictionary<string, Object>;
                                        if (dsoMember != null)
                                        {
                                            string sPrincipalEmailAddress = GetValue(dsoMember, "userPrincipalName") as string; // email address
                                            // Entries lacking a principal name that contains '@'
                                            // are skipped entirely and get no MemberOf entry.
                                            if (sPrincipalEmailAddress != null && sPrincipalEmailAddress.Contains("@")) // only process "email@tenant" items
                                            {
                                                // to avoid processing external accounts: only process accounts from the same tenant
                                                if (String.IsNullOrEmpty(m_ac.HomeRealm) || sPrincipalEmailAddress.EndsWith("@" + m_ac.HomeRealm, StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // Lower-cased so that principal names differing only
                                                    // in case map to one dsg entry.
                                                    sPrincipalEmailAddress = sPrincipalEmailAddress.ToLower();

                                                    GraphMember mbr = null;
                                                    // A member already in dsg from an earlier group or
                                                    // page keeps its first profile; only this group is
                                                    // appended to its MemberOf below.
                                                    if (!dsg.TryGetValue(sPrincipalEmailAddress, out mbr))
                                                    {
                                                        // first instance of member
                                                        mbr = new GraphMember();

                                                        // Without an id, the new GraphMember is never filled
                                                        // or stored in dsg.
                                                        string sId = GetValue(dsoMember, "id") as string;
                                                        if (!String.IsNullOrEmpty(sId))
                                                        {
                                                            // A non-GUID id leaves mbr.Id at Guid.Empty, because
                                                            // TryParse sets its out value to empty on failure.
                                                            // RawUserData then keeps only the first such record
                                                            // under that key.
                                                            Guid.TryParse(sId, out mbr.Id);

                                                            if (!RawUserData.ContainsKey(mbr.Id))
                                                            {
                                                                RawUserData.Add(mbr.Id, dsoMember);
                                                            }

                                                            mbr.PrincipalEmailAddress = sPrincipalEmailAddress;
                                                            mbr.FirstName = GetValue(dsoMember, "givenName") as string;
                                                            mbr.Surname = GetValue(dsoMember, "surname") as string;
                                                            mbr.DisplayName = GetValue(dsoMember, "displayName") as string; // optional

                                                            // Runs after the three name fields are set, because
                                                            // NameParser receives them by ref and can rewrite
                                                            // them before Prefix is stored.
                                                            mbr.ExtractPrefix();

                                                            // Empty or non-string phone entries are dropped.
                                                            // When the key is absent or not an array,
                                                            // BusinessPhones stays null rather than empty.
                                                            Object[] oaBusinessPhones = GetValue(dsoMember, "businessPhones") as Object[];
                                                            if (oaBusinessPhones != null)
                                                            {
                                                                List<string> lst = new List<string>();
                                                                foreach (Object oPhoneNumber in oaBusinessPhones)
                                                                {
                                                                    string sPhoneNumber = oPhoneNumber as string;
                                                                    if (!String.IsNullOrEmpty(sPhoneNumber))
                                                                    {
                                                                        lst.Add(sPhoneNumber);
                                                                    }
                                                                }
                                                                mbr.BusinessPhones = lst.ToArray();
                                                            }

                                                            mbr.MobilePhone = GetValue(dsoMember, "mobilePhone") as string;
                                                            mbr.JobTitle = GetValue(dsoMember, "jobTitle") as string;
                                                            mbr.OfficeLocation = GetValue(dsoMember, "officeLocation") as string;
                                                            mbr.Department = GetValue(dsoMember, "department") as string;
                                                            // The value passes through Convert.ToDateTime. A
                                                            // value it cannot convert throws and ends the whole
                                                            // call through the outer catch, leaving dsg with the
                                                            // members added so far.
                                                            Object oDOB = GetValue(dsoMember, "dateOfBirth");
                                                            if (oDOB == null)
                                                            {
                                                                mbr.DateOfBirth = null;
                                                            }
                                                            else
                                                            {
                                                                mbr.DateOfBirth = Convert.ToDateTime(oDOB);
                                                            }
                                                            mbr.Initials = GetValue(dsoMember, "initials") as string;
                                                            mbr.ExtensionNumber = GetValue(dsoMember, "ipphone") as string;

                                                            // Prefers 'mail' and falls back to an 'email' key,
                                                            // lower-casing whichever is used.
                                                            // AlternateEmailAddress stays null if neither is
                                                            // non-empty.
                                                            String sAlternateEmailAddress = GetValue(dsoMember, "mail") as string;
                                                            if (!String.IsNullOrEmpty(sAlternateEmailAddress))
                                                            {
                                                                mbr.AlternateEmailAddress = sAlternateEmailAddress.ToLower();
                                                            }
                                                            else
                                                            {
                                                                sAlternateEmailAddress = GetValue(dsoMember, "email") as string;
                                                                if (!String.IsNullOrEmpty(sAlternateEmailAddress))
                                                                {
                                                                    mbr.AlternateEmailAddress = sAlternateEmailAddress.ToLower();
                                                                }
                                                            }

                                                            mbr.OnPremiseAccountName = GetValue(dsoMember, "onPremisesSamAccountName") as string;                                                            

                                                            // only add receipient to list if id is present
                                                            // then add member to lookup dictionary for future reference
                                                            dsg.Add(sPrincipalEmailAddress, mbr);
                                                        }
                                                    }

                                                    // GraphGroup defines no Equals, so Contains compares
                                                    // references: passing the same instance twice adds
                                                    // it once, while two separate objects for one group
                                                    // would both be added.
                                                    if (!mbr.MemberOf.Contains(ug))
                                                    {
                                                        mbr.MemberOf.Add(ug);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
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

        /// <summary>
        /// Builds one GraphGroup from a single-object response, with the same securityEnabled
        /// filter and name/SID rules as the list loops. Returns null when the object is not a
        /// dictionary, is filtered out, or has no usable name.
        /// </summary>
        private GraphGroup GetUserGroup(Object oGroupResult, bool bCheckSecurityGroup)
        {
            Dictionary<string, Object> dsoGroup = oGroupResult as Dictionary<string, Object>;
            if (dsoGroup != null)
            {
                Object oSecurityGroup = GetValue(dsoGroup, "securityEnabled");
                if (!bCheckSecurityGroup || oSecurityGroup is bool && (bool)oSecurityGroup)
                {
                        string sGroupGraphId = GetValue(dsoGroup, "id") as string;
                        string sGroupName, sSID;
                        // As in GetGroups, sSID receives the suffixed name and sGroupName receives
                        // the SID.
                        if (GetGroupNameAndSID(dsoGroup, out sSID, out sGroupName))
                        {
                            GraphGroup ug = new GraphGroup(sSID, sGroupGraphId + "|" + sGroupName, m_ac.Url);
                            return ug;
                        }
                }
            }
            return null;
        }

        /// <summary>
        /// Delegates to GetGroups with the id. The security filter is off by default here, unlike
        /// in GetGroups. Returns the first group, or null when nothing matched or the request
        /// failed; a null id lists all groups and returns the first.
        /// </summary>
        public GraphGroup GetGroup(string sGroupId, bool bCheckSecurityGroup = false)
        {
            List<GraphGroup> ag = GetGroups(bCheckSecurityGroup, sGroupId);
            if (ag != null && ag.Count > 0)
            {
                return ag[0];
            }
            return null;
        }

        /// <summary>
        /// Posts a client-credentials form to Url + '/oauth2/token' for the Microsoft Graph
        /// resource, then stores access_token with an expiry set slightly early. Any failure leaves
        /// the token null so the next AccessToken read tries again.
        /// </summary>
        private void GetAccessToken()
        {
            try
            {
                // ServicePointManager is process-wide state, so this limits every later
                // HttpWebRequest in the application domain to TLS 1.2 as well.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Reset first so that, without a config, AccessToken ends up empty and callers
                // skip their requests.
                m_sAccessToken = string.Empty;
                if (m_ac != null)
                {
                    // TrimEnd('/') means a Url with or without a trailing slash leads to the same
                    // token path.
                    HttpWebRequest request = WebRequest.Create(m_ac.Url.TrimEnd('/') + "/oauth2/token") as HttpWebRequest;
                    request.Method = "POST";

                    request.ContentType = "application/x-www-form-urlencoded";

                    string content = String.Format("grant_type=client_credentials&client_id={0}&client_secret={1}&resource=https://graph.microsoft.com", m_ac.ClientId, HttpUtility.UrlEncode(m_ac.ClientKey));

                    // ContentLength is taken from this byte array, so it matches exactly what is
                    // written to the request stream.
                    var data = Encoding.ASCII.GetBytes(content);
                    request.ContentLength = data.Length;

                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }

                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        using (StreamReader readStream = new StreamReader(response.GetResponseStream()))
                        {
                            JavaScriptSerializer objSerializer = new JavaScriptSerializer();
                            string sReadStream = readStream.ReadToEnd();
                            Dictionary<string, Object> res1 = objSerializer.DeserializeObject(sReadStream) as Dictionary<string, Object>;

                            // If the body is not a JSON object, res1 is null, GetValue returns
                            // null and the token stays null.
                            m_sAccessToken = GetValue(res1, "access_token") as string;
                            if (!string.IsNullOrEmpty(m_sAccessToken))
                            {
                                // expires_in is used only when the JSON holds it as a string; a
                                // numeric JSON value is not a string and falls through. For
                                // example, '3600' sets the expiry 3599 seconds from now.
                                string sExpiresIn = GetValue(res1, "expires_in") as string;
                                if (!String.IsNullOrEmpty(sExpiresIn) && int.TryParse(sExpiresIn, out int r))
                                {
                                    m_dtAccessTokenExpiresOn = DateTime.UtcNow.AddSeconds(r - 1);
                                }
                                else
                                {
                                    string sExpiresOn = GetValue(res1, "expires_on") as string;
                                    if (!String.IsNullOrEmpty(sExpiresOn) && long.TryParse(sExpiresOn, out long lExpiresOn))
                                    {
                                        // expires_on is read as Unix seconds counted from
                                        // 1970-01-01 UTC, also minus one second.
                                        m_dtAccessTokenExpiresOn = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(lExpiresOn - 1);
                                    }
                                    else
                                    {
                                        // Used when neither expiry field is usable; the token is
                                        // assumed valid for 3598 seconds.
                                        m_dtAccessTokenExpiresOn = DateTime.UtcNow.AddSeconds(3598);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
                // Clearing the token makes the next AccessToken read retry the request instead of
                // reusing the previous value.
                m_sAccessToken = null;
            }
        }

        /// <summary>
        /// Lookup that tolerates null: a null dictionary and a missing key both give null, so
        /// callers cannot tell a missing key from an explicit JSON null.
        /// </summary>
        private object GetValue(Dictionary<string, Object> dso, string sName)
        {
            Object o;
            if (dso != null && dso.TryGetValue(sName, out o))
            {
                return o;
            }
            return null;
        }

        /// <summary>
        /// Returns the user's onPremisesSamAccountName, string.Empty when the profile has none, and
        /// null when no profile could be read or an error occurred. It relies on GetUser, so after
        /// the first successful profile read the stored response is reused.
        /// </summary>
        public string GetSAMAccountName(string sUserObjectIdentifier)
        {
            try
            {
                Dictionary<string, object> dsoUser = GetUser(sUserObjectIdentifier);
                if (dsoUser != null)
                {
                    return GetValue(dsoUser, "onPremisesSamAccountName") as string ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
            }
            return null;
        }

        /// <summary>
        /// Fetches the profile with the same $select as group members and keeps the raw body in
        /// m_sGetUserResponse. Request errors are not caught here and reach the caller. With no
        /// token and nothing stored, the parse receives null and the method returns null.
        /// </summary>
        private Dictionary<string, Object> GetUser(string sUserObjectIdentifier)
        {
            if (String.IsNullOrEmpty(m_sGetUserResponse) && !String.IsNullOrEmpty(AccessToken)) // is er een AccessToken?    
            {
                // get de user profile
                string sGraphGetUserUrl = "https://graph.microsoft.com/v1.0/users/" + sUserObjectIdentifier + m_sUserQueryParameters;

                HttpWebRequest graphProfileHttpRequest = WebRequest.Create(sGraphGetUserUrl) as HttpWebRequest;

                // initialiseer username en toegangsrechten header
                graphProfileHttpRequest.Headers.Add("Authorization", "Bearer " + AccessToken);

                using (HttpWebResponse graphProfileHttpResponse = graphProfileHttpRequest.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader userGraphResponseReader = new StreamReader(graphProfileHttpResponse.GetResponseStream()))
                    {
                        m_exLastException = null;
                        m_sGetUserResponse = userGraphResponseReader.ReadToEnd();
                    }
                }
            }

            string sNextGraphQuery;

            // A single user object has no next link, so that output is discarded.
            return ParseGraphResponse(m_sGetUserResponse, out sNextGraphQuery);
        }

        private Dictionary<string, Object> ParseGraphResponse(string sResponse, out string sNextGraphQuery)
        {
            sNextGraphQuery = null;
            Dictionary<string, Object> jsonData = null;
            try
            {
                if (!String.IsNullOrEmpty(sResponse))
                {
                    JavaScriptSerializer jss = new JavaScriptSerializer();
                    jsonData = jss.DeserializeObject(sResponse) as Dictionary<string, Object>;
                    if (jsonData != null)
                    {
                        sNextGraphQuery = GetValue(jsonData, "@odata.nextLink") as string;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                m_exLastException = ex;
            }
            return jsonData;
        }

        /// <summary>
        /// Lists the directory objects the user is a member of through /memberOf and converts them
        /// like GetGroups, with the same security filter, single-object fallback and group dump. It
        /// also appends each raw page to DumpMemberResponses. Returns null without a token or on
        /// request failure.
        /// </summary>
        public List<GraphGroup> GetGroupsForUser(string sUserObjectIdentifier, bool bOnlySecurityGroups = true)
        {
            try
            {
                if (!string.IsNullOrEmpty(AccessToken)) // is er een AccessToken?    
                {
                    // The $select matches groupQueryParamters but is written inline; the
                    // identifier is inserted into the path unescaped.
                    string sNextGraphQuery = $"https://graph.microsoft.com/v1.0/users/{ sUserObjectIdentifier}/memberOf?$select=id,displayName,onPremisesSecurityIdentifier,securityEnabled";
                    List<GraphGroup> ag = new List<GraphGroup>();

                    while (sNextGraphQuery != null)
                    {
                        HttpWebRequest httpRequest = WebRequest.Create(sNextGraphQuery) as HttpWebRequest;
                        // initialiseer request
                        httpRequest.Headers.Add("Authorization", "Bearer " + AccessToken);

                        sNextGraphQuery = null;

                        using (HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse)
                        {
                            using (StreamReader httpResponseReader = new StreamReader(httpResponse.GetResponseStream()))
                            {
                                m_exLastException = null;
                                String v = httpResponseReader.ReadToEnd();

                                if (!String.IsNullOrEmpty(DumpMemberResponses))
                                {
                                    try
                                    {
                                        File.AppendAllText(DumpMemberResponses, v, Encoding.UTF8);
                                    }
                                    catch
                                    {
                                    }
                                }

                                Dictionary<string, Object> dso = ParseGraphResponse(v, out sNextGraphQuery);
                                if (dso != null)
                                {
                                    Object[] ao = GetValue(dso, "value") as Object[];
                                    if (ao != null)
                                    {
                                        foreach (Object oGroup in ao)
                                        {
                                            Dictionary<string, Object> dsoGroup = oGroup as Dictionary<string, Object>;
                                            if (dsoGroup != null)
                                            {
                                                Object oSecurityGroup = GetValue(dsoGroup, "securityEnabled");
                                                if (!bOnlySecurityGroups || oSecurityGroup is bool && (bool)oSecurityGroup)
                                                {
                                                    string sGroupGraphId = GetValue(dsoGroup, "id") as string;

                                                    string sGroupName, sSID;
                                                    // As in GetGroups, the out values land with the name
                                                    // in sSID and the SID in sGroupName, which is the
                                                    // order the GraphGroup constructor expects.
                                                    if (GetGroupNameAndSID(dsoGroup, out sSID, out sGroupName))
                                                    {
                                                        // SID or GUID
                                                        GraphGroup ug = new GraphGroup(sSID, sGroupGraphId + "|" + sGroupName, m_ac.Url);
                                                        ag.Add(ug);

                                                        if (!String.IsNullOrEmpty(DumpGroups))
                                                        {
                                                            try
                                                            {
                                                                string sText = String.Format("{0}\t{1}\t{2}\t{3}\r\n", sGroupGraphId, sGroupName, sSID, oSecurityGroup);
                                                                File.AppendAllText(DumpGroups, sText, Encoding.UTF8);
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // single item, not part of a result-array
                                        GraphGroup ug = GetUserGroup(dso, bOnlySecurityGroups);
                                        if (ug != null)
                                        {
                                            ag.Add(ug);
                                        }
                                    }
                                }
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

        /// <summary>
        /// Downloads the raw photo bytes for a user; sVersion is the Graph path segment, such as
        /// 'v1.0' or 'beta'. Returns null without a token or when the request fails; for example,
        /// an error status makes GetResponse throw.
        /// </summary>
        public byte[] GetUserPhoto(string sUserId, string sVersion)
        {
            byte[] data = null;
            try
            {
                if (!String.IsNullOrEmpty(AccessToken)) // is er een AccessToken?    
                {
                    HttpWebRequest userPhotoHttpRequest = WebRequest.Create(String.Format("https://graph.microsoft.com/{0}/users/{1}/photo/$value", sVersion, sUserId)) as HttpWebRequest;
                    // initialiseer username en toegangsrechten header
                    userPhotoHttpRequest.Headers.Add("Authorization", "Bearer " + AccessToken);

                    using (HttpWebResponse userPhotoHttpResponse = userPhotoHttpRequest.GetResponse() as HttpWebResponse)
                    {
                        using (StreamReader userGraphResponseReader = new StreamReader(userPhotoHttpResponse.GetResponseStream()))
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                // Copies from BaseStream so the StreamReader never decodes the
                                // binary image as text.
                                userGraphResponseReader.BaseStream.CopyTo(ms);
                                data = ms.ToArray();
                            }
                            m_exLastException = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_exLastException = ex;
            }
            return data;
        }

        /// <summary>
        /// Runs any relative query against v1.0 and follows next links, appending each page's raw
        /// JSON to one StringBuilder back to back, so a multi-page result is several JSON documents
        /// in a row. On failure, the builder holds the pages read so far.
        /// </summary>
        public StringBuilder ExecuteGraphQuery(string sQuery)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (!String.IsNullOrEmpty(AccessToken)) // is er een AccessToken?    
                {
                    // sQuery is a path relative to v1.0 with its own query string, for example
                    // 'users?$top=5'.
                    string sNextGraphQuery = "https://graph.microsoft.com/v1.0/" + sQuery;

                    while (sNextGraphQuery != null)
                    {
                        HttpWebRequest httpRequest = WebRequest.Create(sNextGraphQuery) as HttpWebRequest;
                        // initialiseer request
                        httpRequest.Headers.Add("Authorization", "Bearer " + AccessToken);

                        sNextGraphQuery = null;
                        using (HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse)
                        {
                            using (StreamReader httpResponseReader = new StreamReader(httpResponse.GetResponseStream()))
                            {
                                m_exLastException = null;
                                string v = httpResponseReader.ReadToEnd();

                                sb.Append(v);

                                if (!String.IsNullOrEmpty(DumpMemberResponses))
                                {
                                    try
                                    {
                                        File.AppendAllText(DumpMemberResponses, v, Encoding.UTF8);
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Parsed only to find the next link; the returned dictionary is
                                // not used.
                                ParseGraphResponse(v, out sNextGraphQuery);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_exLastException = ex;
            }
            return sb;
        }
    }
}
