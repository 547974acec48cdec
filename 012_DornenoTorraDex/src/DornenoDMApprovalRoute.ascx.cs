/*
 * Shows a pending workflow item's approval route and board approval entries as tabs. Page_Load
 * reads the visible link instances of the item's workflow. Two bind methods filter that one table
 * into two repeaters, and each row hosts a DornenoDMApprovalRouteItem that is given the row's
 * ITEM_KEY and this control's PendingItem. The board repeater's footer shows a save-all button for
 * a meeting step, a secretary or an admin. On that postback the row controls commit their own
 * decisions during Load, and Page_PreRender then redirects to PendingItems.aspx.
 */
using System;
using System.Data;
using System.Web.UI;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex
{
    public partial class DornenoDMApprovalRoute : System.Web.UI.UserControl
    {
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        /// <summary>
        /// Must be set by the host before Load; when it is null, Page_Load does nothing and neither
        /// repeater is bound.
        /// </summary>
        public IGaltaNiaWFLinkInstance PendingItem { get; set; }
        /// <summary>
        /// True when the most recently bound board row reports the current user as secretary; read
        /// only by the footer branch of rptBoardRole_ItemDataBound.
        /// </summary>
        private bool m_SecretaryRoleUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (PendingItem != null)
            {                
                bool doApprovalRouteDatabinding = true;
                //Don't do the databound when the page is in the async postback status + if we do an approve action, there is no need to databind
                if (ScriptManager.GetCurrent(Page).IsInAsyncPostBack == true)
                {
                    // Case-insensitive match on the main item's TEXT5; this value suppresses
                    // rebinding only during an async postback.
                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(PendingItem.MainItem.ItemDataRow["TEXT5"]), "Accorderen", true) == 0)
                    {
                        doApprovalRouteDatabinding = false;
                    }
                }

                if (doApprovalRouteDatabinding == true)
                {
                    //* Do a select and check the wf linkinstances that belong to this dossier, loop through the type key2 and find the correct databound objecttypes
                    System.Data.DataSet ds = PendingItem.WorkflowInstance.GetVisibleWorkflowLinkInstances(false);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // Both methods reuse the table's single DefaultView, so the approval
                        // repeater must finish binding before BindBoardRoleAction replaces the
                        // filter.
                        BindApprovalroute(m_App, ds);
                        BindBoardRoleAction(m_App, ds);
                    }
                }

                DornenoField dfField = PendingItem.FormFields["TEXT7", true];
                if (dfField != null)
                {
                    // Set before EditFormFieldProperties is built from the field, which is then
                    // shared by the description and the read-only value control.
                    dfField.ReadOnly = true;

                    EditFormFieldProperties EFProp = new EditFormFieldProperties(PendingItem, dfField);
                    
                    effDesc.Item = PendingItem;
                    effDesc.Properties = EFProp;

                    EditFormReadOnlyFieldValue uc = CommonShared.InitWaplUserControl<EditFormReadOnlyFieldValue>(Page);
                    uc.Properties = EFProp;
                    uc.Item = PendingItem;
                    divEFFTextValue.Controls.Add(uc);
                }

                string sSelectTabScript = "$('#divApprovaltabs').tabs(); ";                
                // Substring search in a pipe-delimited list with case ignored: "BoardApproval" is
                // found at index 1 and "Vergaderen" at index 15. An empty ItemType2 returns index
                // 0 and so does not match.
                if (PendingItem.IsActive == true && (("|" + DecisionMakingLinkType.BoardApproval.ToString() + "|" + DecisionMakingLinkType.Vergaderen.ToString() + "|").IndexOf(PendingItem.ItemType2, StringComparison.InvariantCultureIgnoreCase) > 0) )
                {
                    // Records tab 1 as the selected tab in the hidden field.
                    hdnSelectedTab.Value = "1";
                    sSelectTabScript += " SelectBoardApprovalTab();";
                }

                // The key is fixed, so the tab script is registered at most once per request.
                ScriptManager.RegisterStartupScript(this, GetType(), "SelectBoardRoleTab", sSelectTabScript, true);
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // PreRender runs after all Load handlers and postback events. When the async postback
            // came from a control whose ID ends with BTNSAVEALLDECISIONS, the row controls have
            // therefore already committed their decisions.
            if (IsPostBack == true && DornenoGlobal.ConvertNullAndTrim(ScriptManager.GetCurrent(Page).AsyncPostBackSourceElementID).EndsWith("BTNSAVEALLDECISIONS", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                Response.Redirect("PendingItems.aspx"); //When this control is placed inside a iframe the redirect is fired by this parent 
            }
        }

        private void BindApprovalroute(Dorneno.DornenoApp.App oApp, DataSet ds)
        {
            DataView dView = ds.Tables[0].DefaultView;
            // The filter and sort hold only until BindBoardRoleAction overwrites them on the same
            // view; the highest IT_SEQUENCE is listed first.
            dView.RowFilter = "ITEMTYPE_KEY2 = 'ApprovalItem'";
            dView.Sort = "IT_SEQUENCE DESC";
            if (dView.Count > 0)
            {
                // With no matching rows the data source is left unassigned before DataBind.
                rptApprovalItem.DataSource = dView;
            }
            rptApprovalItem.DataBind();
            aApprovalRoute.InnerText = m_App.LoadString("APPROVALROUTE_HEADER").ToUpper();
        }

        private void BindBoardRoleAction(Dorneno.DornenoApp.App oApp, DataSet ds)
        {
            DataView dView = ds.Tables[0].DefaultView;
            dView.RowFilter = "ITEMTYPE_KEY2 = 'BoardApproval'";
            dView.Sort = "IT_SEQUENCE DESC";
            if (dView.Count > 0)
            {
                // The board tab and its panel become visible only when board rows exist.
                liBoardApproval.Visible = true;
                divBoardApproval.Visible = true;
                aBoardApproval.InnerText = m_App.LoadString("BOARDROLE_HEADER").ToUpper();
            }
            // Unlike the approval repeater, this data source is assigned even when the filtered
            // view is empty.
            rptBoardRole.DataSource = dView;
            rptBoardRole.DataBind();
        }

        protected void rptApprovalItem_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
            {
                DornenoDMApprovalRouteItem dmAppRouteItem = e.Item.FindControl("dmaApprovalItem") as DornenoDMApprovalRouteItem;
                if (dmAppRouteItem != null)
                {
                    // Every row of this repeater uses the ApprovalItem layout, whatever the row's
                    // own link type is.
                    dmAppRouteItem.LayoutType = DecisionMakingLinkType.ApprovalItem;

                    System.Data.DataRowView dr = e.Item.DataItem as System.Data.DataRowView;

                    // The row control loads its own link instance lazily from this key.
                    dmAppRouteItem.PendingItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                    dmAppRouteItem.CurrentUserPendingItem = this.PendingItem;
                    
                }
            }
        }

        protected void rptBoardRole_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
            {
                DornenoDMApprovalRouteItem dmBoardRouteItem = e.Item.FindControl("dmaBoardRole") as DornenoDMApprovalRouteItem;
                if (dmBoardRouteItem != null)
                {
                    dmBoardRouteItem.LayoutType = DecisionMakingLinkType.BoardApproval;

                    System.Data.DataRowView dr = e.Item.DataItem as System.Data.DataRowView;

                    dmBoardRouteItem.PendingItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                    dmBoardRouteItem.CurrentUserPendingItem = this.PendingItem;

                    // Overwritten on each row; rows are bound before the footer, so the footer
                    // sees the last row's answer.
                    m_SecretaryRoleUser = dmBoardRouteItem.SecretaryRoleUser;
                }
            }
            else if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Footer)
            {
                if (PendingItem != null && PendingItem.IsActive == true)
                {
                    // The button is shown for a Vergaderen step, when a secretary was found among
                    // the rows, or for an admin user.
                    if (string.Compare(PendingItem.ItemType2, DecisionMakingLinkType.Vergaderen.ToString(), true) == 0 || m_SecretaryRoleUser || m_App.User.IsAdminUser() == true)
                    {
                        System.Web.UI.WebControls.Button btnSaveBoardActions = e.Item.FindControl("btnSaveAllDecisions") as System.Web.UI.WebControls.Button;
                        if (btnSaveBoardActions != null)
                        {
                            btnSaveBoardActions.Visible = true;
                            btnSaveBoardActions.Text = m_App.LoadString("EDITFORMBUTTON_SAVE");
                            // The client click only marks the button busy; it does not cancel the
                            // postback.
                            btnSaveBoardActions.OnClientClick = "SetButtonBusy(this, " + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("BUSY")) + ");";
                        }
                    }
                }
            }
        }
    }
}
