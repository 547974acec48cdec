/*
 * Shows a popup list of the items linked to one item. Page_Init copies the query string into the
 * list control. The item key, related item type and relation type are each sanitized as HTML
 * fragments, and the parent flag and a row limit are copied too. The popup is then titled from the
 * SELECTMESSAGE_ text for the related type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;
using Dorneno.TorraDex;


namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for ShowLinkedEntityList.
    /// </summary>
    public class ShowLinkedEntityList : Dorneno.TorraDex.DornenoBasePage
    {
        #region ControlID's    
        protected Dorneno.TorraDex.ShowLinkedEntityList lstRelatedItems;
        #endregion

        #region Event Handlers
        /// <summary>
        /// The master page is swapped before base.OnPreInit, so the page renders inside
        /// DornenoPopupMaster, whose title Page_Init sets.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(Object sender, EventArgs e)
        {
            this.lstRelatedItems.MainItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ItemKey"]);
            this.lstRelatedItems.IsParent = DornenoGlobal.ConvertNullToBool(Request.QueryString["IsParent"]);
            this.lstRelatedItems.RelatedItemType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["RelatedItemType"]);
            this.lstRelatedItems.MaxRecords = DornenoGlobal.ConvertNullToInt32(Request.QueryString["MaxRecords"]);
            // A limit below 1, such as MaxRecords=0, becomes 10, while MaxRecords=25 stays 25.
            if (lstRelatedItems.MaxRecords < 1)
            {
                lstRelatedItems.MaxRecords = 10;
            }
            this.lstRelatedItems.RelTypeKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ReltypeKey"]);
            ((DornenoPopupMaster)this.Master).DornenoPageTitle = this.DornenoApp.LoadString("SELECTMESSAGE_" + lstRelatedItems.RelatedItemType);
        }
        #endregion        
    }
}
