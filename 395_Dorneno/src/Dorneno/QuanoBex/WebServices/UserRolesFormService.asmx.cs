/*
 * Exposes ASMX web methods that read, create, delete and save user roles. Each method authorizes
 * the caller's token through InitAndAuthorizeApp, which fills m_App, and falls back to default
 * values when authorization fails or an exception is traced. SaveUserRoleData parses posted XML,
 * loads the role into m_diUserRole and hands each ITEM section to SaveUserRoleInfo, which reads
 * that field. SaveUserRoleInfo rejects names already held by another role or an existing user,
 * undeletes or re-deletes the role item as needed, commits the new name and ADFS group key, and on
 * a case-only rename also retitles the role's action book root container.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Xml;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.vendor.example/Admin/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class UserRolesFormService : WebService
    {
        /// <summary>
        /// Filled through the ref parameter in InitAndAuthorizeApp; the web methods must authorize
        /// before reading it.
        /// </summary>
        private App m_App;
        /// <summary>
        /// Set by NewUserRole and SaveUserRoleData; SaveUserRoleInfo depends on SaveUserRoleData
        /// having set it.
        /// </summary>
        private IGaltaNia m_diUserRole;

        public UserRolesFormService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        [WebMethod]
        public string[] GetUserRoleInfo(string sToken, string sUserRoleKey)
        {
            // These defaults are returned on failure, so an unauthorized call reports an empty
            // name with the role marked locked ("1").
            string sUserRoleName = "";
            string sAdfsGroupKey = null;
            string sIsLocked = "1";
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    GaltaNiaUserRole userRole = new GaltaNiaUserRole(sUserRoleKey, m_App);
                    sUserRoleName = userRole.UserRoleName;
                    sIsLocked = userRole.Locked() ? "1" : "0";
                    if (m_App.Config.AdfsUserProfiles)
                    {
                        sAdfsGroupKey = DornenoGlobal.ConvertNullAndTrim(userRole.ItemDataRow["ITEMPROFILE_KEY2"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // The third element is present only when the ADFS group key was read, so callers can
            // use the array length, 2 or 3, to tell whether ADFS profiles are active.
            if (sAdfsGroupKey == null)
            {
                return new string[] { sUserRoleName, sIsLocked};
            }
            else
            {
                return new string[] { sUserRoleName, sIsLocked, sAdfsGroupKey};
            }
        }

        [WebMethod]
        public string GetAdfsGroupOptions(string sToken, string sUserRoleKey)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken) && m_App.Config.AdfsUserProfiles)
                {
                    return new DornenoUserRole(m_App, sUserRoleKey).AdfsGroupOptions;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        [WebMethod]
        public string NewUserRole(string sToken)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The placeholder key "NEWUSERROLE" opens the audit transaction because
                    // ItemKey only exists after NewItem; SetTransactionItemKey replaces it before
                    // the commit.
                    m_App.Audit.Data.StartAuditTransaction("NEWUSERROLE", "ITEM");
                    m_diUserRole = new GaltaNiaUserRole();
                    m_diUserRole.Application = m_App;
                    m_diUserRole.NewItem("ROLES", "USRROLE");
                    m_App.Audit.Data.SetTransactionItemKey(m_diUserRole.ItemKey);
                    m_App.Audit.Data.CommitAuditTransaction(null);
                    // Default admin level rights are applied after the audit commit, using the new
                    // item's key.
                    m_App.ItemAdminLevel.SetDefaultAdminLevelRights(m_diUserRole.ItemKey);
                    return m_diUserRole.ItemKey;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        [WebMethod]
        public string DeleteUserRole(string sToken, string sUserRoleKey)
        {
            string sResult = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // When the key does not resolve to an IGaltaNiaUserRole, or authorization
                    // fails, the result stays empty; "OK" means deleted and the localized message
                    // means validation refused the delete.
                    if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sUserRoleKey, m_App, "USRROLE") is IGaltaNiaUserRole galtaNiaUserRole)
                    {
                        if (galtaNiaUserRole.DeleteValidation())
                        {
                            // The audit transaction is opened only after DeleteValidation passes,
                            // so a refused delete records nothing.
                            m_App.Audit.Data.StartAuditTransaction(sUserRoleKey, "ITEM");
                            galtaNiaUserRole.DeleteItem();
                            m_App.Audit.Data.CommitAuditTransaction(null);
                            sResult = "OK";
                        }
                        else
                        {
                            sResult = Resources.LoadString("CANNOT_DELETE_USERROLE");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sResult;
        }

        [WebMethod]
        public object[] SaveUserRoleData(string sToken, string sUserRoleKey, string sXML)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Empty XML yields {false, false}, but XML that fails to parse yields null, so
                    // callers must handle both shapes.
                    if (sXML.Trim().Length == 0)
                    {
                        return new object[] { false, false };
                    }
                    XmlDocument xml = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                    if (xml == null)
                    {
                        Trace.WriteLine("SaveUserRoleData:XML is null.");
                        return null;
                    }
                    XmlNode childNode = xml.ChildNodes[0];
                    m_App.Audit.Data.StartAuditTransaction(sUserRoleKey, "ITEM");
                    m_diUserRole = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sUserRoleKey, m_App);
                    bool changed = false;
                    bool nameClash = false;
                    // Children other than ITEM are ignored.
                    foreach (XmlNode itemNode in childNode.ChildNodes)
                    {
                        if (itemNode.Name == "ITEM")
                        {
                            // nameClash keeps only the last ITEM section's clash result, while changed
                            // ORs the change results together.
                            changed = SaveUserRoleInfo(itemNode, out nameClash) | changed;
                        }
                    }
                    m_App.Audit.Data.CommitAuditTransaction(null);
                    return new object[] { changed, nameClash };
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return new object[] { false, false };
        }

        private bool SaveUserRoleInfo(XmlNode UserRoleNode, out bool bUserRoleExistWithSameName)
        {
            string sNewUserRoleName = string.Empty;
            string sOldUserRoleName = string.Empty;
            bool result = false;
            bool bUndeleteUserRole = false;
            bUserRoleExistWithSameName = false;
            try
            {
                // A missing "changed" attribute throws on .Value and is caught, so the method
                // returns false; only "1" leads to any update.
                if (UserRoleNode.Attributes["changed"].Value == "1")
                {
                    // Stays null when no ADFSGROUP_KEY element is sent, which leaves
                    // ITEMPROFILE_KEY2 untouched; an empty element clears it to DBNull instead.
                    string value = null;
                    foreach (XmlNode childNode in UserRoleNode.ChildNodes)
                    {
                        string trim = childNode.InnerText.Trim();
                        switch (childNode.Name)
                        {
                            case "USERROLE_NAME":
                                sNewUserRoleName = trim;
                                break;
                            case "ADFSGROUP_KEY":
                                value = trim;
                                break;
                        }
                    }
                    string userRoleKeyFromName = DornenoUserRole.GetUserRoleKeyFromName(sNewUserRoleName, m_App, true);
                    bool bUserNameTaken = false;
                    // A user with the same name blocks the rename only when that user's item still
                    // exists.
                    if (DornenoUser.FindUserByName(m_App, sNewUserRoleName, out string itemKey))
                    {
                        bUserNameTaken = m_App.Item.ItemExists(itemKey);
                    }
                    // A DBNull SUBJECT1 is treated like an undeleted role, so a name clash deletes
                    // the item again.
                    sOldUserRoleName = (m_diUserRole.ItemDataRow["SUBJECT1"] == DBNull.Value) ? null : DornenoGlobal.ConvertNullAndTrim(m_diUserRole.ItemDataRow["SUBJECT1"]);
                    if (sOldUserRoleName == null)
                    {
                        bUndeleteUserRole = true;
                    }
                    // A role that no longer exists is undeleted before the clash check; if a clash
                    // is then found, it is deleted again so the failed save leaves it as it was.
                    if (!bUserNameTaken && !m_diUserRole.Exists)
                    {
                        m_diUserRole.UndeleteItem();
                        bUndeleteUserRole = true;
                    }
                    string sUserRoleKey = DornenoGlobal.ConvertNullAndTrim(m_diUserRole.ItemDataRow["ITEM_KEY"]);
                    // Clash rule: another role owns the name (keys compared case-insensitively) or
                    // a user does. For example, renaming role K1 to a name held by K2 is rejected,
                    // while resaving K1 under its own name is not.
                    if ((userRoleKeyFromName.Length > 0 && string.Compare(sUserRoleKey, userRoleKeyFromName, true) != 0) || bUserNameTaken)
                    {
                        bUserRoleExistWithSameName = true;
                        if (bUndeleteUserRole)
                        {
                            m_diUserRole.DeleteItem();
                        }
                        return false;
                    }
                    // The name is written only after the clash checks pass, and takes effect at
                    // Commit.
                    m_diUserRole.ItemDataRow["SUBJECT1"] = sNewUserRoleName;
                    if (value != null)
                    {
                        if (value.Length > 0)
                        {
                            m_diUserRole.ItemDataRow["ITEMPROFILE_KEY2"] = value;
                        }
                        else
                        {
                            m_diUserRole.ItemDataRow["ITEMPROFILE_KEY2"] = DBNull.Value;
                        }
                    }
                    m_diUserRole.Commit();
                    m_App.Item.SetItemTimeStamp("ROLES");
                    // Action books are initialized only for a role that was undeleted or whose
                    // previous name was DBNull.
                    if (bUndeleteUserRole)
                    {
                        ((IGaltaNiaUserRole)m_diUserRole).InitActionBooksForUserRole();
                    }
                    // True only for a case-only rename of this same role, such as "sales" to
                    // "Sales"; the root container key is built from the old name, and its TEXT1 is
                    // updated to the new spelling.
                    if ((string.Compare(userRoleKeyFromName, sUserRoleKey, true) == 0) && (string.Compare(sNewUserRoleName, sOldUserRoleName, true) == 0) && sNewUserRoleName != sOldUserRoleName)
                    {
                        IGaltaNiaContainer igaltaNiaContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey("AB_ROOT_" + m_App.UserRole.ToUserRoleKey18(sOldUserRoleName), m_App, "CONTAINER") as IGaltaNiaContainer;
                        if (igaltaNiaContainer != null && igaltaNiaContainer.Exists)
                        {
                            igaltaNiaContainer.ItemDataRow["TEXT1"] = sNewUserRoleName;
                            igaltaNiaContainer.Commit();
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Reached as false when the section is not marked "1" or an exception was traced.
            return result;
        }
    }
}
