/*
 * Lets the user pick catchwords for a bulk link operation and hands the picked set to client
 * script. Page_Init includes the edit-form script file. Page_Load shows an error when
 * ReportItemKey is empty, and otherwise shows the panel and labels its buttons. Clicking OK copies
 * every selected catchword into a new GaltaNiaSelection started with the "CATCHWORD" type, clears
 * the picker and registers a startup call to LinkUnlinkCatchword with the selection's key. With
 * nothing selected, OK only clears the picker, and the reset button always just clears it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoBulkLinkCatchwordControl : UserControl
    {
        private string m_sReportItemKey = string.Empty;
        private string m_sBulkAction = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            // Included during Init so the script file is referenced on every request, including
            // the postback that registers the LinkUnlinkCatchword call.
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            UpdateControl();
        }

        protected void btnClearSelection_Click(object sender, EventArgs e)
        {
            this.scCatchword.ClearSelection();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            SetLinkOnComplete();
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
                if (m_sReportItemKey.Length == 0)
                {
                    this.lblError.Visible = true;
                    this.lblError.Text = Common.DornenoApp.LoadString("BULK_ACTION_NOREPORTITEM");
                    return;
                }

                LoadSelectCatchwordControl();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void LoadSelectCatchwordControl()
        {
            try
            {
                this.pnlData.Visible = true;

                this.btnClearSelection.Text = Common.DornenoApp.LoadString("EDITFORMBUTTON_RESETSELECTION");
                this.btnOk.Text = Common.DornenoApp.LoadString("EDITFORMBUTTON_OK");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void SetLinkOnComplete()
        {            
            this.scCatchword.GetCatchwordSearchCriteria();

            // A null array and a zero-length array are treated alike, and both go to SetOnCancel
            // without creating a selection.
            if (this.scCatchword.SelectedCatchWords != null && this.scCatchword.SelectedCatchWords.Length > 0)
            {
                /// Create a new GaltaNiaSelection
                GaltaNiaSelection sel = new GaltaNiaSelection();
                sel.Application = Common.DornenoApp;
                // The selection is started before any catchword is added; its ItemKey is the value
                // later handed to the client script.
                sel.StartSelection("CATCHWORD");
                
                foreach (string sSelectedCatchword in this.scCatchword.SelectedCatchWords)
                { 
                    sel.AddToSelection(sSelectedCatchword);
                }

                // The picker is cleared only after its values are copied into the selection, so
                // the next round starts empty.
                scCatchword.ClearSelection();

                if (!this.Page.ClientScript.IsStartupScriptRegistered("onLinkUnlinkCatchword"))
                {
                    // JSEncodeQuoted turns the selection key into a quoted JavaScript string
                    // argument, and the final true makes ASP.NET add the surrounding script tags.
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "onLinkUnlinkCatchword"
                        , "LinkUnlinkCatchword(" + DornenoGlobal.JSEncodeQuoted(sel.ItemKey) + ");", true);
                }
            }
            else
            {
                SetOnCancel();
            }
        }

        private void SetOnCancel()
        {
            this.scCatchword.ClearSelection();
        }
        #endregion
    }
}
