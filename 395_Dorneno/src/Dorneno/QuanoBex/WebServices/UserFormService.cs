/*
 * An ASMX web service for administering users: it creates and deletes user items, applies edits
 * posted by a form as XML, and returns user data, rights, labels, e-mail settings, admin levels
 * and license counts. Apart from GetToken, each public method first authorizes a token through
 * InitAndAuthorizeApp, which fills the shared m_App field. The methods that work on one user load
 * it into the shared m_diUser field, and the private Save* helpers read and write that same
 * object, so SaveUserData must load the user before it dispatches to them. Write paths run inside
 * an audit transaction on m_App.Audit.Data that is started before the item changes and committed
 * afterwards. Exceptions are caught and written to Trace. The caller then gets null, an empty
 * string, an empty array or a fixed text instead of an error.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Web.Services;
using System.Xml;
using System.Xml.XPath;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// QuanoBex services for manipulating with user by services
    /// </summary>
    [WebService(Namespace = "http://admin.example/WebServices"), System.Web.Script.Services.ScriptService]
    public class UserFormService : System.Web.Services.WebService
    {
        /// <summary>
        /// Dorneno application
        /// </summary>
        private App m_App;
        /// <summary>
        /// Dorneno item user
        /// </summary>
        private GaltaNiaUser m_diUser;
        /// <summary>
        /// Password mask string
        /// </summary>
        private const string sPasswordMask = "*****************";

        /// <summary>
        /// Gets a token for the remote machine's IP address
        /// </summary>
        [WebMethod()]
        public String GetToken()
        {
            // The token is built only from the caller's remote IP address as read from the request
            // context. No authorization check happens in this method.
            return QuanoBexGlobal.GetTokenFromIP(Dorneno.EvdaBex.DornenoGlobal.GetRemoteIP(Context));
        }

        /// <summary>
        /// Performs the initialize and authorize operation for App
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <returns>Returns the true
        /// When Initialization and login succeeded otherwise return false 
        /// </returns>
        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App is passed by ref so the shared helper can set the field. Every method below
            // reads m_App only after this returns true, so any new code that touches m_App has to
            // come after this call.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, base.Context);
        }

        /// <summary>
        /// Create new user
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <returns>Returns the user identifier
        /// When Item has been created successfully otherwise return empty string</returns>
        [WebMethod()]
        public string NewUser(string sToken)
        {
            // Both an authorization failure and any exception end in string.Empty, so the caller
            // gets the same answer for either case.
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }
                // The audit transaction is opened before any item is created or reused. The new
                // item's key is not known yet, so SetTransactionItemKey attaches it once the user
                // exists.
                m_App.Audit.Data.StartAuditTransaction("NEWUSER", "ITEM");

                // A fresh user object is bound to the authorized application before any lookup or
                // item operation is done on it.
                m_diUser = new GaltaNiaUser();
                m_diUser.Application = m_App;
                //First we check whether the user still exists in a deleted container...
                string sUserKey;
                // Looks up a user whose name is the empty string. When such a record exists, its
                // key is reused instead of creating a second nameless user item.
                if (DornenoUser.FindUserByName(m_App, string.Empty, out sUserKey))
                {
                    //If so, we'll use that key...
                    m_diUser.ItemKey = sUserKey;
                    //...and revive it in case it's deleted.
                    if (!m_diUser.Exists)
                    {
                        // Exists is false for a record that was found but is deleted, so the
                        // record is restored rather than reused in a deleted state.
                        m_diUser.UndeleteItem();
                    }
                }
                else
                {
                    //Otherwise we'll create a new user...
                    m_diUser.NewItem(string.Empty);
                }

                // The creator is set to the authorized caller's user name for both a reused record
                // and a new one.
                m_diUser.ItemDataRow["ITEM_CREATED_BY"] = m_App.User.UserName;
                // The key is attached only after NewItem or the reuse branch has set it, so the
                // committed audit entry refers to this user.
                m_App.Audit.Data.SetTransactionItemKey(m_diUser.ItemKey);
                m_App.Audit.Data.CommitAuditTransaction(null);
                // The default admin level rights are applied after the audit commit, outside the
                // audit transaction.
                m_App.ItemAdminLevel.SetDefaultAdminLevelRights(m_diUser.ItemKey);
                // On success the item key is returned. The name stays empty until SaveUserData
                // sets TEXT7.
                return m_diUser.ItemKey;
            }
            catch (Exception ex)
            {
                // The exception is logged and control falls through to the empty-string result
                // below.
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Delete user
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Return the current user is deleted status
        /// When Item has been deleted otherwise False.
        /// </returns>
        [WebMethod()]
        public string DeleteUser(string sToken, string sUserItemKey)
        {
            // sResult stays empty only when authorization fails. Every other path sets it to "OK",
            // a resource text, or the error text below.
            string sResult = string.Empty;
            // The flag lets the error text be chosen after the catch block, so any exception in
            // the block replaces whatever sResult held.
            bool bException = false;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }
                // The user is loaded from the posted item key and bound to the authorized
                // application before the delete check.
                m_diUser = new GaltaNiaUser(sUserItemKey);
                m_diUser.Application = m_App;
                // When CanDeleteUser refuses, no audit transaction is opened and no background
                // process is started.
                if (m_diUser.CanDeleteUser())
                {
                    // This audit transaction is keyed by the user's item key, unlike NewUser,
                    // which starts with a fixed key and attaches the real one later.
                    m_App.Audit.Data.StartAuditTransaction(sUserItemKey, "ITEM");
                    BackgroundService bsDelete = new BackgroundService();
                    // The user name is resolved from sUserItemKey and turned into a personal book
                    // key, and the DeleteContainer process is started with that key. Both steps
                    // run before DeleteItem.
                    bsDelete.StartProcess(bsDelete.GetToken(), "DeleteContainer", m_App.User.PersonalBookKey(m_App.User.UserNameFromItemKey(sUserItemKey)));
                    m_diUser.DeleteItem();

                    m_App.Audit.Data.CommitAuditTransaction(null);
                    // The literal "OK" is the success marker. Any other non-empty value is a
                    // message meant for display.
                    sResult = "OK";
                }
                else
                {
                    // This is a localized refusal message, returned without an exception.
                    sResult = Resources.LoadString("CANNOT_DELETE_USER");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // Any exception in the block sets this flag, including one thrown by the audit,
                // load or delete steps rather than by the background service.
                bException = true;
            }
            if (bException)
            {
                // The communication error text replaces any value set earlier, including "OK",
                // because the exception may have come after sResult was set.
                sResult = Resources.LoadString("BACKGROUNDSERVICE_ERROR_COMMUNICATING");
            }
            return sResult;
        }

        /// <summary>
        /// Applies a user edit posted as XML whose root element holds ITEM, RIGHTS, LABELS, EMAIL
        /// and MAILBOX sections. It returns null after a failed authorization, blank or unparsable
        /// XML, or an exception. It returns the two-element array {true, false} when the user was
        /// deleted as invalid. Otherwise it returns {bChanged, bUserNameAvailable,
        /// valErrorMessage}. This method sets m_diUser before any Save* helper runs, and the
        /// helpers write into that object.
        /// </summary>
        [WebMethod()]
        public object[] SaveUserData(string sToken, string sUserItemKey, string sXML, bool bMayDeleteIfNotValid)
        {
            object[] oReturn = null;
            try
            {
                // This flag collects the change results of all sections. It decides whether the
                // user item is committed and whether the reload flag is set.
                bool bChanged = false;
                bool bUserNameAvailable = true;
                string valErrorMessage = string.Empty;

                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }
                // A null sXML throws here. The catch then turns it into the same null result as a
                // blank string.
                if (sXML.Trim().Length == 0)
                {
                    return null;
                }
                // A null document is treated as input that could not be parsed.
                XmlDocument doc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (doc == null)
                {
                    Trace.WriteLine("SaveUserData:XML is null.");
                    return null;
                }

                // The audit transaction opens before the user is loaded. Both the delete path and
                // the normal save path below commit it.
                m_App.Audit.Data.StartAuditTransaction(sUserItemKey, "ITEM");
                m_diUser = new GaltaNiaUser(sUserItemKey);
                m_diUser.Application = m_App;
                // On entry the flag means the caller allows deletion. It is then recomputed from
                // the posted user name.
                if (bMayDeleteIfNotValid)
                {
                    //If the username is set to an already existing username or to something else that's invalid,
                    //we say that it can be deleted. In SaveUserPersonalInfo() we don't check whether the user shouldn't be deleted.
                    XmlNode node = doc.SelectSingleNode("//USERDATA/ITEM/TEXT7");
                    if (node != null)
                    {
                        string sNewUserName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(node.InnerText);
                        // When the posted name differs from the stored one (ignoring case),
                        // deletion stays enabled only if the new name is taken or matches an
                        // existing user role name. For example, stored "" and posted "JDOE", free
                        // and not a role name, gives false, so a normal save follows. When no
                        // TEXT7 node is posted or the name is unchanged, the caller's true value
                        // stands and the user is deleted.
                        if (string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["TEXT7"]), sNewUserName, true) != 0)
                        {
                            bMayDeleteIfNotValid = !m_diUser.UserNameAvailable(sNewUserName) || m_App.UserRole.UserRoleExists(sNewUserName);
                        }
                    }
                    if (bMayDeleteIfNotValid)
                    {
                        // The user item is deleted and the audit is committed, and none of the
                        // posted sections are applied.
                        m_diUser.DeleteItem();
                        m_App.Audit.Data.CommitAuditTransaction(null);
                        // This array has two elements, while the normal result has three, so
                        // callers have to check the length.
                        return new object[] { true, false };
                    }
                }
                // Sections are handled in document order, and unknown element names are ignored.
                // With bool operands, |= always evaluates its right side, so every section's
                // helper runs even after an earlier one reported a change.
                foreach (XmlNode sectionNode in doc.ChildNodes[0].ChildNodes)
                {
                    switch (sectionNode.Name)
                    {
                        case "ITEM":
                            // The refs let the ITEM section report a taken user name and a
                            // validation message back into the result array.
                            bChanged |= SaveUserPersonalInfo(sectionNode, ref bUserNameAvailable, ref valErrorMessage);
                            break;

                        case "RIGHTS":
                            bChanged |= SaveUserRightsInfo(sectionNode);
                            break;

                        case "LABELS":
                            bChanged |= SaveUserLabels(sectionNode);
                            break;

                        case "EMAIL":
                            bChanged |= SaveUserEmail(sToken, sectionNode);
                            break;

                        case "MAILBOX":
                            // An empty MAILBOX section is skipped completely.
                            if (sectionNode.InnerText.Length > 0)
                            {
                                string sMailboxItemKey = string.Empty;
                                // Searches for a CHANGE child whose FIELD is ITEM_KEY (ignoring
                                // case). When there are several, the last one wins. A CHANGE node
                                // without a FIELD or VALUE child throws, and the whole save ends
                                // with null.
                                foreach (XmlNode mailboxNode in sectionNode.ChildNodes)
                                {
                                    if (mailboxNode.Name.ToUpper() == "CHANGE" && string.Compare(mailboxNode.SelectSingleNode("FIELD").InnerText, "ITEM_KEY", true) == 0)
                                    {
                                        sMailboxItemKey = mailboxNode.SelectSingleNode("VALUE").InnerText;
                                    }
                                }
                                MailboxFormService mailboxService = new MailboxFormService();
                                // The section is wrapped in an EMAILDATA root element before it is
                                // passed on, and the mailbox service saves it with the same token.
                                // Mailbox changes never set bChanged.
                                string xmlData = "<EMAILDATA>" + sectionNode.OuterXml + "</EMAILDATA>";
                                mailboxService.SaveMailboxData(sToken, DornenoGlobal.ConvertNullAndTrim(sMailboxItemKey), xmlData);
                            }
                            break;
                    }
                }
                if (bChanged)
                {
                    // The user item is committed only when at least one section reported a change.
                    m_diUser.Commit();
                    // The reload flag is stored under m_diUser.UserName after the commit, so a
                    // renamed user gets it under the new name.
                    m_App.User.SetUserVar(m_diUser.UserName, "RELOADUSERDATA", "1");
                }
                // The audit is committed even when nothing changed, which closes the transaction
                // opened above.
                m_App.Audit.Data.CommitAuditTransaction(null);
                oReturn = new object[] { bChanged, bUserNameAvailable, valErrorMessage };
                return oReturn;
            }
            catch (Exception exception)
            {
                // Exceptions are logged and oReturn is still null, so the caller receives null.
                Trace.WriteLine(exception);
            }
            return oReturn;
        }

        /// <summary>
        /// Applies the ITEM section to m_diUser's data row. When the user name, the password or the
        /// BOL6 flag changed, it passes the credentials through DornenoUser.ChangeUser. It returns
        /// false when the section is not marked changed, when the full name is not unique
        /// (sErrorMessage is set), when the credential change reports an error, or when an
        /// exception escapes. When the chosen name is taken, it returns true early and sets
        /// bUserNameAvailable to false.
        /// </summary>
        private bool SaveUserPersonalInfo(XmlNode UserNode, ref bool bUserNameAvailable, ref string sErrorMessage)
        {
            bool bChanged = false;
            string sUserName;
            string sPassword;
            string sPasswordRepeat;
            bool EmployeeChanged = false;
            bool FullNameFieldChanged = false;
            bool UserCreatedNow = false;
            // This holds a single user-type bit computed from a USERTYPE field name. It does not
            // hold the combined type.
            int iUserType = 0;
            string sFacilitatingUsers = string.Empty;
            // The full name is captured before any field is written, so it can be compared with
            // the name after the edit.
            string sOldFullName = m_diUser.FullName();
            bool bUserNameChanged = false;
            // The result is combined with |= at the ChangeUser call, so the enum values act as
            // flags and NoError means no bit is set.
            ChangePasswordResult iChangePasswordResult = ChangePasswordResult.NoError;
            try
            {
                // A missing "changed" attribute throws, and the outer catch returns false.
                if (string.Compare(UserNode.Attributes["changed"].Value, "1") == 0)
                {
                    sUserName = string.Empty;
                    // Both password values default to the mask, so when no TEXT8 or TEXT9 is
                    // posted, the password counts as unchanged.
                    sPassword = sPasswordMask;
                    sPasswordRepeat = sPasswordMask;
                    foreach (XmlNode field in UserNode.ChildNodes)
                    {
                        // Each field has its own try, so one bad field is logged and skipped while
                        // the remaining fields are still applied.
                        try
                        {
                            if (field.Name.StartsWith("USERTYPE"))
                            {
                                //Changed user type, e.g. 'USERTYPE004', instead of 'USERTYPE4' because of ordering reasons.
                                iUserType = Convert.ToInt32(DornenoGlobal.ConvertStrToNum(field.Name.Replace("USERTYPE", "")));
                                // The numeric suffix of the field name selects one bit. For
                                // example, USERTYPE004 gives 4, and 1 << 4 = 16, so type value 16
                                // is set or cleared.
                                iUserType = 1 << iUserType;
                                // Only the exact text "1" sets the type. Any other value clears
                                // it.
                                if (string.Compare(field.InnerText, "1") == 0)
                                {
                                    m_diUser.SetUserType((DornenoUser.DornenoUserType)iUserType);
                                }
                                else
                                {
                                    m_diUser.ClearUserType((DornenoUser.DornenoUserType)iUserType);
                                }
                            }
                            else
                            {
                                string sValue;

                                switch (field.Name)
                                {
                                    case "TEXT7":
                                        // Only the first TEXT7 node is used. Unsafe substrings are
                                        // removed and the name is uppercased before any comparison
                                        // with stored names.
                                        if (sUserName.Length == 0)
                                        {
                                            //Normal UserName value is the first field.
                                            sUserName = DornenoGlobal.RemoveUnsafeSubstringsFromString(field.InnerText).ToUpper();
                                        }
                                        else
                                        {
                                            //1 in a million chance...
                                            Trace.WriteLine("Second TEXT7 node value: " + field.InnerText, "WARNING");
                                        }
                                        break;
                                    case "TEXT8":
                                        //Password value is second field.
                                        sPassword = field.InnerText;
                                        break;
                                    case "TEXT9":
                                        //Password repeat value is third field.
                                        sPasswordRepeat = field.InnerText;
                                        break;
                                    case "TEXT2":
                                        //DelegatingTo field...
                                        sFacilitatingUsers = DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow[field.Name]);
                                        if (string.Compare(sFacilitatingUsers, DornenoGlobal.ConvertNullAndTrim(field.InnerText)) != 0)
                                        {
                                            sValue = GetValidUserList(field.InnerText.ToUpper());
                                            if (sFacilitatingUsers.Length > 0)
                                            {
                                                sFacilitatingUsers += ";" + sValue;
                                            }
                                            else
                                            {
                                                sFacilitatingUsers = sValue;
                                            }
                                            m_diUser.ItemDataRow[field.Name] = sValue;
                                        }
                                        break;
                                    default:
                                        sValue = field.InnerText;

                                        //We must remove some HTML related chars from the text (Should be done general for textbox)

                                        if (App.ItemFieldType(field.Name) == App.FieldType.String)
                                        {
                                            // Unsafe substrings are removed only from string-typed
                                            // columns. Numbers, dates and booleans are passed
                                            // through unchanged.
                                            sValue = DornenoGlobal.RemoveUnsafeSubstringsFromString(sValue);
                                        }

                                        // The text is written into the item row column through the
                                        // shared converter, which handles the column's type.
                                        DornenoGlobal.TextValueToDataColumn(field.Name, sValue, m_diUser.ItemDataRow);
                                        // Each name in the list is preceded by '|', so a match is
                                        // found at an index above zero. For example, FIRSTNAME is
                                        // found at index 1.
                                        if ("|FIRSTNAME|SURNAME|PREFIX|".IndexOf(field.Name) > 0)
                                        {
                                            FullNameFieldChanged = true;
                                        }
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                    // This runs whenever TEXT2 was posted while a stored list existed, even if the
                    // value did not change.
                    if (sFacilitatingUsers.Length > 0)
                    {
                        // The ';' separators are turned into '|' before the list is passed to the
                        // cache reset and the delegated-user reset, which receive the same list.
                        sFacilitatingUsers = sFacilitatingUsers.Replace(';', '|');
                        m_App.Cache.CacheReset("MENU_EN_AB_ROOT|MENU_NL_AB_ROOT|MENU_EN_DE_ROOT|MENU_FR_AB_ROOT|PENDINGITEM_MENU_AB_ROOT", sFacilitatingUsers);
                        m_App.User.ResetDelegatedUsers(sFacilitatingUsers);
                    }
                    bool bUseWebAuth = m_App.User.UseDDWEAuthentication(m_diUser);
                    // A missing or empty posted name falls back to the stored name only when the
                    // form has no editable TEXT7 field. With an editable field, a blank name stays
                    // blank and leads to NoUserName below.
                    if (sUserName.Length == 0 && m_diUser != null && !string.IsNullOrEmpty(m_diUser.UserName))
                    {
                        if (!(m_diUser.FormFields.Contains("TEXT7") && !m_diUser.FormFields["TEXT7", true].ReadOnly))
                        {
                            sUserName = m_diUser.UserName.ToUpper();
                        }
                    }
                    if (sUserName.Length == 0)
                    {
                        iChangePasswordResult = ChangePasswordResult.NoUserName;
                    }
                    else if (!bUseWebAuth || string.Compare(sPassword, sPasswordMask, true) == 0 && string.Compare(sPassword, sPasswordRepeat, true) == 0)
                    {
                        sPassword = string.Empty;
                    }
                    // BOL6 counts as changed when its original row version and current row version
                    // differ after the posted fields were applied. A BOL6 change alone is enough
                    // to call ChangeUser below.
                    EmployeeChanged = !DornenoGlobal.ConvertNullToBool(m_diUser.ItemDataRow["BOL6", DataRowVersion.Original]).Equals(DornenoGlobal.ConvertNullToBool(m_diUser.ItemDataRow["BOL6"]));
                    // Uniqueness is checked on the first name, surname and prefix that are now in
                    // the row. A non-empty message stops the method with false before any
                    // credential change.
                    sErrorMessage = DornenoUser.ValidateFullUserNameIsUnique(m_diUser, DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["FIRSTNAME"]), DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["SURNAME"]), DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["PREFIX"]));
                    if (sErrorMessage.Length > 0)
                    {
                        return false;
                    }

                    // The name comparison ignores case, so a change only in letter case does not
                    // count as a rename.
                    bUserNameChanged = string.Compare(m_diUser.UserName, sUserName, true) != 0;
                    if (bUserNameChanged || sPassword.Length > 0 || EmployeeChanged)
                    {
                        // A user counts as created now when it had no user name before and gets
                        // one in this save. Such a record is typically one made by NewUser.
                        UserCreatedNow = (m_diUser.UserName.Length == 0 && sUserName.Length > 0);
                        // Without permission to change credentials for the current name, the
                        // password is dropped, but a rename still continues.
                        if (sPassword.Length > 0 && !QuanoBexGlobal.Application.User.CanChangeUserCredentials(m_diUser.UserName))
                        {
                            sPassword = string.Empty;
                        }

                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["TEXT7"]), sUserName, true) != 0)
                        {
                            if (sUserName.Length > 0)
                            {
                                // A name has to be free and must not match a report user role
                                // name. Only then is it written to TEXT7.
                                bUserNameAvailable = m_diUser.UserNameAvailable(sUserName);
                                if (bUserNameAvailable)
                                {
                                    //However this user name may not be used by a report user role
                                    if (!string.IsNullOrEmpty(DornenoUserRole.GetUserRoleKeyFromName(sUserName, m_App, true)))
                                    {
                                        bUserNameAvailable = false;
                                    }
                                    else
                                    {
                                        m_diUser.ItemDataRow["TEXT7"] = sUserName;
                                    }
                                }
                                if (!bUserNameAvailable)
                                {
                                    //In some cases a user that was just created and isn't available should be deleted.
                                    if (DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["TEXT7"]).Length == 0)
                                    {
                                        m_diUser.DeleteItem();
                                    }
                                    return true;
                                }

                                // After a name is accepted, a deleted record is restored so that
                                // ChangeUser works on an existing item.
                                if (!m_diUser.Exists)
                                {
                                    m_diUser.UndeleteItem();
                                }
                            }
                            else
                            {
                                // When the posted name is blank, sUserName takes the stored TEXT7
                                // value, so ChangeUser keeps the current name.
                                sUserName = DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["TEXT7"]);
                            }
                        }

                        // The DornenoUser is built for the name from before the change, and
                        // ChangeUser moves it to sUserName with the optional new password.
                        DornenoUser dUser = new DornenoUser(m_App, m_diUser.UserName);
                        iChangePasswordResult |= dUser.ChangeUser(sUserName, sPassword, m_diUser);
                        if (UserCreatedNow)
                        {
                            // Action books are set up only for a user who received the first name
                            // in this save.
                            m_diUser.InitActionBooks();
                        }
                    }
                    // This runs only for existing users whose name fields were posted. A rename
                    // passes null in place of the old full name. Otherwise the old full name is
                    // passed when the full name changed (ignoring case).
                    if (!UserCreatedNow & FullNameFieldChanged)
                    {
                        if (bUserNameChanged || string.Compare(m_diUser.FullName(), sOldFullName, true) != 0)
                        {
                            m_diUser.UpdateHandlerOfActivities(bUserNameChanged ? null : sOldFullName);
                        }
                    }
                    bChanged = true;

                    // Any error flag turns into a message built from the result and the password,
                    // and the section is reported as not changed.
                    if (iChangePasswordResult != ChangePasswordResult.NoError)
                    {
                        sErrorMessage = m_App.User.GetChangePasswordResultMessage(iChangePasswordResult, sPassword, -1);
                        bChanged = false;
                    }

                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return bChanged;
        }

        /// <summary>
        /// Rights are applied by the shared helper, and its boolean result is used directly as this
        /// section's change flag.
        /// </summary>
        private bool SaveUserRightsInfo(XmlNode UserNode)
        {
            return QuanoBexGlobal.UpdateUserRightsByXml(m_diUser, UserNode);
        }

        /// <summary>
        /// When the LABELS section is marked changed="1", each child is added to the audit data and
        /// stored as the user variable DEF_&lt;node name&gt; under the user's current name. The
        /// result is true whenever the section is marked changed, even when it has no children. A
        /// missing attribute throws, and the method returns false.
        /// </summary>
        private bool SaveUserLabels(XmlNode UserNode)
        {
            bool bChanged = false;
            try
            {
                if (UserNode.Attributes["changed"].Value == "1")
                {
                    bChanged = true;
                    foreach (XmlNode node in UserNode.ChildNodes)
                    {
                        m_App.Audit.Data.AddAuditData("DEF_" + node.Name, node.InnerText);
                        // GetUserLabels reads DEF_<type>_TEMPLATE, so a child named
                        // <type>_TEMPLATE is the one it reads back.
                        m_App.User.SetUserVar(m_diUser.UserName, "DEF_" + node.Name, DornenoGlobal.ConvertNullAndTrim(node.InnerText));
                    }
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return bChanged;
        }

        /// <summary>
        /// When the EMAIL section is marked changed="1", the address, registration flags,
        /// notification settings and signature are copied onto the user. The XPath expressions
        /// start with //, so they are evaluated from the document root rather than relative to
        /// UserNode. A missing element makes s null, and the .Value access throws. The catch then
        /// returns false, while the fields written before it keep their values.
        /// </summary>
        private bool SaveUserEmail(string sToken, XmlNode UserNode)
        {
            bool bChanged = false;
            try
            {
                if (UserNode.Attributes["changed"].Value == "1")
                {
                    XPathNavigator xpn = UserNode.CreateNavigator();
                    XPathNavigator s = xpn.SelectSingleNode("//EMAIL/EMAIL_ADDRESS");
                    m_diUser.ItemDataRow["EMAIL1"] = s.Value;
                    s = xpn.SelectSingleNode("//EMAIL/REGISTER_EMAIL");
                    m_diUser.EmailRegistration = s.Value == "1";
                    s = xpn.SelectSingleNode("//EMAIL/REGISTER_SENT_EMAIL");
                    m_diUser.SentEmailRegistration = s.Value == "1";
                    s = xpn.SelectSingleNode("//EMAIL/SEND_NOTIFICATION");
                    // GetUserEmailInfo reads BOL3 back as the notification flag and checks it for
                    // "1".
                    m_diUser.ItemDataRow["BOL3"] = s.Value;
                    s = xpn.SelectSingleNode("//EMAIL/NOTIFICATION_HOURS");
                    // NUM3 holds the notification hours. GetUserEmailInfo reads it back and uses 6
                    // when it is empty.
                    m_diUser.ItemDataRow["NUM3"] = Convert.ToInt32(DornenoGlobal.ConvertStrToNum(s.Value));
                    s = xpn.SelectSingleNode("//EMAIL/EMAIL_SIGNATURE");
                    // The signature is stored as a user variable rather than in the item row, and
                    // GetUserEmailInfo reads it back at index 5.
                    m_App.User.SetUserVar(m_diUser.UserName, "SIGNATURE", s.Value);
                    bChanged = true;
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return bChanged;
        }

        /// <summary>
        /// Gets user personal information
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Returns the collection of user personal information
        /// When Item has been got successfully otherwise return null
        /// </returns>
        [WebMethod()]
        public string[] GetUserPersonalInfo(string sToken, string sUserItemKey)
        {
            // The four XML strings are the user types, the field layout, the item data and the
            // license counts. All four stay null when authorization fails or an exception occurs
            // before they are filled.
            string[] oReturn = new string[4];
            DataTable dtUserTypes = new DataTable();
            DataTable dtUser = new DataTable();
            DataTable dtData = new DataTable();
            DataTable dtUserCounts = new DataTable();
            string sFieldType = string.Empty;
            DataRow drUserTypes;
            string sItemKey = string.Empty;
            string sKey = string.Empty;
            int iDeleteIndex = 0;
            DataTable firstrows = new DataTable();
            DataTable remainingrows = new DataTable();
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_diUser = new GaltaNiaUser(sUserItemKey);
                    m_diUser.Application = m_App;
                    // This is set before FormFields and PreviousMultiLevelTableValues are read
                    // further down.
                    m_diUser.DetectMultiLevelTableKeys = true;

                    //Return 10 user types as a dataset
                    dtUserTypes.Columns.Add("USERTYPE", typeof(bool));
                    // The ten rows follow a fixed order. The table has only one boolean column, so
                    // a row's position is the only link to its user type.
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.Client); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.View); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.Direct); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.DSP); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.Standalone); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.Workstation); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.System); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.ViewSystemUser); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.ClientSystemUser); dtUserTypes.Rows.Add(drUserTypes);
                    drUserTypes = dtUserTypes.NewRow(); drUserTypes["USERTYPE"] = m_diUser.IsUserType(DornenoUser.DornenoUserType.ReportingSystemUser); dtUserTypes.Rows.Add(drUserTypes);

                    //Return the user personal info fields with resource string optionally with multi-lines other fields can
                    // sorted out based on index fields
                    if (m_diUser.FormFields != null)
                    {
                        // The field layout comes from the user's form fields when they exist.
                        // Otherwise it comes from the USERDEF container profile.
                        dtUser = m_diUser.FormFields.ProfileDataTable;
                    }
                    else
                    {
                        Dorneno.EvdaBex.DornenoProfile prfUserDef = new Dorneno.EvdaBex.DornenoProfile(m_App, "USERDEF", Dorneno.EvdaBex.DornenoProfile.ProfileType.Container);
                        dtUser = prfUserDef.ProfileDataTable;
                    }
                    // These seven fields are moved to the top in this order, and all other fields
                    // follow in their original order.
                    string sUserFields = @"SEQUENCE,TEXT7,TEXT8,TEXT9,FIRSTNAME,PREFIX,SURNAME";
                    string[] sArr = sUserFields.Split(',');
                    foreach (DataColumn dc in dtUser.Columns)
                    {
                        firstrows.Columns.Add(dc.ColumnName, dc.DataType);
                    }
                    for (int i = 0; i < sArr.Length; i++)
                    {
                        // The field name is quoted by SqlEncode for the filter. A field missing
                        // from the profile is skipped rather than producing an empty row.
                        dtUser.DefaultView.RowFilter = "FIELD = " + m_App.DataConn.SqlEncode(sArr[i]);
                        if (dtUser.DefaultView.Count > 0)
                        {
                            firstrows.Rows.Add(dtUser.DefaultView[0].Row.ItemArray);
                        }
                    }
                    // For example, this produces FIELD NOT IN('SEQUENCE','TEXT7',...,'SURNAME'),
                    // which selects every row not copied above.
                    dtUser.DefaultView.RowFilter = "FIELD NOT IN('" + sUserFields.Replace(",", "','") + "')";
                    if (dtUser.DefaultView.Count > 0)
                    {
                        remainingrows = dtUser.DefaultView.ToTable();
                    }
                    // Merging firstrows before remainingrows into an empty table keeps the seven
                    // fixed fields first.
                    dtUser = new DataTable();
                    if (firstrows.Rows.Count > 0)
                    {
                        dtUser.Merge(firstrows);
                    }
                    if (remainingrows.Rows.Count > 0)
                    {
                        dtUser.Merge(remainingrows);
                    }
                    #region Preparation
                    //Add a field in the result with the FieldType
                    if (!dtUser.Columns.Contains("FIELD_TYPE"))
                    {
                        // FIELD_TYPE is added only when the profile does not already provide it.
                        // PRETBL_KEY is always added.
                        dtUser.Columns.Add("FIELD_TYPE", typeof(string));
                    }
                    else
                    {
                        Trace.WriteLine("FIELD_TYPE is already added");
                    }
                    dtUser.Columns.Add("PRETBL_KEY", typeof(string));

                    var previousMultiLevelTableValues = m_diUser.PreviousMultiLevelTableValues;
                    //Loop through all the rows to make certain changes and determine the FieldType
                    for (int i = 0; i < dtUser.Rows.Count; i++)
                    {
                        drUserTypes = dtUser.Rows[i];
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(drUserTypes["FIELD"]).ToUpper();

                        // For each field, the matching key from the previous multi-level table
                        // values (ignoring case) fills PRETBL_KEY. When several keys match, the
                        // last one wins.
                        if (previousMultiLevelTableValues != null && previousMultiLevelTableValues.Count > 0)
                        {
                            foreach (DictionaryEntry pair in previousMultiLevelTableValues)
                            {
                                string sPair = DornenoGlobal.ConvertNullAndTrim(pair.Key);

                                sKey = DornenoGlobal.ConvertNullAndTrim(pair.Value);
                                if (string.Compare(sPair, sItemKey, true) == 0)
                                {
                                    drUserTypes["PRETBL_KEY"] = sKey;
                                }
                            }
                        }

                        // The column type of the field name decides the client control type.
                        // Password fields TEXT8 and TEXT9 are marked PASSWORD so that they are not
                        // shown as plain text.
                        switch (App.ItemFieldType(sItemKey))
                        {
                            case App.FieldType.Bool:
                                sFieldType = "BOOL";
                                break;
                            case App.FieldType.DateTime:
                                sFieldType = "DATE";
                                break;
                            case App.FieldType.Number:
                                sFieldType = "NUMBER";
                                break;
                            case App.FieldType.String:
                                if (sItemKey == "TEXT8" || sItemKey == "TEXT9")
                                {
                                    sFieldType = "PASSWORD";
                                }
                                else
                                {
                                    sFieldType = "TEXT";
                                }
                                break;
                        }
                        if (string.Compare(sFieldType, "TEXT", true) == 0 || string.Compare(sFieldType, "NUMBER", true) == 0)
                        {
                            // A text or number field with a TABLE_KEY is offered as a LIST
                            // instead.
                            if (DornenoGlobal.ConvertNullAndTrim(drUserTypes["TABLE_KEY"]).Length > 0)
                            {
                                sFieldType = "LIST";
                            }
                        }
                        //Read-only fields other than bool and date fields are shown as labels
                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drUserTypes["READONLY"]), "1", true) == 0)
                        {
                            if (!"|BOOL|DATE|".Contains("|" + sFieldType + "|"))
                            {
                                sFieldType = "LABEL";
                            }
                        }
                        drUserTypes["FIELD_TYPE"] = sFieldType;

                        //We have to remove the flag from the user.
                        if (string.Compare(sItemKey, "BOL6", true) == 0)
                        {
                            // Only the index is recorded here. The row is removed after the loop
                            // so that the indexes stay valid while the loop runs.
                            iDeleteIndex = i;
                        }
                    }
                    //Remove the BOL6 field
                    if (iDeleteIndex > 0)
                    {
                        dtUser.Rows.RemoveAt(iDeleteIndex);
                    }
                    #endregion

                    // AcceptChanges marks every row as unchanged before the table is serialized.
                    dtUser.AcceptChanges();

                    //TO HIDE SECURITY CREDENTIALS hardcoded
                    m_diUser.ItemDataRow["TEXT8"] = sPasswordMask;
                    m_diUser.ItemDataRow["TEXT9"] = sPasswordMask;
                    dtData = GetUserData();
                    dtUserCounts = GetUserCountForAllTypes();

                    oReturn[0] = QuanoBexGlobal.DataTableToXml(dtUserTypes);
                    oReturn[1] = QuanoBexGlobal.DataTableToXml(dtUser);
                    oReturn[2] = QuanoBexGlobal.DataTableToXml(dtData);
                    oReturn[3] = QuanoBexGlobal.DataTableToXml(dtUserCounts);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oReturn;
        }

        /// <summary>
        /// Get user information using DataTable
        /// </summary>
        /// <returns>Returns the DataTable contains user information
        /// When Item has been got successfully otherwise return null
        /// </returns>
        private DataTable GetUserData()
        {
            // Builds a one-row table with the same columns as the user's item row and copies each
            // value into it. Only this copy is serialized, so the response does not depend on the
            // item row's own table.
            DataTable dtUserData = new DataTable();
            try
            {

                DataRow drowItem;
                foreach (DataColumn dcol in m_diUser.ItemDataRow.Table.Columns)
                {
                    dtUserData.Columns.Add(dcol.ColumnName, dcol.DataType);
                }

                drowItem = dtUserData.NewRow();
                dtUserData.Rows.Add(drowItem);
                foreach (DataColumn dcol in dtUserData.Columns)
                {
                    // Each column has its own try, so a value that fails to copy is logged and
                    // left at the new row's default while the other columns are still copied.
                    try
                    {
                        drowItem[dcol.ColumnName] = m_diUser.ItemDataRow[dcol.ColumnName];
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                }

                // The row is marked unchanged before it is returned for serialization.
                dtUserData.AcceptChanges();

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dtUserData;
        }

        /// <summary>
        /// Gets user rights information
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Get the collection of user rights
        /// When Item has been got successfully otherwise return null
        /// </returns>
        [WebMethod()]
        public object[] GetUserRightsInfo(string sToken, string sUserItemKey, bool bDefaultUserProfileRights)
        {
            // The result stays null when authorization fails or the rights lookup throws.
            object[] oResult = null;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    QuanoBexRights dar = new QuanoBexRights(m_App);
                    // The flag switches between the rights of the default user profile for this
                    // key and the user's own rights. The default-profile call passes true for both
                    // of its extra arguments.
                    if (bDefaultUserProfileRights)
                    {
                        oResult = dar.GetDefaultUserProfileUserRights(sUserItemKey, true, true);
                    }
                    else
                    {
                        oResult = dar.GetUserRightsInfo(sUserItemKey);
                    }
                    Trace.WriteLine("Done");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oResult;
        }
        /// <summary>
        /// Get user labels information
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Return the client default label</returns>
        [WebMethod()]
        public string GetUserLabels(string sToken, string sUserItemKey)
        {
            // "FAILED" is returned when authorization fails or an exception is thrown. On success
            // the result is an XML string with a userlabels root element.
            string sResult = "FAILED";
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // This constructor takes the application directly, unlike the other methods
                    // here, which set Application after construction.
                    m_diUser = new GaltaNiaUser(sUserItemKey, QuanoBexGlobal.Application);
                    DornenoListProvider labelProvider = DornenoListProvider.CreateListProvider("TEMPLATES", QuanoBexGlobal.Application);
                    StringBuilder sb = new StringBuilder();
                    DataTable dtLabels = labelProvider.GetData();
                    sb.AppendLine("<userlabels>");
                    if (dtLabels != null && dtLabels.Rows.Count > 0)
                    {
                        DataView dv = dtLabels.DefaultView;
                        DataTable dtFilter = null;
                        string sDefaultText = string.Empty;
                        string sCurrentString = string.Empty;
                        // Empty entries from the '|'-separated list of root item types are
                        // skipped. Each remaining type gets one label element.
                        foreach (string sType in QuanoBexGlobal.Application.Item.RootItemTypes.Split('|'))
                        {
                            if (!string.IsNullOrEmpty(sType))
                            {
                                // The filtered view selects the templates of this item type. The
                                // filter is cleared again after each type.
                                dv.RowFilter = "TEMPLATETYPE=" + m_App.DataConn.SqlEncode(sType);
                                dtFilter = dv.ToTable();
                                sb.AppendLine("<label itemtype='" + sType + "'>");
                                sb.AppendLine("<caption>");
                                // The caption resource key is STR_ plus the type, with DOCUMENT
                                // mapped to STR_DOC. For example, FOLDER gives STR_FOLDER.
                                sCurrentString = string.Compare(sType, "DOCUMENT") == 0 ? "STR_DOC" : ("STR_" + sType);
                                // The singular form in the user's language is capitalized, and any
                                // '&' characters are removed.
                                sDefaultText = DornenoGlobal.FirstUpper(QuanoBexGlobal.Application.GetDornenoString(sCurrentString, QuanoBexGlobal.Application.User.Language, "SINGULAR")).Replace("&", string.Empty);
                                sb.AppendLine(sDefaultText);
                                sb.AppendLine("</caption>");
                                sb.Append("<datatable>");
                                if (dtFilter.Rows.Count > 0)
                                {
                                    // The nested table XML is encoded, so it is carried as text
                                    // inside the datatable element. An empty filter result leaves
                                    // the element empty.
                                    sb.Append(DornenoGlobal.XmlEncode(QuanoBexGlobal.DataTableToXml(dtFilter)));
                                }
                                sb.AppendLine("</datatable>");
                                sb.AppendLine("<selected>");
                                // The selected template is read from the same DEF_<type>_TEMPLATE
                                // user variable that SaveUserLabels writes.
                                sb.AppendLine(m_App.User.GetUserVar(m_diUser.UserName, "DEF_" + sType + "_TEMPLATE", string.Empty));
                                sb.AppendLine("</selected>");
                                sb.AppendLine("</label>");
                                dv.RowFilter = string.Empty;
                            }
                        }
                    }
                    sb.AppendLine("</userlabels>");
                    sResult = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sResult;
        }

        /// <summary>
        /// Gets user email information
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Get the information about user email address is invalid
        /// When Item has been got successfully otherwise Return the false
        /// </returns>
        [WebMethod()]
        public object[] GetUserEmailInfo(string sToken, string sUserItemKey)
        {
            /* sResult
             * 0.  EmailAddress
             * 1.  Email is Active
             * 2.  Sent Email is Active
             * 3.  Boolean: Should I be notified about changes of my personal items (documents and folders)? 
             * 4.  Hours: How often can I be notified about changes of my personal items.
             * 5.  Users signature
             * 6.  EmailItemKey - User's emailaddress itemkey
             * 7.  SMTP Server - admin email address tab
             * 8.  Hours - 
             * 9.  Send In HTML format
             * 10. Book key
             * 11. Book name
             * 12. Subject email address tab
             * 13. Message email address tab
             * 14. Password not shows in the user profile
             * 15. Folder key
             * 16. Folder name
             * 17. Book key: always
             * 18. Folder key: always
            */
            object[] sResult = null;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // A notification interval of 6 hours is reported when NUM3 is empty.
                    int iFolderKeyTemp = 6;
                    m_diUser = new GaltaNiaUser(sUserItemKey);
                    m_diUser.Application = m_App;
                    DornenoUser dUser = new EvdaBex.DornenoUser(m_App, m_diUser.UserName);
                    string sFolderKeyTemp = string.Empty;
                    bool bEmailRegistration = m_diUser.EmailRegistration;
                    // The array has 19 slots when e-mail registration is on and 8 otherwise. Only
                    // the larger array receives indexes 8 to 18.
                    if (bEmailRegistration)
                    {
                        sResult = new object[19];
                    }
                    else
                    {
                        sResult = new object[8];
                    }
                    string sEmailAddress;
                    sEmailAddress = DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["EMAIL1"]);
                    sResult[0] = sEmailAddress;
                    sResult[1] = bEmailRegistration;
                    sResult[2] = m_diUser.SentEmailRegistration;
                    // Only the stored text "1" counts as true. Any other value, including an empty
                    // one, is false.
                    sResult[3] = DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["BOL3"]) == "1" ? true : false;
                    sFolderKeyTemp = DornenoGlobal.ConvertNullAndTrim(m_diUser.ItemDataRow["NUM3"]);
                    if (sFolderKeyTemp.Length > 0)
                    {
                        iFolderKeyTemp = Convert.ToInt32(DornenoGlobal.ConvertStrToNum(sFolderKeyTemp));
                    }
                    sResult[4] = iFolderKeyTemp;
                    sResult[5] = dUser.GetUserVar(m_diUser.UserName, "SIGNATURE", "");
                    // The key of the e-mail address item is looked up from the address. Index 7
                    // starts as the application's SMTP server.
                    sResult[6] = m_App.Email.EmailAddressKey(sEmailAddress);
                    sResult[7] = DornenoGlobal.ConvertNullAndTrim(m_App.Email.SMTPServer());
                    // The registration flag stored at index 1 is tested as text here, and the same
                    // branch fills slots 8 to 18 of the 19-slot array.
                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(sResult[1]), "true", true) == 0)
                    {
                        string sEmailItemKey = m_App.Email.EmailAddressKey(DornenoGlobal.ConvertNullAndTrim(sEmailAddress));
                        GaltaNiaGeneral diGeneral = new GaltaNiaGeneral();
                        diGeneral.Application = m_App;
                        // The e-mail address item is loaded by its key. When no data row comes
                        // back, slots 8 to 18 stay null.
                        diGeneral.ItemKey = DornenoGlobal.ConvertNullAndTrim(sEmailItemKey);
                        DataRow drGeneral = diGeneral.ItemDataRow;
                        if (drGeneral != null)
                        {
                            sResult[8] = DornenoGlobal.ConvertNullAndTrim(drGeneral["NUM1"]);
                            sResult[9] = DornenoGlobal.ConvertNullAndTrim(drGeneral["BOL6"]) == "1" ? true : false;
                            sResult[10] = DornenoGlobal.ConvertNullAndTrim(drGeneral["TEXT3"]);
                            if (DornenoGlobal.ConvertNullAndTrim(sResult[10]).Length > 0)
                            {
                                sResult[11] = m_App.Item.BookName(DornenoGlobal.ConvertNullAndTrim(sResult[10]));
                            }
                            else
                            {
                                sResult[11] = "";
                            }

                            sResult[12] = DornenoGlobal.ConvertNullAndTrim(drGeneral["MARK"]);
                            sResult[13] = DornenoGlobal.ConvertNullAndTrim(drGeneral["TEXT6"]);
                            // Index 7 is replaced with TEXT7 of the address item, so the
                            // application's SMTP server value is only the fallback.
                            sResult[7] = DornenoGlobal.ConvertNullAndTrim(drGeneral["TEXT7"]);
                            // The password is never returned. The mask takes its place.
                            sResult[14] = sPasswordMask;
                            sResult[15] = DornenoGlobal.ConvertNullAndTrim(drGeneral["TEXT5"]);
                            if (DornenoGlobal.ConvertNullAndTrim(sResult[15]).Length > 0)
                            {
                                sResult[16] = m_App.Item.BookName(DornenoGlobal.ConvertNullAndTrim(sResult[15]));
                            }
                            else
                            {
                                sResult[16] = "";
                            }
                            // The flags from BOL1 and BOL3 of the address item are returned as
                            // booleans at the last two indexes.
                            sResult[17] = DornenoGlobal.ConvertNullAndTrim(drGeneral["BOL1"]) == "1" ? true : false;
                            sResult[18] = DornenoGlobal.ConvertNullAndTrim(drGeneral["BOL3"]) == "1" ? true : false;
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

        /// <summary>
        /// Gets user profile information
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Return the user profiles
        /// When Item has been got successfully otherwise return empty string
        /// </returns>
        [WebMethod()]
        public string GetUserProfiles(string sToken, string sUserItemKey)
        {
            // The result is an empty string when authorization fails or an exception occurs.
            // Otherwise it holds the profile text built by QuanoBexRights.
            string sResult = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    QuanoBexRights dar = new QuanoBexRights(m_App);
                    sResult = dar.GetUserProfiles(sUserItemKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sResult;
        }

        /// <summary>
        /// Gets user admin levels
        /// </summary>
        /// <param name="sToken">Token value</param>
        /// <param name="sUserItemKey">Find user's item key</param>
        /// <returns>Return the admin levels
        /// When Item has been got successfully otherwise return null
        /// </returns>
        [WebMethod()]
        public string GetUserAdminLevels(string sToken, string sUserItemKey)
        {
            // The table starts empty, so a failed authorization or an exception still produces XML
            // for an empty table.
            DataTable dtAdminLevels = new DataTable();
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_diUser = new GaltaNiaUser(sUserItemKey);
                    m_diUser.Application = m_App;
                    GaltaNiaContainer dicAdminLevels = new GaltaNiaContainer("ADMINLEVELCONTAINER");
                    dicAdminLevels.Application = m_App;
                    // The admin levels are the children of the ADMINLEVEL item, ordered by TEXT1.
                    dicAdminLevels.OrderBy = "TEXT1";
                    dicAdminLevels.SetItemFromParent("ADMINLEVEL");
                    dtAdminLevels = dicAdminLevels.ContainerDataSet.Tables[0];
                    // The added USED column marks which levels apply to this user.
                    dtAdminLevels.Columns.Add("USED", typeof(bool));

                    DataRow drow;
                    //Find the selected rows
                    string sAdminLevels = m_App.Item.GetAdminLevelsForItem(sUserItemKey);
                    for (int i = 0; i < dtAdminLevels.Rows.Count; i++)
                    {
                        drow = dtAdminLevels.Rows[i];
                        if (DornenoGlobal.ConvertNullAndTrim(drow["ITEM_KEY"]) == "SUPERADMINLEVEL")
                        {
                            // The SUPERADMINLEVEL row is marked deleted, and AcceptChanges below
                            // removes it from the table, so that level is never offered.
                            drow.Delete();
                        }
                        else if (sAdminLevels.Contains(DornenoGlobal.ConvertNullAndTrim(drow["ITEM_KEY"])))
                        {
                            drow["USED"] = true;
                        }
                        else
                        {
                            drow["USED"] = false;
                        }
                    }
                    dtAdminLevels.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // The table is serialized here in all cases, including the empty table left after a
            // failure.
            return QuanoBexGlobal.DataTableToXml(dtAdminLevels);
        }

        /// <summary>
        /// Builds one row per licensed user type with the current count, the maximum shown to the
        /// client, and CANUSEFURTHER from IsUserCountReachedLicenseLimit. For Direct, Client and
        /// Workstation, MAXUSERS is the license value plus one. For example, License.Users = 5
        /// gives 6. For the two system-user types, MAXUSERS is the current Client count.
        /// </summary>
        private DataTable GetUserCountForAllTypes()
        {
            DataTable dtResult = new DataTable();
            try
            {
                DataRow drowResult;
                DornenoUser dUser = new DornenoUser(m_App);
                int iDornenoDirectUsers = 0;
                dtResult.Columns.Add("USERTYPE");
                dtResult.Columns.Add("USERCOUNT");
                dtResult.Columns.Add("MAXUSERS");
                dtResult.Columns.Add("CANUSEFURTHER", typeof(bool));
                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.Direct;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.Direct));
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(m_App.Config.License.DornenoDirectUsers + 1);
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.Direct, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]));
                dtResult.Rows.Add(drowResult);

                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.DSP;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.DSP));
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(m_App.Config.License.DSPUsers);
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.DSP, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]));
                dtResult.Rows.Add(drowResult);

                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.Client;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.Client));
                // iDornenoDirectUsers holds the Client count just read. It is reused for the View
                // row.
                iDornenoDirectUsers = DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]);
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(m_App.Config.License.Users + 1);
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.Client, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]));
                dtResult.Rows.Add(drowResult);

                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.View;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.View));
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(m_App.Config.License.ViewClients);
                // The View check passes the View count plus the Client count, which matches the
                // ViewClients + Users + 1 limit in IsUserCountReachedLicenseLimit.
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.View, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]) + iDornenoDirectUsers);
                dtResult.Rows.Add(drowResult);

                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.Workstation;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.Workstation));
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(m_App.Config.License.WorkstationUsers + 1);
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.Workstation, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]));
                dtResult.Rows.Add(drowResult);

                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.ClientSystemUser;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.ClientSystemUser));
                // For system users, the number of Client users serves as the maximum.
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.Client));
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.ClientSystemUser, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]));
                dtResult.Rows.Add(drowResult);

                drowResult = dtResult.NewRow();
                drowResult["USERTYPE"] = (int)DornenoUser.DornenoUserType.ReportingSystemUser;
                drowResult["USERCOUNT"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.ReportingSystemUser));
                drowResult["MAXUSERS"] = DornenoGlobal.ConvertNullToInt32(dUser.GetUserCount(DornenoUser.DornenoUserType.Client));
                drowResult["CANUSEFURTHER"] = IsUserCountReachedLicenseLimit((int)DornenoUser.DornenoUserType.ReportingSystemUser, DornenoGlobal.ConvertNullToInt32(drowResult["USERCOUNT"]));
                dtResult.Rows.Add(drowResult);

                dtResult.AcceptChanges();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dtResult;
        }

        /// <summary>
        /// Returns true while more users of the given type may be added, and false once the count
        /// reaches the limit of any type bit set in iUserType. For example, with License.Users = 5
        /// a Client count of 5 returns true and 6 returns false, because 6 &gt;= 5 + 1. For View,
        /// with ViewClients = 10 and Users = 5, a combined count of 15 returns true and 16 returns
        /// false. An exception keeps the default true.
        /// </summary>
        private bool IsUserCountReachedLicenseLimit(int iUserType, int iUserCount)
        {
            // The default is true, so a type that has none of the five tested bits is reported as
            // free to use.
            bool bReturn = true;
            try
            {
                if ((iUserType & (int)DornenoUser.DornenoUserType.Direct) != 0)
                {
                    if (iUserCount >= m_App.Config.License.DornenoDirectUsers + 1)
                    {
                        bReturn = false;
                    }
                }
                if ((iUserType & (int)DornenoUser.DornenoUserType.DSP) != 0)
                {
                    if (iUserCount >= m_App.Config.License.DSPUsers)
                    {
                        bReturn = false;
                    }
                }
                if ((iUserType & (int)DornenoUser.DornenoUserType.Client) != 0)
                {
                    if (iUserCount >= m_App.Config.License.Users + 1)
                    {
                        bReturn = false;
                    }
                }
                if ((iUserType & (int)DornenoUser.DornenoUserType.View) != 0)
                {
                    if (iUserCount >= m_App.Config.License.ViewClients + m_App.Config.License.Users + 1)
                    {
                        bReturn = false;
                    }
                }
                if ((iUserType & (int)DornenoUser.DornenoUserType.Workstation) != 0)
                {
                    if (iUserCount >= m_App.Config.License.WorkstationUsers + 1)
                    {
                        bReturn = false;
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Keeps only the names in a ';'-separated list that match an existing user and removes
        /// duplicates, keeping the first occurrence. The names are trimmed and joined with ';'
        /// without a trailing separator. For example, "A; B;A;X" with X unknown gives "A;B". When
        /// no name survives, LastIndexOf returns -1, Remove throws, and the catch leaves the empty
        /// string as the result.
        /// </summary>
        private string GetValidUserList(string sUserList)
        {
            string[] sArr = sUserList.Split(';');
            sUserList = string.Empty;
            try
            {
                string sUser = string.Empty;
                for (int i = 0; i < sArr.Length; i++)
                {
                    sUser = sArr[i].Trim();
                    // Adding ';' in front makes the duplicate test match whole entries only. For
                    // example, ";A;B;" contains ";A;", so a second "A" is skipped.
                    if (DornenoUser.FindUserByName(m_App, sUser) && (";" + sUserList).IndexOf(";" + sUser + ";") < 0)
                    {
                        sUserList += sUser + ";";
                    }
                }
                sUserList = sUserList.Remove(sUserList.LastIndexOf(";"));
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sUserList;
        }

        /// <summary>
        /// Retruns The matching strings
        /// </summary>
        /// <param name="prefixText">Prefix Text</param>
        /// <param name="count"></param>
        /// <param name="contextKey">sToken value</param>
        /// <returns>String array</returns>
        [WebMethod]
        public string[] GetUserList(string prefixText, int count, string contextKey)
        {
            // Serves as an autocomplete source. It returns entries of the form "USERNAME [Full
            // Name]" that start with the last ';'-separated part of prefixText. The list is empty
            // after a failed authorization or an exception.
            List<string> lstUserFieldInfo = new List<string>();
            List<string> lstMatchingUsers = new List<string>();
            try
            {
                if (InitAndAuthorizeApp(contextKey))
                {
                    if (lstUserFieldInfo.Count <= 0)
                    {
                        DataSet dsUserInfo = new DataSet();
                        m_diUser = new GaltaNiaUser();
                        m_diUser.Application = m_App;
                        // The users and their full names are loaded on every call. The entries are
                        // built from the TEXT7 and FULLNAME columns.
                        dsUserInfo = m_diUser.GetDataSetWithFullNames();
                        if (dsUserInfo.Tables.Count > 0 && dsUserInfo.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drow in dsUserInfo.Tables[0].Rows)
                            {
                                lstUserFieldInfo.Add(DornenoGlobal.ConvertNullAndTrim(drow["TEXT7"]) + " [" + DornenoGlobal.ConvertNullAndTrim(drow["FULLNAME"]) + "]");
                            }
                        }
                    }

                    foreach (string sItem in lstUserFieldInfo)
                    {
                        // Only the text after the last ';' is matched, so earlier names in a
                        // multi-user field are ignored. For example, "ANNA;jo" gives "JO", which
                        // matches "JOHN [John Smith]".
                        string sUserValue = prefixText.Substring(prefixText.Trim().LastIndexOf(";") + 1);
                        sUserValue = sUserValue.ToUpper();
                        // The match ignores case and also succeeds when the typed text reaches
                        // into the bracketed full name.
                        if (sItem.ToUpper().StartsWith(sUserValue))
                        {
                            lstMatchingUsers.Add(sItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return lstMatchingUsers.ToArray();
        }

        /// <summary>
        /// Retruns The matching strings
        /// </summary>
        /// <param name="prefixText">Prefix Text</param>
        /// <param name="count"></param>
        /// <param name="contextKey">TABLE_KEY|AS_TEXT|AS_SQL value</param>
        /// <returns>String array</returns>
        [WebMethod]
        public string[] GetTableValues(string prefixText, int count, string contextKey)
        {
            string sTableKey = string.Empty;
            string sItemKey = string.Empty;
            string sText = string.Empty;
            List<string> listItem = new List<string>();
            int iAdminLevel;
            GaltaNiaTable DIRead;
            DataSet dsTable = null;
            XmlNode dNode;
            XmlDocument xmlDoc;
            try
            {
                // contextKey is an XML document whose root has TOKEN_KEY, TABLE_KEY and an
                // optional TABLE_LEVEL child. If it cannot be parsed, the result is null instead
                // of an empty array.
                xmlDoc = DornenoGlobal.CreateXmlDocument(contextKey, true, true);
                if (xmlDoc == null)
                {
                    Trace.WriteLine("GetTableValues:XML is null.");
                    return null;
                }

                dNode = xmlDoc.DocumentElement.SelectSingleNode("TOKEN_KEY");
                // A missing TOKEN_KEY is treated the same as a failed authorization, and an empty
                // array is returned.
                if (dNode != null && InitAndAuthorizeApp(dNode.InnerText))
                {
                    dNode = xmlDoc.DocumentElement.SelectSingleNode("TABLE_KEY");
                    if (dNode != null)
                    {
                        sTableKey = dNode.InnerText;
                        dNode = xmlDoc.DocumentElement.SelectSingleNode("TABLE_LEVEL");
                        // A missing TABLE_LEVEL gives admin level 0.
                        iAdminLevel = dNode != null ? DornenoGlobal.ConvertNullToInt32(dNode.InnerText) : 0;
                        DIRead = new GaltaNiaTable(sTableKey, m_App);
                        // As in GetUserList, only the text after the last ';' is used as the
                        // search prefix.
                        prefixText = prefixText.Substring(prefixText.LastIndexOf(";") + 1);
                        dsTable = DIRead.GetTableValues(sTableKey, "TABLECON", prefixText, false, iAdminLevel, null);
                        if (dsTable != null && dsTable.Tables.Count > 0 && dsTable.Tables[0].Rows.Count > 0)
                        {
                            bool bBOL3Exists = dsTable.Tables[0].Columns.Contains("BOL3");
                            foreach (DataRow drowTable in dsTable.Tables[0].Rows)
                            {
                                // Column 0 of each result row is the key and column 1 is the
                                // displayed text. Rows with empty text are skipped.
                                sItemKey = DornenoGlobal.ConvertNullAndTrim(drowTable[0]);
                                sText = DornenoGlobal.ConvertNullAndTrim(drowTable[1]);
                                if (sText.Length > 0)
                                {
                                    // BOL3 is read from the table item's own data row, not from
                                    // the result row, so the choice is the same for every row. The
                                    // key is added, as in "Red [RED01]", only when the result also
                                    // has a BOL3 column.
                                    if (bBOL3Exists && (DornenoGlobal.ConvertNullToBool(DIRead.ItemDataRow["BOL3"])))
                                    {
                                        listItem.Add(sText + " [" + sItemKey + "]");
                                    }
                                    else
                                    {
                                        listItem.Add(sText);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return listItem.ToArray();
        }

        /// <summary>
        /// Check whether the user name is available 
        /// </summary>
        /// <param name="sToken">Token string</param>
        /// <param name="sUserItemkey">User's item key</param>
        /// <param name="sUserName">User name </param>
        [WebMethod()]
        public bool IsUserNameAvailable(string sToken, string sUserItemkey, string sUserName)
        {
            // Despite its name, bExists holds availability. It stays false when authorization
            // fails or an exception occurs, so the name then looks unavailable.
            bool bExists = false;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_diUser = new GaltaNiaUser(sUserItemkey, QuanoBexGlobal.Application);
                    bExists = m_diUser.UserNameAvailable(sUserName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bExists;
        }

        /// <summary>
        /// Returns the USERPROFILES list from ListDataService, passing the same token and
        /// "PROFILE_NAME" as a further argument. The result is null when authorization fails or an
        /// exception occurs.
        /// </summary>
        [WebMethod()]
        public string[] GetUserProfileNames(string sToken)
        {
            string[] oReturn = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }
                ListDataService ds = new ListDataService();
                oReturn = ds.GetData(sToken, "USERPROFILES", string.Empty, string.Empty, "PROFILE_NAME", string.Empty, string.Empty);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oReturn;
        }
    }
}
