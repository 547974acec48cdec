/*
 * Exposes ASMX web methods that create, delete, read and save user profiles and their rights.
 * Every web method first passes the caller's token to InitAndAuthorizeApp, which fills m_App, and
 * returns an empty string, false, null or a default array when authorization fails or any
 * exception is traced. Writes are wrapped between StartAuditTransaction and CommitAuditTransaction
 * on m_App.Audit.Data. SaveUserProfileData loads the profile into m_diUserProfile before
 * dispatching the ITEM and RIGHTS sections of the posted XML to the two private helpers, which
 * read that field and so must not be called before it is set.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Xml;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.vendor.example/Admin/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class UserProfileService : WebService
    {
        /// <summary>
        /// Filled through the ref parameter in InitAndAuthorizeApp; every other member reads it, so
        /// each web method must authorize before touching it.
        /// </summary>
        private App m_App;
        /// <summary>
        /// Assigned only in SaveUserProfileData and read by SaveUserProfileInfo and
        /// SaveUserProfileRights.
        /// </summary>
        private DornenoUserProfile m_diUserProfile;

        public UserProfileService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            // The token is derived from the request's remote IP; the other web methods take it
            // back as sToken.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        [WebMethod]
        public string NewUserProfile(string sToken)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }
                // The audit transaction opens under the placeholder key "NEWUSERPROFILE" because
                // the real key exists only after Create; SetTransactionItemKey swaps in the new
                // key before the commit.
                m_App.Audit.Data.StartAuditTransaction("NEWUSERPROFILE", "USERPROFILE");
                string sProfileKey = string.Empty;
                DornenoUserProfile.Create(m_App, Resources.LoadString("NEWUSERPROFILE"), m_App.User.Language, out sProfileKey);
                m_App.Audit.Data.SetTransactionItemKey(sProfileKey);
                m_App.Audit.Data.CommitAuditTransaction(null);
                // Default admin level rights are applied after the audit commit, using the key
                // produced by Create.
                m_App.ItemAdminLevel.SetDefaultAdminLevelRights(sProfileKey);
                return sProfileKey;
            }
            catch (Exception ex)
            {
                // An exception yields the same empty string as a failed authorization, so callers
                // cannot tell the two apart.
                Trace.WriteLine(ex);
                return string.Empty;
            }
        }

        [WebMethod]
        public bool DeleteUserProfile(string sToken, string sProfileKey)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return false;
                }
                m_App.Audit.Data.StartAuditTransaction(sProfileKey, "USERPROFILE");
                new DornenoUserProfile(sProfileKey, m_App).Delete();
                m_App.Audit.Data.CommitAuditTransaction(null);
                // The USERMENU item timestamp is updated after the audited delete, as it is after
                // a save.
                m_App.Item.SetItemTimeStamp("USERMENU");
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }
        }

        [WebMethod]
        public bool SaveUserProfileData(string sToken, string sUserProfileKey, string sXML)
        {
            try
            {
                bool bChanged = false;
                if (!InitAndAuthorizeApp(sToken))
                {
                    return false;
                }
                // Whitespace-only XML is rejected before parsing; a null sXML throws on Trim and
                // ends in the catch, also returning false.
                if (sXML.Trim().Length == 0)
                {
                    return false;
                }
                XmlDocument xml = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xml == null)
                {
                    Trace.WriteLine("SaveUserProfileData:XML is null.");
                    return bChanged;
                }
                m_App.Audit.Data.StartAuditTransaction(sUserProfileKey, "USERPROFILE");
                m_diUserProfile = new DornenoUserProfile(sUserProfileKey, m_App);
                // Only the root element's direct children are examined and names other than ITEM
                // and RIGHTS are ignored; each helper is called before the OR, so it runs even
                // when bChanged is already true.
                foreach (XmlNode childNode in xml.ChildNodes[0].ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "ITEM":
                            bChanged = SaveUserProfileInfo(childNode) | bChanged;
                            break;
                        case "RIGHTS":
                            bChanged = SaveUserProfileRights(childNode) | bChanged;
                            break;
                    }
                }
                m_App.Audit.Data.CommitAuditTransaction(null);
                m_App.Item.SetItemTimeStamp("USERMENU");
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        [WebMethod]
        public object[] GetUserProfileRights(string sToken, string sUserItemKey)
        {
            object[] objArray = new object[6];
            DataTable dataTable = new DataTable();
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    DornenoUserProfile dornenoUserProfile = new DornenoUserProfile(sUserItemKey, m_App);
                    QuanoBexRights quanoBexRight = new QuanoBexRights(m_App);
                    // GetRightsForUser replaces the default array; index 5 is then overwritten
                    // with the linked user count and indices 0 to 3 are converted to XML, while
                    // index 4 is returned as GetRightsForUser left it.
                    objArray = quanoBexRight.GetRightsForUser(true);
                    DataTable usersLinkedToProfile = dornenoUserProfile.GetUsersLinkedToProfile();
                    objArray[5] = usersLinkedToProfile.Rows.Count;
                    if (usersLinkedToProfile != null)
                    {
                        // The rights of the users linked to the profile are evaluated into
                        // objArray before its tables are serialized.
                        quanoBexRight.EvaluateUserRightsFromUsers(usersLinkedToProfile, objArray, true, true, true);
                    }
                    // Entries 0 to 3 are cast to DataTable here, so each of them must hold a
                    // DataTable at this point.
                    for (int i = 0; i < 4; i++)
                    {
                        objArray[i] = QuanoBexGlobal.DataTableToXml((DataTable)objArray[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return objArray;
        }

        [WebMethod]
        public object[] GetUserProfileInfo(string sToken, string sUserProfileKey)
        {
            // Stays null when authorization fails, since the array is only created after
            // authorization succeeds.
            object[] objArray = null;
            string adfsGroupKey = string.Empty;
            string profileName = string.Empty;
            bool hasLinkedUsers = false;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    bool adfsUserProfiles = m_App.Config.AdfsUserProfiles;
                    objArray = new object[4];
                    DornenoUserProfile dornenoUserProfile = new DornenoUserProfile(sUserProfileKey, m_App);
                    profileName = dornenoUserProfile.ProfileName;
                    if (adfsUserProfiles)
                    {
                        adfsGroupKey = dornenoUserProfile.AdfsGroupKey;
                    }
                    // The flag is set when FindLinkedUsers returns at least one element.
                    if (DornenoUserProfile.FindLinkedUsers(m_App, sUserProfileKey).Length > 0)
                    {
                        hasLinkedUsers = true;
                    }
                    objArray[0] = profileName;
                    objArray[1] = hasLinkedUsers;
                    // Index 2 is null whenever ADFS user profiles are switched off in the
                    // configuration.
                    objArray[2] = adfsUserProfiles ? adfsGroupKey : null;
                    objArray[3] = dornenoUserProfile.Locked();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return objArray;
        }

        [WebMethod]
        public string GetAdfsGroupOptions(string sToken, string sUserProfileKey)
        {
            try
            {
                // Returns an empty string both when authorization fails and when ADFS user
                // profiles are disabled.
                if (InitAndAuthorizeApp(sToken) && m_App.Config.AdfsUserProfiles)
                {
                    return new DornenoUserProfile(sUserProfileKey, m_App).AdfsGroupOptions;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        private bool SaveUserProfileInfo(XmlNode UserProfileNode)
        {
            _ = string.Empty;
            bool bChanged = false;
            try
            {
                // A node without a "changed" attribute throws on .Value and is caught, returning
                // false; only the value "1" leads to any updates.
                if (UserProfileNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode childNode in UserProfileNode.ChildNodes)
                    {
                        string trim = childNode.InnerText.Trim();
                        switch (childNode.Name)
                        {
                            case "PROFILE_NAME":
                                // An unchanged name is skipped, so UpdateProfileName runs only
                                // when the trimmed text differs.
                                if (trim == m_diUserProfile.ProfileName)
                                {
                                    break;
                                }
                                bChanged = m_diUserProfile.UpdateProfileName(trim) | bChanged;
                                break;
                            case "ADFSGROUP_KEY":
                                // The != comparison is ordinal and case-sensitive, so "Admins"
                                // versus "admins" counts as a change and triggers
                                // UpdateAdfsGroupKey.
                                if (trim != m_diUserProfile.AdfsGroupKey)
                                {
                                    bChanged = m_diUserProfile.UpdateAdfsGroupKey(trim) | bChanged;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bChanged;
        }

        private bool SaveUserProfileRights(XmlNode UserProfileNode)
        {
            bool bChanged = false;
            _ = string.Empty;
            _ = string.Empty;
            try
            {
                if (UserProfileNode.Attributes["changed"].Value == "1")
                {
                    // Each user linked to the profile has its row updated from the same RIGHTS
                    // node, and UpdateUsersDetails is called once after the loop.
                    DataTable usersLinkedToProfile = m_diUserProfile.GetUsersLinkedToProfile();
                    foreach (DataRow row in usersLinkedToProfile.Rows)
                    {
                        QuanoBexGlobal.UpdateUserItemDataRowByRightsXml(new DornenoUser(m_diUserProfile.Application, DornenoGlobal.ConvertNullAndTrim(row["USERNAME"])), row, UserProfileNode);
                    }
                    m_diUserProfile.UpdateUsersDetails();
                    // Reported as changed whenever the section is marked "1" and no exception
                    // occurs, even if no users are linked.
                    bChanged = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bChanged;
        }
    }
}
