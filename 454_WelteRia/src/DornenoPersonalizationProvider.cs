using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.ADFS;

namespace WelteRia
{
    public class DornenoPersonalizationProvider : PersonalizationProvider
    {
        #region M E M B E R   V A R I A B L E S
        string m_sApplicationName = string.Empty;
        static bool m_bResettingPersonalization;
        public static bool ResettingPersonalization
        {
            get { return DornenoPersonalizationProvider.m_bResettingPersonalization; }
            set { DornenoPersonalizationProvider.m_bResettingPersonalization = value; }
        }
        #endregion
        #region P U B L I C   M E T H O D S
        // Overrides
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
        }
        #endregion
        #region P U B L I C   P R O P E R T I E S
        public override string ApplicationName
        {
            get { return m_sApplicationName; }
            set { m_sApplicationName = value; }
        }
        public override PersonalizationStateInfoCollection FindState(PersonalizationScope scope, PersonalizationStateQuery query, int pageIndex, int pageSize, out int totalRecords)
        {
            totalRecords = 1;
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public override int GetCountOfState(PersonalizationScope scope, PersonalizationStateQuery query)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        protected override void LoadPersonalizationBlobs(WebPartManager webPartManager, string path, string userName, ref byte[] sharedDataBlob, ref byte[] userDataBlob)
        {
            // ADFS (and MideTec) prior to Dorneno Online 5.3 didn't use UserRelationType.Login to determine roles externally, so
            // in Dorneno Web they stored personalization with usernames from UserIdentity.NormalizeJoinLoginName. So use the same
            // scheme here to make legacy personalization migration easier for new installations.
            userName = UserIdentity.NormalizeJoinLoginName(userName);

            if (ResettingPersonalization)
            {
                try
                {
                    ResetPersonalizationState(webPartManager);
                    sharedDataBlob = null;
                    userDataBlob = null;
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
            else if (DornenoApp != null)
            {
                // Retrieve shared state.
                string shared_state = DornenoApp.Config.GetGlobalMemo(BuildId(path, null), false);
                if (shared_state != string.Empty)
                {
                    sharedDataBlob = Convert.FromBase64String(shared_state);
                }

                // Retrieve user state.
                if (userName != null)
                {
                    string user_state = string.Empty;
                    if (DornenoApp.DataConn.DbType == DbProvider.SQLServer &&
                        string.Compare(userName, userName.ToLower()) != 0)
                    {
                        // retrieve the user state for a badly stored UPPER CASE username
                        // when the DB is CaseSensitive
                        user_state = DornenoApp.Config.GetGlobalMemo(BuildId(path, userName, false), false);
                    }
                    if (user_state.Length == 0)
                    {
                        user_state = DornenoApp.Config.GetGlobalMemo(BuildId(path, userName, true), false);
                    }
                    else
                    {
                        // remove the stored user state for a badly stored UPPER CASE username
                        // when the DB is CaseSensitive
                        SavePersonalizationBlob(webPartManager, path, userName, Convert.FromBase64String(user_state));
                    }
                    try
                    {
                        if (user_state.Length > 0)
                        {
                            userDataBlob = Convert.FromBase64String(user_state);
                        }
                    }
                    catch
                    {
                        userDataBlob = null;
                    }
                }
            }
        }
        protected override void ResetPersonalizationBlob(WebPartManager webPartManager, string path, string userName)
        {
            try
            {
                // ADFS (and MideTec) prior to Dorneno Online 5.3 didn't use UserRelationType.Login to determine roles externally, so
                // in Dorneno Web they stored personalization with usernames from UserIdentity.NormalizeJoinLoginName. So use the same
                // scheme here to make legacy personalization migration easier for new installations.
                userName = UserIdentity.NormalizeJoinLoginName(userName);

                int iAffectedRows = DornenoApp.DataConn.SqlExec(string.Format("DELETE FROM GLOBALMEMO WHERE {0}={1}", DornenoApp.DataConn.UpperWhenNeeded("SESSION_VARIABLE"), DornenoApp.DataConn.SqlEncode(BuildId(path, userName, true))));
                Trace.WriteLine("ResetPersonalizationBlob(" + path + ", " + userName + ") Affected records: " + iAffectedRows.ToString());
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public override int ResetState(PersonalizationScope scope, string[] paths, string[] usernames)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int ResetUserState(string path, DateTime userInactiveSinceDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void SavePersonalizationBlob(WebPartManager webPartManager, string path,
            string userName, byte[] dataBlob)
        {
            // ADFS (and MideTec) prior to Dorneno Online 5.3 didn't use UserRelationType.Login to determine roles externally, so
            // in Dorneno Web they stored personalization with usernames from UserIdentity.NormalizeJoinLoginName. So use the same
            // scheme here to make legacy personalization migration easier for new installations.
            // A null name (shared scope) stays null, so the shared key is used.
            userName = userName == null ? null : UserIdentity.NormalizeJoinLoginName(userName);

            string sKey = BuildId(path, userName, true);
            DornenoApp.Config.SetGlobalMemo(sKey, Convert.ToBase64String(dataBlob), false);

            if (DornenoApp.DataConn.DbType == DbProvider.SQLServer)
            {
                // delete the user state for a badly stored UPPER CASE username
                // when the DB is CaseSensitive
                DornenoApp.DataConn.SqlExec(
                    "DELETE FROM GLOBALMEMO WHERE " + DornenoApp.DataConn.UpperWhenNeeded(DornenoApp.DataConn.RTrimWhenNeeded("SESSION_VARIABLE")) + "=" +
                    DornenoApp.DataConn.SqlEncode(sKey.ToUpper()) + " AND " + DornenoApp.DataConn.RTrimWhenNeeded("SESSION_VARIABLE")  + "<>" +
                    DornenoApp.DataConn.SqlEncode(sKey));
            }
        }
        private App DornenoApp
        {
            get
            {
                return DornenoGlobal.GetWebAppObject(
                    HttpContext.Current,
                    GetType().ToString(),
                    DornenoGlobal.WebAppCacheProperties.DoNotUseAppId);
            }
        }
        // to facilitate a case sensitive security provider which
        // fails in encoding uppercase/lowercase to upper/lower:
        private string BuildId(string path, string userName)
        {
            return BuildId(path, userName, false);
        }
        private string BuildId(string path, string userName, bool bEnforceCaseForUserName)
        {
            if (bEnforceCaseForUserName && userName != null)
            {
                userName = userName.ToLower();
            }
            path = path.ToLower().Replace("dashboard.aspx", "default.aspx");
            if (userName == null)
            {
                return ("p53_shared-" + m_sApplicationName + "|" + path);
            }
            else
            {
                return ("p53-" + m_sApplicationName + "|" + path + "|" + userName);
            }
        }
        #endregion
    }
}
