// The catalogue's access roles as user profiles (USERPROFILE rows, mapped by the catalogue's id in the mapping's
// userprofile table) and the rights they get on case type books (ITEMPROFILE_USER rows): the synchronisation calls
// UserProfile and no file declares it, so it is written from its callers and the rights ApprovalRoute writes
// (5CAD: all rights, 1N: none, 5R: read).
using System;
using System.Data;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.Ztc.D5SyncCore
{
    public class UserProfile
    {
        private const string ALLRIGHTS = "5CAD";
        private const string NORIGHTS = "1N";
        private const string READRIGHTS = "5R";
        private readonly App m_App;

        public UserProfile(App app)
        {
            m_App = app;
        }

        /// <summary>Makes or renames the user profile of each access role (AccessRoles/AccessRole: Id, Name) and maps it.</summary>
        internal void LoadUserProfiles(string sAccessRolesXml)
        {
            try
            {
                if (string.IsNullOrEmpty(sAccessRolesXml))
                    return;
                var xd = new XmlDocument();
                xd.LoadXml(sAccessRolesXml);
                foreach (XmlNode xnRole in xd.SelectNodes("/AccessRoles/AccessRole"))
                {
                    string sId = Global.GetAttributeValue(xnRole.Attributes, "Id");
                    string sName = Global.GetAttributeValue(xnRole.Attributes, "Name");
                    if (sId.Length == 0 || sName.Length == 0)
                        continue;
                    string sKey;
                    if (!MappingField.UserProfileExists(sId, out sKey) || string.IsNullOrEmpty(sKey))
                    {
                        if (!DornenoUserProfile.FindByName(m_App, sName, out sKey))
                        {
                            sKey = DornenoGlobal.DornenoGetUID();
                            m_App.DataConn.SqlExec(Command("INSERT INTO USERPROFILE (USERPROFILE_KEY, PROFILE_NAME) VALUES (@p0, @p1)", sKey, sName));
                        }
                        MappingField.AddUserProfile(sId, sKey);
                    }
                    else
                    {
                        m_App.DataConn.SqlExec(Command("UPDATE USERPROFILE SET PROFILE_NAME = @p0 WHERE USERPROFILE_KEY = @p1", sName, sKey));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>The book's rights from the case type's access rights (AccessRight with its AccessRole): all rights, or
        /// none where NoAccess is set; bReplace drops the book's other rights first.</summary>
        internal void SetUserProfileRights(XmlNodeList xnlAccessRights, string sBookKey, string sItemType, bool bNewBook, bool bReplace)
        {
            try
            {
                if (bReplace && !bNewBook)
                    m_App.DataConn.SqlExec(Command("DELETE FROM ITEMPROFILE_USER WHERE ITEM_KEY = @p0 AND USERPROFILE_KEY IS NOT NULL", sBookKey));
                foreach (XmlNode xnRight in xnlAccessRights)
                {
                    string sProfileKey = GetUserProfileKey(xnRight);
                    if (sProfileKey.Length > 0)
                        SetRights(sBookKey, sProfileKey, DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xnRight.Attributes, "NoAccess")) ? NORIGHTS : ALLRIGHTS);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>The roles of the access rights may only read the book (a case type that is gone but still holds cases).</summary>
        internal void SetReadRights(string sBookKey, string sItemType, XmlNodeList xnlAccessRights)
        {
            try
            {
                foreach (XmlNode xnRight in xnlAccessRights)
                {
                    string sProfileKey = GetUserProfileKey(xnRight);
                    if (sProfileKey.Length > 0)
                        SetRights(sBookKey, sProfileKey, READRIGHTS);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>Every mapped user profile gets all rights on the book.</summary>
        internal void AssignRights(string sBookKey)
        {
            try
            {
                foreach (string sProfileKey in MappingField.GetAllUserProfiles())
                    SetRights(sBookKey, sProfileKey, ALLRIGHTS);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>The user profile of an access right: its role's mapped id, else the profile of the role's name.</summary>
        private string GetUserProfileKey(XmlNode xnRight)
        {
            XmlNode xnRole = xnRight.SelectSingleNode("AccessRole");
            string sKey;
            string sId = xnRole == null ? Global.GetAttributeValue(xnRight.Attributes, "AccessRoleId") : Global.GetAttributeValue(xnRole.Attributes, "Id");
            if (sId.Length > 0 && MappingField.UserProfileExists(sId, out sKey) && !string.IsNullOrEmpty(sKey))
                return sKey;
            string sName = xnRole == null ? string.Empty : Global.GetAttributeValue(xnRole.Attributes, "Name");
            return sName.Length > 0 && DornenoUserProfile.FindByName(m_App, sName, out sKey) ? sKey : string.Empty;
        }

        /// <summary>A statement with its values as parameters (@p0, @p1...) on the application's connection.</summary>
        private IDbCommand Command(string sSql, params object[] aoValues)
        {
            IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
            cmd.CommandText = sSql;
            for (int i = 0; i < aoValues.Length; i++)
            {
                IDbDataParameter par = cmd.CreateParameter();
                par.ParameterName = "@p" + i;
                par.Value = aoValues[i] ?? string.Empty;
                cmd.Parameters.Add(par);
            }
            return cmd;
        }

        private void SetRights(string sBookKey, string sProfileKey, string sRights)
        {
            if (m_App.DataConn.SqlExec(Command("UPDATE ITEMPROFILE_USER SET ITEMRIGHT_KEY = @p0 WHERE ITEM_KEY = @p1 AND USERPROFILE_KEY = @p2", sRights, sBookKey, sProfileKey)) < 1)
                m_App.DataConn.SqlExec(Command("INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY) VALUES (@p0, @p1, @p2, @p3)",
                    DornenoGlobal.DornenoGetUID(), sBookKey, sRights, sProfileKey));
        }
    }
}
