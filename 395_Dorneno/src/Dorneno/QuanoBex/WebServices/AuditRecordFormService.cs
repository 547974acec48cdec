/*
 * Provides the web methods behind the audit trail form: reading audit type and status values,
 * switching audit settings, listing trail names, users and profiles, and reading or deleting saved
 * reports. Tokens here have two pipe-separated parts, the IP-derived token and a timestamp, and
 * InitAndAuthorizeApp checks only the first part. Changing settings and deleting a report also
 * require GetAuthenticationStatus, which compares a per-user variable with the full token.
 * AuthenticateUser sets that variable after a successful password login, or for AD users returns
 * an approval URL instead. Errors are traced and turned into empty, false or "0" results, except
 * in SetAuditData, which rethrows.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.ADFS;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.dorneno.nl/QuanoBex/WebServices")]
    [ScriptService]
    public class AuditRecordFormService : System.Web.Services.WebService
    {
        private App m_App;
        /// <summary>
        /// Name of the user variable that holds the full token of that user's last successful
        /// audit-trail authentication.
        /// </summary>
        private readonly string AUDITTRAILAUTH = "AUDITTRAILAUTH";
        [WebMethod]
        public string GetToken()
        {
            // The current server time is appended, so each call yields a different full token;
            // since GetAuthenticationStatus compares full tokens, a user must authenticate again
            // for each newly fetched token.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context)) + "|" + DornenoGlobal.TimestampString(System.DateTime.Now);
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            bool bResult = false;
            string[] arrTokenString = sToken.Split('|');          //Split the token into itsown token alnd the client time.
            // Any other number of parts, such as a token without the timestamp, is rejected
            // without calling QuanoBexGlobal.
            if (arrTokenString.Length != 2) 
            {
                bResult = false;
            }
            else 
            {
                bResult = QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, arrTokenString[0], Context);
            }
            return bResult;
        }

        [WebMethod]
        public string GetAuditTypeStatusValue(string sToken)
        {
            string sResult = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    System.Data.DataTable table = new DornenoAuditRecord(m_App).GetAuditTypeStatusValue();                    
                    sResult = QuanoBexGlobal.DataTableToXml(table);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sResult;
        }

        [WebMethod]
        public bool SetAuditStatus(string sToken, string sAuditValue, string sUserName)
        {
            bool bResult = false;
            try
            {
                // Both checks must pass: the token must authorize, and the named user must hold
                // this exact token in their AUDITTRAILAUTH variable.
                if (InitAndAuthorizeApp(sToken) && GetAuthenticationStatus(sToken, sUserName))
                {
                    // The configuration is changed before the audit entry is written, so if
                    // SetAuditData throws the new setting stays in place while the method returns
                    // false.
                    m_App.Config.SetAuditStatus(sAuditValue);
                    SetAuditData(sAuditValue);
                    bResult = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bResult;
        }

        private void SetAuditData(string sAuditValue)
        {
            try
            {
                string sSetValue = string.Empty;

                DornenoGlobal.AddPipeIfMissing(ref sAuditValue);

                m_App.Audit.Data.StartAuditTransaction("AuditSettings", "DORNENO_AUDIT");


                // Writes one INFO_ entry per AuditType member: "1" when the value is exactly |NO|
                // (case-insensitive) or contains the member's name between pipes, otherwise "0".
                // Example: a value |X| gives INFO_X=1 and 0 for every other member.
                foreach (string sIter in Enum.GetNames(typeof(App.AuditType)))
                {
                    if (string.Compare(sAuditValue, "|NO|", true) == 0)
                    {
                        sSetValue = "1";
                    }
                    else if (sAuditValue.IndexOf("|" + sIter + "|", StringComparison.InvariantCultureIgnoreCase) > -1)
                    {
                        sSetValue = "1";
                    }
                    else
                    {
                        sSetValue = "0";
                    }
                    m_App.Audit.Data.AddAuditData("INFO_" + sIter, sSetValue);
                }

                m_App.Audit.Data.CommitAuditTransaction(null);

            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                // Rethrowing lets SetAuditStatus's catch return false instead of true.
                throw;
            }
        }


        [WebMethod]
        public string[] GetAuditTrailInfo(string sToken)
        {
            // Slot 0 receives the trail names, slot 1 the user list XML and slot 2 the user
            // profile list XML; all three stay null when authorization fails.
            string[] sResult = new string[3];
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    DornenoAuditRecord dornenoAuditRecord = new DornenoAuditRecord(m_App);
                    sResult[0] = dornenoAuditRecord.GetAuditTrailNameList();
                    sResult[1] = QuanoBexGlobal.DataTableToXml(dornenoAuditRecord.GetUserList());
                    DataTable listTable = DornenoListProvider.CreateListProvider("USERPROFILES", m_App).GetData();
                    if (listTable != null) 
                    {
                        // A null table skips the rename and is still passed to DataTableToXml.
                        listTable.Columns["PROFILE_NAME"].ColumnName = "TEXT1";
                    }
                    sResult[2] = QuanoBexGlobal.DataTableToXml(listTable);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sResult;
        }

        [WebMethod]
        public string GetExistingReport(string sToken, string sReportName)
        {
             string sResult = string.Empty;
             try
             {
                 if (InitAndAuthorizeApp(sToken))
                 {
                     DornenoAuditRecord dornenoAuditRecord = new DornenoAuditRecord(m_App);
                     sResult = dornenoAuditRecord.GetAuditReportByName(sReportName);
                 }
             }
             catch (Exception exc)
             {
                 Trace.WriteLine(exc);
             }
             return sResult;
        }

        [WebMethod]
        public string DeleteExistingReport(string sToken, string sReportName,string sUserName)
        {
            try
            {
                if( InitAndAuthorizeApp(sToken)&& GetAuthenticationStatus(sToken,sUserName))
                {
                    DornenoAuditRecord dornenoAuditRecord = new DornenoAuditRecord(m_App);
                    // The report name is returned only when the deletion succeeded; every other
                    // outcome returns an empty string.
                    if( dornenoAuditRecord.DeleteAuditReport(sReportName)) return sReportName;
                }
            }
            catch(Exception exc)
            {
                Trace.Write(exc);
            }
            return string.Empty;
        }

        [WebMethod]
        public string AuthenticateUser(string sToken, string sUserName, string sPassword)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Any earlier authentication for this user is cleared first, so a failed or
                    // redirected attempt leaves the user unauthenticated.
                    m_App.User.DeleteUserVar(sUserName, AUDITTRAILAUTH);
                    DornenoUser dornenoUser = new DornenoUser(m_App, UserIdentity.NormalizeJoinLoginName(sUserName));
                    if (dornenoUser.IsAdminUser())
                    {
                        // AD users are not checked against a password here; they get an approval
                        // URL that leads back to AuditRecord.aspx with an auth code, its time and
                        // the URL-encoded token.
                        if (CommonWeb.IsADUser(dornenoUser))
                        {
                            string sAuthTime;
                            string sAuthCode = CommonWeb.AdfsAuthToken(dornenoUser.UserName, out sAuthTime);
                            string sReturnUrl = string.Format("AuditRecord.aspx?auth={0}&t={1}&token={2}", sAuthCode, sAuthTime, DornenoGlobal.UrlEncode(sToken));
                            string sEmailAddress = sUserName.IndexOf('@') > 0 ? sUserName : dornenoUser.EmailAddress;    // If user logged in using email (always a AD user), use that instead of the SAW username which is their MAIL-nickname.
                            return CommonWeb.ApprovalAuthUrlForAD(m_App, sReturnUrl, true, sEmailAddress);
                        }
                        else
                        {
                            if (dornenoUser.Login(sUserName, sPassword) == LoginResult.Success)
                            {
                                // The full token is stored so GetAuthenticationStatus can later
                                // match it; "1" means success, and "0" covers every other outcome,
                                // including non-admin users.
                                m_App.User.SetUserVar(sUserName, AUDITTRAILAUTH, sToken);
                                return "1";
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return "0";
        }

        [WebMethod]
        public bool GetAuthenticationStatus(string sToken, string sUserName)
        {
            bool bReturn = false;
            try
            {
                if (InitAndAuthorizeApp(sToken) && !String.IsNullOrEmpty(sUserName))
                {
                    // The default "0" never matches, because a token that passed
                    // InitAndAuthorizeApp holds a pipe; the user name is trimmed here but not when
                    // the variable is set or deleted.
                    bReturn = (String.Compare(m_App.User.GetUserVar(sUserName.Trim(), AUDITTRAILAUTH, "0"), sToken) == 0);
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return bReturn;
        }

        /// <summary>Return true if the specified user name is an ADFS user.</summary>
        [WebMethod]
        public bool IsAdfsUser(string sToken, string sUserName)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    return CommonWeb.IsADUser(new DornenoUser(m_App, UserIdentity.NormalizeJoinLoginName(sUserName)));
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return false;
        }
    }
}
