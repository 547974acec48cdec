/*
 * Checks logins against the EMPLOYEE table, with a remote license lookup as a second route.
 * ValidateUser compares the MD5 hash of the given password with the stored EMPLOYEE_PWD. When they
 * do not match, it builds a lookup URL, fetches it through GetWebResponse and accepts the user
 * when the returned XML has non-empty /LICENSE/COMPANY text. The raw XML is then kept in
 * XmlResponse. ChangePassword depends on ValidateUser; DeleteUser and ChangePassword issue
 * single-row SQL statements. Several membership members throw NotImplementedException.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Security;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using System.Collections;

namespace WelteRia
{
    public class DornenoMembershipProviderDornenoOnline : DornenoMembershipProvider
    {
        #region M E M B E R   V A R I A B L E S
        /// <summary>
        /// Employee row for UserName, loaded on the first DataRow read and then reused.
        /// </summary>
        private DataRow m_oDataRow;
        private string m_sUsername = string.Empty;
        private string m_sPassword = string.Empty;
        /// <summary>
        /// Placed in the runtime cache by InsertSettingsIntoCache.
        /// </summary>
        private Hashtable m_htSettings;
        /// <summary>
        /// Cleared at the start of every ValidateUser call and filled only after a remote response
        /// parses as XML.
        /// </summary>
        private string m_sXmlResponse = string.Empty;
        #endregion
        #region P R I V A T E   P R O P E R T I E S
        // Methods and Properties
        private DataRow DataRow
        {
            get
            {
                // The query runs once; later reads return the cached row until the setter replaces
                // it. Setting null makes the next read query again.
                if (m_oDataRow == null)
                {
                    m_oDataRow = DornenoApp.DataConn.SqlFirstRow("SELECT * FROM EMPLOYEE WHERE EMPLOYEE_UID = " + DornenoApp.DataConn.SqlEncode(UserName));
                }
                return m_oDataRow;
            }
            set
            {
                m_oDataRow = value;
            }
        }
        private string UserName
        {
            get { return m_sUsername; }
            set { m_sUsername = value; }
        }

        private string PasswordField
        {
            get
            {
                // Filled from the row only while still empty and only when the stored value is
                // non-blank after trimming. The untrimmed value is what gets stored.
                if (string.IsNullOrEmpty(m_sPassword) && Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(DataRow["EMPLOYEE_PWD"]).Length > 0)
                {
                    m_sPassword = DataRow["EMPLOYEE_PWD"].ToString();
                }
                return m_sPassword;
            }
        }
        public string XmlResponse
        {
            get { return m_sXmlResponse; }
        }
        #endregion
        #region P R I V A T E   M E T H O D S
        private void InsertSettingsIntoCache()
        {
            // Sliding expiration of five minutes: each access extends the entry, and there is no
            // absolute expiry.
            System.Web.HttpRuntime.Cache.Insert("DECOSLB_DornenoMembershipDornenoOnlineProviderSettings", m_htSettings, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0));
        }
        private string GetLicenseLookupUrl(string sPartnerLicense, string sPassword)
        {
            // Both values are escaped and null becomes empty. The trailing current time makes each
            // URL distinct from the previous one.
            return "https://license.example/weblic3.asp?LOGIN=" + Uri.EscapeDataString(sPartnerLicense ?? string.Empty) + "&PASS=" + Uri.EscapeDataString(sPassword ?? string.Empty) + "&dt=" + DateTime.Now.ToString();
        }
        /// <summary>
        /// Returns the body decoded as UTF-8, or an empty string if anything fails; the exception
        /// is only traced.
        /// </summary>
        private string GetWebResponse(string sUrl)
        {
            string sXMLResponse = string.Empty;
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(sUrl);
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();

                Stream respStream = resp.GetResponseStream();
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader respStreamReader = new StreamReader(respStream, enc);
                sXMLResponse = respStreamReader.ReadToEnd();
                respStreamReader.Close();
                resp.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sXMLResponse;
        }
        #endregion
        #region P U B L I C   M E T H O D S
        public override bool ValidateUser(string sUserName, string sPassword)
        {
            try
            {
                // Clears the previous call's response, so XmlResponse never carries a stale
                // document into a new attempt.
                m_sXmlResponse = string.Empty;
                // A null or empty password skips both checks and ends at return false.
                if (string.IsNullOrEmpty(sPassword) == false)
                {
                    string sSql = "SELECT EMPLOYEE_PWD FROM EMPLOYEE WHERE EMPLOYEE_UID = " + DornenoApp.DataConn.SqlEncode(sUserName);
                    string licensePassword = DornenoApp.DataConn.SqlFirstString(sSql);
                    // The comparison ignores case, so a hex digest stored in upper or lower case
                    // matches. A missing or empty stored value falls through to the remote lookup.
                    if (string.IsNullOrEmpty(licensePassword) == false
                        && string.Compare(CalculateMD5Hash(sPassword), licensePassword, true) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        // Now check with DornenoOnline (MideTec)
                        string sResult = GetWebResponse(GetLicenseLookupUrl(sUserName, sPassword));
                        // An empty result, which is what GetWebResponse returns on failure, or the
                        // literal ERROR (any case) skips parsing and leads to false.
                        if (sResult.Length > 0 && string.Compare(sResult, "ERROR", true) != 0)
                        {
                            // Parse the result
                            XmlDocument oResults = new XmlDocument();
                            // Malformed XML throws here and is caught below, so XmlResponse stays
                            // empty and the result is false.
                            oResults.LoadXml(sResult);
                            m_sXmlResponse = sResult;
                            XmlNode oCompanyNode = oResults.SelectSingleNode("/LICENSE/COMPANY");
                            if (oCompanyNode != null)
                            {
                                // Succeeds only when COMPANY has text. A missing node falls
                                // through to false.
                                return (oCompanyNode.InnerText.Length > 0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in SQL, the web request or the XML parsing, is traced and
                // the method returns false.
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        public override bool ChangePassword(string sUserName, string sOldPassword, string sNewPassword)
        {
            // The old password may be accepted through the remote lookup even for a user with no
            // EMPLOYEE row. The UPDATE then affects 0 rows and the method returns false.
            if (ValidateUser(sUserName, sOldPassword))
            {
                string sSql = "UPDATE EMPLOYEE SET " +
                                "EMPLOYEE_PWD = " + DornenoApp.DataConn.SqlEncode(CalculateMD5Hash(sNewPassword)) +
                                " WHERE EMPLOYEE_UID = " + DornenoApp.DataConn.SqlEncode(sUserName);
                // Only exactly one updated row counts as success; 0 rows (unknown user) or several
                // rows return false.
                if (DornenoApp.DataConn.SqlExec(sSql) == 1)
                {
                    return true;
                }
            }
            return false;
        }
        public override bool ChangePasswordQuestionAndAnswer(string sUserName, string sPassword, string sNewPasswordQuestion, string sNewPasswordAnswer)
        {
            throw new NotImplementedException();
        }
        public override MembershipUser CreateUser(string sUserName, string sPassword, string sEmail, string sPasswordQuestion,
                                                    string sPasswordAnswer, bool bIsApproved, object oProviderUserKey,
                                                    out MembershipCreateStatus status)
        {
            throw new NotImplementedException();
        }
        public override bool DeleteUser(string sUserName, bool deleteAllRelatedData)
        {
            try
            {
                string sSql = string.Empty;
                // The linked CONTACT row is deleted first. If that delete does not hit exactly one
                // row, the method returns false before the employee is touched. The two deletes
                // are separate statements.
                if (deleteAllRelatedData)
                {
                    sSql = "SELECT CONTACT_KEY FROM EMPLOYEE WHERE EMPLOYEE_UID = " + DornenoApp.DataConn.SqlEncode(sUserName);
                    string strContactKey = DornenoApp.DataConn.SqlFirstString(sSql);
                    if (strContactKey != null && strContactKey.Length > 0)
                    {
                        sSql = "DELETE FROM CONTACT WHERE CONTACT_KEY = " + DornenoApp.DataConn.SqlEncode(strContactKey);
                        if (DornenoApp.DataConn.SqlExec(sSql) != 1)
                        {
                            return false;
                        }
                    }
                }
                sSql = "DELETE FROM EMPLOYEE WHERE EMPLOYEE_UID = " + DornenoApp.DataConn.SqlEncode(sUserName);
                // An unknown user (0 rows) or a name matching several rows returns false, even if
                // the contact row was already deleted.
                if (DornenoApp.DataConn.SqlExec(sSql) != 1)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public override string ResetPassword(string sUserName, string sAnswer)
        {
            throw new NotImplementedException();
        }
        public override MembershipUser GetUser(string sUserName, bool bUserIsOnline)
        {
            throw new NotImplementedException();
        }
        public override void UpdateUser(MembershipUser muUser)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The remaining flags are fixed values, independent of configuration.
        /// </summary>
        public override bool RequiresQuestionAndAnswer
        {
            get { return true; }
        }
        public override bool EnablePasswordReset
        {
            get { return true; }
        }

        public override bool EnablePasswordRetrieval
        {
            get { return false; }
        }

        public override bool RequiresUniqueEmail
        {
            get { return false; }
        }
        #endregion
    }
}
