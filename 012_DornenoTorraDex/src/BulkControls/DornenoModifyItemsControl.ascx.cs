/*
 * Code-behind for a user control that edits several items at once through an embedded edit form.
 * On init it registers two client scripts and gives the form the item key, the bulk-modify layout
 * and the window name "BulkWindow". On each load it sets the button text. Because the form is set
 * up in Page_Init, ItemKey must be assigned before this control's init runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoModifyItemsControl : System.Web.UI.UserControl
    {
        private string m_sReportKey = string.Empty;
        private string m_sItemKey = string.Empty;

        public string ReportKey
        {
            get { return m_sReportKey; }
            set { m_sReportKey = value; }
        }

        public string ItemKey
        {
            get { return m_sItemKey; }
            set { m_sItemKey = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadResources();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");

            MainEditForm.ItemKey = ItemKey;
            MainEditForm.Layout = EditForm.EditFormLayout.ModifyBulkItem;
            MainEditForm.WindowName = "BulkWindow";
        }

        /// <summary>
        /// Looks the item up by ItemKey and returns its folder table field, or an empty string when
        /// no such item exists.
        /// </summary>
        public string GetFolderTableField()
        {
            IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, Dorneno.TorraDex.Common.DornenoApp);

            if (di.Exists)
            {
                return di.FolderTableField();
            }

            return String.Empty;
        }

        private void LoadResources()
        {
            btnModifyItem.Text = Dorneno.TorraDex.Common.DornenoApp.LoadString("BULK_ACTION_MODIFY");
        }
    }
}
