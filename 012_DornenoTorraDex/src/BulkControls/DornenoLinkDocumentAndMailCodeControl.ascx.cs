/*
 * Sets up the bulk link view for mailing codes. Page_Init includes the edit-form, tree-menu and
 * common script files and limits the tree to CONTACTMAILINGCODE books in bulk-link mode with right
 * "A". Page_Load labels the link button, disables it on the first request and wires it to the
 * client function LinkBulkItems.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoLinkDocumentAndMailCodeControl : System.Web.UI.UserControl
    {
        private string m_sItemType = string.Empty;
        private string m_sBookKey = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.LoadResources();

            if (!this.Page.IsPostBack)
            {
                // Disabled on the first request only; postbacks leave its Enabled value unchanged.
                this.btnLinkItem.Enabled = false;
            }

            // The onclick returns the client function's result, so a false result from
            // LinkBulkItems cancels the postback.
            this.btnLinkItem.Attributes.Add("onclick", "return LinkBulkItems();");
        }

        private void LoadResources()
        {
            this.btnLinkItem.Text = Common.DornenoApp.LoadString("BULK_ACTION_LINK");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.TreeMenu.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");

            this.CopyTreeControl.BookTypes = "CONTACTMAILINGCODE";
            this.CopyTreeControl.IsBulkLinkDocument = true;
            this.CopyTreeControl.RightsNeeded = "A";
        }

        #region Properties

        public string ItemType
        {
            get
            {
                return this.m_sItemType;
            }

            set
            {
                this.m_sItemType = value;
            }
        }

        public string BookKey
        {
            get
            {
                return this.m_sBookKey;
            }

            set
            {
                this.m_sBookKey = value;
            }
        }
        
        #endregion
    }
}
