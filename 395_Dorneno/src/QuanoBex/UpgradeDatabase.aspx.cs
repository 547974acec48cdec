/*
 * Admin page that reports whether the database schema and its indexes are current. Page_Load makes
 * two localized strings available as client-side variables for a confirmation popup.
 * DisplayStatusMsg and DisplayIndexStatusMsg return status messages. When no work is needed they
 * also register startup scripts that disable the matching upgrade buttons.
 */
using System;
using System.Data.OleDb;
using System.Web.UI;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;

namespace QuanoBex
{
    public partial class UpgradeDatabase : AdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string sVerifyIndexConfirmationMsg = Resources.LoadString("DATABASE_INDEX_VERIFICATION_CONFIRMATION_MSG");
            string sHeader = Resources.LoadString("DATABASE_INDEX_VERIFICATION");
            // Exposes the texts as the globals m_VerifyIndexConfirmationMsg and
            // m_VerifyIndexPopUpHeader; the final true makes ASP.NET add the script tags.
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "UpgradeDatabase", "var m_VerifyIndexConfirmationMsg='" + sVerifyIndexConfirmationMsg + "'; var m_VerifyIndexPopUpHeader ='" + sHeader + "';",true);
        }

        /// <summary>
        /// Fills %1 with the current version and, when an upgrade is due, %2 with the target, both
        /// formatted for display. On any error it returns an empty string.
        /// </summary>
        public string DisplayStatusMsg()
        {
            string sResult = string.Empty;
            try
            {
                string sCurrentDatabaseVersion = QuanoBexGlobal.Application.DataConn.CurrentDatabaseVersion;
                string sTargetDatabaseVersion = QuanoBexGlobal.Application.DataConn.TargetDatabaseVersion;

                if (DornenoGlobal.DatabaseVersionIsUpToDate(sCurrentDatabaseVersion, sTargetDatabaseVersion))
                {
                    sResult = Resources.LoadString("DATABASE_UPTODATE");
                    sResult = sResult.Replace("%1", DornenoGlobal.FormatDatabaseVersionForDisplay(sCurrentDatabaseVersion));
                    // Calls the client function DisableUpgradeButton once the page has loaded in
                    // the browser.
                    ClientScript.RegisterStartupScript(typeof(Page), "DisableButton", "<script>DisableUpgradeButton()</script>");
                }
                else
                {
                    sResult = Resources.LoadString("UPGRADE_DATABASE_DESC");
                    sResult = sResult.Replace("%1", DornenoGlobal.FormatDatabaseVersionForDisplay(sCurrentDatabaseVersion));
                    sResult = sResult.Replace("%2", DornenoGlobal.FormatDatabaseVersionForDisplay(sTargetDatabaseVersion));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sResult;
        }

        /// <summary>
        /// Returns the up-to-date message only when the index check finds nothing. Otherwise, or on
        /// error, it returns an empty string, and the check's own report is not shown.
        /// </summary>
        public string DisplayIndexStatusMsg()
        {
            string sResult = string.Empty;
            try
            {
                if( string.IsNullOrEmpty(UpgradeDatabase.VerifyIndex()))
                {
                    sResult = Resources.LoadString("DATABASE_INDEX_UPTODATE");
                    ClientScript.RegisterStartupScript(typeof(Page), "DisableDbIndexUpgradeButton", "<script>DisableDbIndexUpgradeButton()</script>");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return sResult;
        }

        private static bool IsOutdated(string sCurrentDatabaseVersion, string sTargetDatabaseVersion)
        {
            return string.Compare(sCurrentDatabaseVersion, sTargetDatabaseVersion) >= 0
                 || (sTargetDatabaseVersion.StartsWith("202") && sCurrentDatabaseVersion.StartsWith("6.0."));
        }

        /// <summary>
        /// Runs the index check on every call; an empty result means no index issues. Only CRLF
        /// pairs are removed, so a lone CR or LF stays.
        /// </summary>
        public static string VerifyIndex()
        {
            // Remove line breaks from the result
            return QuanoBexGlobal.Application.DataConn.VerifyIndexes().Replace("\r\n", "");
        }
    }
}
