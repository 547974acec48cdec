/*
 * Shows the bulk "handle activities" view on every request. When no report item key is set, it
 * reveals the error label with a localized message and stops. Otherwise it shows the data panel,
 * gives the embedded edit form the bulk-handle layout with this control's item key and item type,
 * and labels the handle button. ReportItemKey, ItemKey and ItemType must be assigned before the
 * Load phase, since Page_Load reads them. Exceptions are written to the trace and not rethrown, so
 * a failure leaves the control partly set up without any error message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoBulkHandleActivitiesControl : System.Web.UI.UserControl
    {
        private string m_sItemKey = string.Empty;
        private string m_sReportItemKey = string.Empty;
        private string m_sBulkAction = string.Empty;
        private string m_sItemType = string.Empty;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks as well, so the edit form is set up again on each request from the
            // current property values.
            UpdateControl();
        }

        #region public properties

        public string BulkAction
        {
            get
            {
                return m_sBulkAction;
            }

            set
            {
                m_sBulkAction = value;
            }
        }

        public string ItemKey
        {
            get
            {
                return m_sItemKey;
            }
            set
            {
                m_sItemKey = value;
            }
        }

        public string ItemType
        {
            get
            {
                return m_sItemType;
            }
            set
            {
                m_sItemType = value;
            }
        }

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
                // The key is expected to be non-null; an empty key shows the error and skips all
                // edit-form setup.
                if (m_sReportItemKey.Length == 0)
                {
                    this.lblError.Visible = true;
                    this.lblError.Text = Common.DornenoApp.LoadString("BULK_ACTION_NOREPORTITEM");
                    return;
                }

                LoadHandleActivitiesControl();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void LoadHandleActivitiesControl()
        {
            try
            {
                this.pnlData.Visible = true;
                this.MainEditForm.Layout = EditForm.EditFormLayout.HandleBulkItem;
                this.MainEditForm.ItemKey = this.ItemKey;
                this.MainEditForm.ItemType = this.ItemType;
                this.btnHandle.Text = Common.DornenoApp.LoadString("EDITFORMBUTTON_HANDLE");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        #endregion

        
    }
}
