/*
 * Fills a repeater with the current user's recent items. SetRecentListData resolves the user's
 * recent container by key and binds its RecentItems. The ItemDataBound handler shows a localized
 * empty-list message in the footer when that container holds no items. The container is kept in a
 * field so the handler can reach it during binding, which happens inside SetRecentListData.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using JoinNow.Entities;
using Dorneno.Utils.JoinNow;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Handles the loading of a Recent List item.
    /// </summary>
    public partial class JoinNowRecentList : System.Web.UI.UserControl
    {
        #region Private Membervariables
        /// <summary>
        /// Set by SetRecentListData. It stays null when the key does not resolve to a recent
        /// container, and then nothing is bound.
        /// </summary>
        IGaltaNiaRecentContainer m_diRecentContainer;
        #endregion

        #region Events
        /// <summary>
        /// Page Load listener.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            JoinNowStepTypes currentStepType = (JoinNowStepTypes)DornenoGlobal.ConvertNullToInt32(Session["JoinNowCurrentStep"]);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the recent item the recent content handler.
        /// </summary>
        public void SetRecentListData()
        {
            App oApp = CommonShared.DornenoApp;
            string sRecentContainerKey = oApp.User.RecentContainerKey();
            m_diRecentContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRecentContainerKey, oApp, "RECENTCONTAINER") as IGaltaNiaRecentContainer;

            if (m_diRecentContainer != null)
            {
                rpRecentItems.DataSource = m_diRecentContainer.RecentItems;
                rpRecentItems.DataBind();
            }
        }
        #endregion

        /// <summary>
        /// Bind recent items to the repeater control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rpRecentItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // The message goes in the footer row, which the repeater still binds when the list has
            // no items. The text is loaded through the container's own application object.
            if (m_diRecentContainer != null && m_diRecentContainer.RecentItems.Count < 1 && e.Item.ItemType == ListItemType.Footer)
            {
                Label lblInfoMsg = e.Item.FindControl("lblInfoMsg") as Label;
                if (lblInfoMsg != null)
                {
                    lblInfoMsg.Visible = true;
                    lblInfoMsg.Text = ((IGaltaNia)m_diRecentContainer).Application.LoadString("JOINOWNORECENTITEMS");
                }
            }
        }
    }
}
