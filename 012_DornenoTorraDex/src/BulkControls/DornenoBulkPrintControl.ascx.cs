/*
 * Builds the bulk print options view. On each load it shows an error when ReportItemKey is empty.
 * Otherwise it reveals the data panel and fills the heading, the metadata and all-files check
 * boxes and the print button with localized text. Page_Init includes the common script file, and
 * NoOptionSelectedErrorMsg exposes a localized message for when no print option is chosen.
 * Exceptions during setup are traced and swallowed, leaving the view partly labelled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoBulkPrintControl : System.Web.UI.UserControl
    {
        private string m_sReportItemKey = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            UpdateControl();
        }

        #region public properties
     
        public string ReportItemKey
        {
            get
            {
                return m_sReportItemKey;
            }
            set
            {
                m_sReportItemKey = value;
            }
        }

        #endregion

        #region private methodes
        private void UpdateControl()
        {
            try
            {
                // ReportItemKey must be set before Load and be non-null; an empty value shows the
                // error and skips the panel setup.
                if (m_sReportItemKey.Length == 0)
                {
                    this.lblError.Visible = true;
                    this.lblError.Text = Common.DornenoApp.LoadString("BULK_ACTION_NOREPORTITEM");
                    return;
                }

                LoadPrintItemControl();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

    
        private void LoadPrintItemControl()
        {
            try
            {
                this.pnlData.Visible = true;

                this.lblPrintText.Text = Common.DornenoApp.LoadString("BULK_ACTION_PRINTRECORDS_HEADING");
                this.chkMetaData.Text = Common.DornenoApp.LoadString("BULK_ACTION_PRINTRECORDS_PRINT_METADATA");
                this.chkAllFiles.Text = Common.DornenoApp.LoadString("BULK_ACTION_PRINTRECORDS_PRINT_ALLFILES");
                this.btnPrint.Text = Common.DornenoApp.LoadString("PRINT");

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        #endregion

        #region public methodes

        public string NoOptionSelectedErrorMsg
        {
            get
            {
                // The string is looked up again on every read, with nothing cached.
                return Common.DornenoApp.LoadString("BULK_ACTION_PRINTOPTIONNOTSELECTED_ERROR_MSG");
            }
        }
        #endregion

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
        }
    }
}
