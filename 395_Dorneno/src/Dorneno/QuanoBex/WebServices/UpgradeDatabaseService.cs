using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Diagnostics;
using System.Web.Services;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// Web methods related to upgrading the database.
    /// </summary>
    [System.Web.Services.WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
    [System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class UpgradeDatabaseService : System.Web.Services.WebService
    {
        /// <summary>
        /// Class instance which is required to get / set item details.
        /// </summary>
        private App m_App;

        public UpgradeDatabaseService()
        {
        }

        /// <summary>
        /// Gets a token which can be used to authenticate a user with instead of keeping the password in memory.
        /// </summary>
        /// <returns></returns>
        [WebMethod()]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Creates connection to the DataConnect database and call the VerifyIndex method from there.
        /// </summary>
        /// <param name="sToken">Client Token</param>
        /// <returns>List of queries.</returns>
        [WebMethod(Description = "Web method to get the list of queries of the missing indexes.")]
        public string VerifyIndex(string sToken)
        {
            string sResult = string.Empty;
            try
            {
                // Failed authorization returns an empty string, the same as when no index is
                // missing.
                if (InitAndAuthorizeApp(sToken))
                {
                    // Carriage-return line-feed pairs are removed so the statements come back on a
                    // single line; a bare line feed is kept.
                    sResult = m_App.DataConn.VerifyIndexes().Replace("\r\n", "");
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
                throw;
            }

            return sResult;
        }
    }
}
