/*
 * Code-behind for a user control used to link bulk-selected items. On init it registers three
 * client scripts and limits the embedded tree control to the application's root item types with
 * the rights code "C". On the first request it fills the report profile drop-down with the query
 * fields of the report named by ReportKey. On every request it sets the button and label texts
 * from the application's string resources. ReportKey must be set before Page_Load runs on a first
 * request, because the report is loaded from it there.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoLinkItemsControl : System.Web.UI.UserControl
    {
        private string m_sReportKey = string.Empty;
        private string m_sBookKey = string.Empty;
        private string m_sItemType = string.Empty;

        /// <summary>
        /// Key of the report whose query fields fill the report profile drop-down; it is read only
        /// on the first, non-postback load.
        /// </summary>
        public string ReportKey
        {
            get { return m_sReportKey; }
            set { m_sReportKey = value; }
        }

        public string SelectedBookField
        {
            get { return m_sBookKey; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the list from being rebuilt on each
            // postback.
            if (!Page.IsPostBack)
            {
                FillReportProfileDropDownList();
            }

            LoadResources();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            LinkTreeControl.BookTypes = Dorneno.TorraDex.Common.DornenoApp.Item.RootItemTypes;
            LinkTreeControl.RightsNeeded = "C";
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.TreeMenu.js");
            Dorneno.TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
        }

        private void FillReportProfileDropDownList()
        {
            Dorneno.DornenoRpt.DornenoRpt rpt = new Dorneno.DornenoRpt.DornenoRpt(Dorneno.TorraDex.Common.DornenoApp);

            // FromKey loads the report by key; each query field becomes one list item, showing its
            // Label and posting back its Name.
            rpt.FromKey(ReportKey);

            DornenoRptFields dsRptFields = rpt.Query.Fields;

            ReportProfileDropDownList.DataSource = dsRptFields;
            ReportProfileDropDownList.DataTextField = "Label";
            ReportProfileDropDownList.DataValueField = "Name";
            ReportProfileDropDownList.DataBind();
        }

        private void LoadResources()
        {
            btnLinkItem.Text = Dorneno.TorraDex.Common.DornenoApp.LoadString("BULK_ACTION_LINK");
            ReportProfileLabel.Text = Dorneno.TorraDex.Common.DornenoApp.LoadString("BULK_ACTION_REPORTPROFILELABEL");
            BookProfileLabel.Text = Dorneno.TorraDex.Common.DornenoApp.LoadString("BULK_ACTION_BOOKPROFILELABEL");
            ItemsLinkedLabel.Text = Dorneno.TorraDex.Common.DornenoApp.LoadString("BULK_ACTION_ITEMSLINKEDLABEL");
        }
    }
}
