using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using System.Diagnostics;
using AjaxControlToolkit;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using Charteris.Web.HttpHandlers;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Lets the user select a bulk action and execute it.
    /// </summary>
    public class PritaNor : System.Web.UI.UserControl
    {
        /// <summary>
        /// The available bulk actions
        /// </summary>
        private DataTable m_dtBulkActions;

        /// <summary>
        /// Protected controls
        /// </summary>


        protected System.Web.UI.HtmlControls.HtmlGenericControl lblLabel;
        protected DornenoDropDownList ddlBulkAction;
        protected DornenoButtonBar dbbBulkExecute;

        
        /// <summary>
        /// Method handler for PageLoad
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Errors from loading, rendering or script registration are only traced, so the
            // control renders partially rather than breaking the hosting page.
            try
            {
                // Order matters: the actions table must be loaded before ShowBulkAction reads it,
                // and ddlBulkAction must exist before AddClientScript takes its ClientID.
                this.LoadBulkActions();
                this.ShowBulkAction();
                this.AddClientScript();

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Get list with available bulkactions
        /// </summary>
        private void LoadBulkActions()
        {
            try
            {

                // Any failure here leaves m_dtBulkActions null, and ShowBulkAction then shows the
                // button with an empty dropdown instead of failing the page.
                this.m_dtBulkActions = Common.DornenoApp.User.GetBulkActions(this.ItemType, this.BookKey, this.WorkflowKey);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Shows the label, the execute button and the available bulk actions.
        /// </summary>
        private void ShowBulkAction()
        {
            try
            {
                this.lblLabel.InnerText = this.BulkActionLabelText;
                // The bar is cleared first so that running this on every load, postbacks included,
                // leaves exactly one execute button.
                this.dbbBulkExecute.ClearButtons();
                // The client handler returns the result of BulkExecute_OnClick, which
                // AddClientScript registers under that exact name; renaming one side breaks the
                // click.
                this.dbbBulkExecute.AddButton(this.ExecuteButtonText, "ExecuteBulkAction", "~/images/tlbbtn_execute.gif", false, string.Empty, "javascript:return BulkExecute_OnClick();", true, false);

                if (this.m_dtBulkActions != null && this.m_dtBulkActions.Rows.Count > 0)
                {
                    foreach (DataRow dr in this.m_dtBulkActions.Rows)
                    {
                        // Each row shows TEXT1 and posts back ITEM_KEY; null columns are converted
                        // and trimmed so a missing value still yields an item.
                        this.ddlBulkAction.Items.Add(new ListItem(DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]), DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])));
                    }
                }


            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

        }
        /// <summary>
        /// The bulk action label text
        /// </summary>
        private string m_sBulkActionLabelText = string.Empty;
        /// <summary>
        /// Gets or sets the bulk action label text.
        /// </summary>
        /// <value>The bulk action label text.</value>
        public string BulkActionLabelText
        {
            get
            {
                return this.m_sBulkActionLabelText;
            }
            set
            {
                this.m_sBulkActionLabelText = value;
            }
        }

        /// <summary>
        /// The execute button text
        /// </summary>
        private string m_sExecuteButtonText = string.Empty;
        /// <summary>
        /// Gets or sets the execute button text.
        /// </summary>
        /// <value>The execute button text.</value>
        public string ExecuteButtonText
        {
            get
            {
                return this.m_sExecuteButtonText;
            }
            set
            {
                this.m_sExecuteButtonText = value;
            }
        }
        /// <summary>
        /// The item type string
        /// </summary>
        private string m_sItemType = string.Empty;
        /// <summary>
        /// Gets or sets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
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
        /// <summary>
        /// The book key string
        /// </summary>
        private string m_sBookKey = string.Empty;

        /// <summary>
        /// Gets or sets the book key.
        /// </summary>
        /// <value>The book key.</value>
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

        /// <summary>
        /// Gets or sets the key of the workflow.
        /// </summary>
        /// <value>
        /// The key of the workflow.
        /// </value>
        public string WorkflowKey
        {
            get;
            set;
        }
        /// <summary>
        /// The execute button client click
        /// </summary>
        private string m_sExecuteButtonClientClick = string.Empty;

        /// <summary>
        /// Gets or sets the execute button client click.
        /// </summary>
        /// <value>The execute button client click.</value>
        public string ExecuteButtonClientClick
        {
            get
            {
                return this.m_sExecuteButtonClientClick;
            }
            set
            {
                this.m_sExecuteButtonClientClick = value;
            }
        }
        /// <summary>
        /// Adds the client script needed for the bulk execute function.
        /// </summary>
        private void AddClientScript()
        {
            try
            {
                

              
                    // The generated script reads the selected option's value, so an empty or
                    // unselected dropdown passes an empty key instead of failing.
                    string sScript = string.Empty;
                    sScript = sScript + "function BulkExecute_OnClick() {" + Environment.NewLine;
                    sScript = sScript + "	var sBulkActionKey = '';" + Environment.NewLine;
                    sScript = sScript + "	var oddlBulkAction = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(this.ddlBulkAction.ClientID) + ");" + Environment.NewLine;
                    sScript = sScript + "	if (oddlBulkAction && oddlBulkAction.selectedIndex > -1) {" + Environment.NewLine;
                    sScript = sScript + "		sBulkActionKey = oddlBulkAction.options[oddlBulkAction.selectedIndex].value;" + Environment.NewLine;

                    // The tracking call is emitted only when health monitoring is enabled, and
                    // sits inside the selection check, so it fires only when an option is
                    // selected.
                    if (Common.DornenoApp.Config.EnableHealthMonitorTracking)
                    {
                        sScript = sScript + "    trackEvent('BULKACTION', sBulkActionKey);" + Environment.NewLine;

                    }

                    sScript = sScript + "	}" + Environment.NewLine;
                    // ExecuteButtonClientClick is written into the script as a function name; it
                    // is called only if it exists on the page, and its return value decides
                    // whether the click goes on.
                    if (this.ExecuteButtonClientClick.Length > 0)
                    {
                        sScript = sScript + "	if(typeof " + this.ExecuteButtonClientClick + "== 'function')" + Environment.NewLine;
                        sScript = sScript + "		return " + this.ExecuteButtonClientClick + "(sBulkActionKey);" + Environment.NewLine;
                    }
                    sScript = sScript + "}" + Environment.NewLine;

                    // The fixed key means only the first instance on a page registers the
                    // function, so a second instance's handler still targets the first control's
                    // dropdown.
                    if (!this.Page.ClientScript.IsClientScriptBlockRegistered("BulkExecuteFunction"))
                    {
                        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "BulkExecuteFunction", sScript, true);
                    }
                }
            
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }
    }
}
