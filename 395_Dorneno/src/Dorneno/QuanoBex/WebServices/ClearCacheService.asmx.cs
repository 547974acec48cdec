/*
 * Lets an authorized caller reset the application cache and records the reset in the audit trail.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using Dorneno.DornenoApp;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
    [ScriptService]
	public class ClearCacheService : System.Web.Services.WebService
	{
        private App m_App;

        [WebMethod]
        public string GetToken()
        {
            string szToken = QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
            return szToken;
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            bool result = QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
            return result;
        }

        /// <summary>
        /// Returns true only when authorization, the reset and the audit commit all succeed. The
        /// count returned by CacheResetAll is stored as AffectedRecords in the same audit
        /// transaction.
        /// </summary>
        [WebMethod]
        public bool CacheResetAll(string sToken)
        {
            bool bResult = false;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_App.Audit.Data.StartAuditTransaction("ClearCache", string.Empty);

                    var iResult = m_App.Cache.CacheResetAll();

                    m_App.Audit.Data.AddAuditData("AffectedRecords", iResult.ToString(), null, null);

                    m_App.Audit.Data.CommitAuditTransaction();
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

	}
}
