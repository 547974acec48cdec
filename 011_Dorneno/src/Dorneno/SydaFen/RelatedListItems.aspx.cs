/*
 * Shows the items related to one object in a DornenoBookTable list. Page_Init loads scripts and
 * fonts and sets the list's fixed display options. Page_Load reads the object key, item type,
 * relation type and flags from the query string, then checks the object's view right. It either
 * binds the list to the object or hides the list and shows an access-denied message. A DMLAYOUT
 * request replaces the action dropdown with a row click that calls into the parent window's
 * opener.
 */
using System;
using System.Diagnostics;
using System.Web.UI.HtmlControls;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public class RelatedListItems : DornenoBasePage
	{
        protected HtmlForm frmRelatedListItems;
        protected DornenoScriptManager smRelatedDocuments;
        protected HtmlGenericControl divNoAccessMsg;
        protected DornenoBookTable dbtDocumentList;

        /// <summary>
        /// Public field, set from the sanitized FRAMEID query value in Page_Load.
        /// </summary>
        public string IFrameId = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, @"jquery-3.7.1.js");
            CommonShared.IncludeJSFile(Page, @"Dorneno.TorraDex.Common.js", true);
            Common.IncludeJSFile(Page, @"Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, @"Dorneno.TorraDex.EditForm.js");
            Common.AddWebFonts(Header);
            // The page size follows the current user's list page size setting.
            dbtDocumentList.MaxRows = DornenoApp.User.ListPageSize;
            dbtDocumentList.ShowTitle = false;
            dbtDocumentList.ShownInListBody = true;
            dbtDocumentList.ResizeColumns = true;
            dbtDocumentList.DisplayMode = DornenoBookTable.ListDisplayMode.DisplayRelatedItemsList;
            dbtDocumentList.ShowItemCountWithPreviousNext = true;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                Common.ProcessGlobalFilter(Page);

                string sKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string)Request.QueryString["I"]);
                string sGaltaNiaType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string)Request.QueryString["TYPE"]);
                string sRelType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string)Request.QueryString["RELTYPEKEY"]);
                bool isParent = EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["ISPARENT"]);
                bool dmLayout = EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["DMLAYOUT"]);
                IFrameId = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string)Request.QueryString["FRAMEID"]);
                var showActionDropdown = EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["SHOWACTIONDROPDOWN"]);

                // For FOLDER items, compared without regard to case, roles are switched on before
                // the list is configured.
                if (String.Compare(sGaltaNiaType, "FOLDER", true) == 0) AppStatus.SetShowRoles(sKey, sGaltaNiaType, true);

                // An empty key skips the lookup, so the list keeps only its Page_Init settings.
                if (sKey.Length > 0)
                {
                    IGaltaNia pobjIgaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, DornenoApp);

                    // An unknown key gives null, and neither the list nor the message is changed.
                    if (pobjIgaltaNia != null)
                    {
                        if (pobjIgaltaNia.Rights.MayView)
                        {
                            dbtDocumentList.BookKey = sKey;
                            dbtDocumentList.ItemType = sGaltaNiaType;
                            dbtDocumentList.ItemRelType = sRelType;
                            dbtDocumentList.BookKeyIsParent = isParent;
                            // Only manual activities are shown when the list covers the object's
                            // own workflow relation. For an item type "X", a relation type "xwf"
                            // still matches "XWF" because case is ignored. The item type must also
                            // be WORKFLOWINSTANCE.
                            if (String.Compare(sRelType, pobjIgaltaNia.ItemType + "WF", true) == 0) 
                                if (String.Compare(sGaltaNiaType, "WORKFLOWINSTANCE", true) == 0) 
                                    dbtDocumentList.ShowOnlyManualActivities = true;
                            
                            if (!dmLayout)
                            {
                                dbtDocumentList.ShowOpenFile = true;
                                // The two dropdown placements are opposites. SHOWACTIONDROPDOWN
                                // true shows the dropdown in the list and the document tab. False
                                // sets ShowActionsDropdownAtStart instead.
                                dbtDocumentList.ShowActionsDropdown = dbtDocumentList.ShowActionDropdownInDocumentTab = showActionDropdown;
                                dbtDocumentList.ShowActionsDropdownAtStart = !showActionDropdown;
                                dbtDocumentList.ShowBottomWhiteSpace = true;
                            }
                            else
                            {
                                dbtDocumentList.ShowActionsDropdown = false;
                            }
                        }
                        else
                        {
                            AddMessage("ACCESS_DENIED_MESSAGE");
                            dbtDocumentList.Visible = false;
                        }
                    }
                }

                // Set whatever the key or rights turned out to be. The script checks parent,
                // opener and ShowFolderFiles in turn before calling it, so the click does nothing
                // when the page was not opened that way.
                if (dmLayout)
                {
                    dbtDocumentList.OnRowClick = "javascript:if(window.parent != null && window.parent.opener != null && window.parent.opener.ShowFolderFiles != null) window.parent.opener.ShowFolderFiles(%2);";
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
        private void AddMessage(string sResourceString)
        {
            try
            {
                // An empty resource string leaves the message div hidden.
                string sNewLine = DornenoApp.LoadString(sResourceString);
                if (sNewLine.Length > 0)
                {
                    divNoAccessMsg.InnerText = sNewLine;
                    divNoAccessMsg.Visible = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
	}
}
