/*
 * Runs a catchword picker dialog that hands the chosen catchwords back to its parent layer.
 * Page_Init loads the shared scripts and reads the source item and relation type from the query
 * string. Page_Load fills the button bar and routes every click to one handler. On OK, the
 * catchwords selected in the control are stored as a CATCHWORD selection. Its key then goes to
 * LayerParent().onLinkSelectionComplete, together with the source item, the relation type and the
 * parent flag. An empty selection or a cancel calls LayerParent().onSelectionCancel instead.
 */
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Select Catchword Selection Frame Html Page
    /// </summary>
    public class SelectCatchword : DornenoBasePage
    {
        private string m_sEditAction = string.Empty;
        private string m_sSourceItemKey = string.Empty;
        private string m_sReltypeKey = string.Empty;
        /// <summary>
        /// Nothing in this class changes this field, so the completion script always receives true
        /// as its last argument.
        /// </summary>
        private bool m_bIsParent = true;

        #region Controls ID's

        protected HtmlForm SelectForm;
        protected DornenoScriptManager smEditForm;
        protected DornenoButtonBar dbb;
        protected Dorneno.TorraDex.SelectCatchword scControl;

        #endregion

        #region Event Handlers

        protected void Page_Init(Object sender, EventArgs e)
        {
            Common.WriteStandardHtmlHeaderTags();
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            // The keys are read here in Page_Init, so they are set before the button click is
            // handled later in the page cycle.
            this.GetDataFromQuerystring();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here.
            this.dbb.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_OK"), "OK", "images/editform/btn_ok.gif");
            this.dbb.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_CANCEL"), "CANCEL", "images/editform/btn_cancel.gif");
            this.dbb.AddButton(this.DornenoApp.LoadString("EDITFORMBUTTON_RESETSELECTION"), "RESET", "images/editform/btn_reset.gif");
            this.dbb.ButtonMenuClick += new System.Web.UI.WebControls.MenuEventHandler(this.dbb_ButtonMenuClick);
        }

        /// <summary>
        /// Dispatches on the button value. OK finishes the selection. RESET only clears the
        /// control's selection and leaves the dialog open. CANCEL or UNDO cancels, and any other
        /// value does nothing.
        /// </summary>
        private void dbb_ButtonMenuClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
        {
            string buttonId = e.Item.Value;
            if (buttonId == "OK")
            {
                this.SetLinkOnComplete();
                return;
            }
            else if (buttonId == "RESET")
            {
                this.scControl.ClearSelection();
                return;
            }
            if (buttonId == "CANCEL" || buttonId == "UNDO")
            {
                this.SetOnCancel();
            }
        }

        #endregion

        #region Private class members

		/// <summary>
		/// A key is overwritten only when its parameter is present and non-empty, so a missing one
		/// keeps its empty-string default. An exception while reading is traced, and the keys after
		/// it are not read.
		/// </summary>
		private void GetDataFromQuerystring()
		{
			string sValue = string.Empty;
			try
			{
				// Find out for which item the linked entity-list is shown
				sValue = Common.GetSafeHtmlQueryString("SourceItem");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sSourceItemKey = sValue;
				}

				// Get requesteded action
				sValue = Common.GetSafeHtmlQueryString("EditAction");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sEditAction = sValue;
				}

				sValue = Common.GetSafeHtmlQueryString("ReltypeKey");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sReltypeKey = sValue;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

        private void SetLinkOnComplete()
        {
            this.scControl.GetCatchwordSearchCriteria();

            // A null or empty list is treated like Cancel, so the parent never receives an empty
            // selection.
            if ((this.scControl.SelectedCatchWords != null) && (this.scControl.SelectedCatchWords.Length > 0))
            {
                GaltaNiaSelection dis = new GaltaNiaSelection();
                dis.Application = this.DornenoApp;
                // The selection is started with type CATCHWORD and filled one catchword at a time.
                // Its ItemKey, not the catchword text, is what goes to the parent script.
                dis.StartSelection("CATCHWORD");
                foreach (string catchword in this.scControl.SelectedCatchWords)
                {
                    dis.AddToSelection(catchword);
                }
                this.scControl.ClearSelection();

                // Close this dialog and link for the requested item     
                this.Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnLinkSelectionComplete", "LayerParent().onLinkSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(dis.ItemKey)
                    + "," + DornenoGlobal.JSEncodeQuoted(this.m_sSourceItemKey)
                    + ",'CATCHWORD'," + DornenoGlobal.JSEncodeQuoted(this.m_sReltypeKey)
                    + "," + (this.m_bIsParent ? "true" : "false") + ");", true);
            }
            else
            {
                SetOnCancel();
            }
        }

        /// <summary>
        /// Clears the control, then registers script telling the parent layer that the selection
        /// was cancelled. It is used both by the Cancel button and by an OK with nothing selected.
        /// </summary>
        private void SetOnCancel()
        {
            this.scControl.ClearSelection();
            //	Notify LINK-window that NEW action is cancelled
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(Select), "OnSelectionCancel", "LayerParent().onSelectionCancel();", true);
        }

        #endregion
    }
}
