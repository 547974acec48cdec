/*
 * Sets up the bulk copy or move view, whose mode comes from ActionType. Page_Init needs ActionType
 * and ItemType already set, and uses them to choose the target picker. "MOVE2" shows the book
 * table, using item rights with required right "C", while any other value shows the tree filtered
 * by book type with right "A". Page_Load labels the buttons, disables them on the first request
 * and wires each to CopyAndMoveBulkItems with its own action code. It then shows only the copy
 * button for "COPYRECORDS", or only the two move buttons for any other value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;

using Microsoft.Security.Application;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoCopyAndMoveItemsControl : System.Web.UI.UserControl
    {
        private string m_sItemType = string.Empty;
        private string m_sActionType = string.Empty;
        private bool m_bOnlyExclusiveDocumentFolderBooks;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.LoadResources();
            
            // Buttons are disabled on the first request only; on postbacks their Enabled value is
            // left as it is.
            if (!this.Page.IsPostBack)
            {
                this.btnCopyItem.Enabled = false;
                this.btnMoveWithNumber.Enabled = false;
                this.btnMove.Enabled = false;
            }

            // The onclick returns the client function's result, so a false result from
            // CopyAndMoveBulkItems cancels the button's submit.
            this.btnCopyItem.Attributes.Add("onclick", "return CopyAndMoveBulkItems('COPYRECORDS');");
            this.btnMoveWithNumber.Attributes.Add("onclick", "return CopyAndMoveBulkItems('MOVERENUMBER');");
            this.btnMove.Attributes.Add("onclick", "return CopyAndMoveBulkItems('MOVERECORDS');");

            // The comparison ignores case, so "copyrecords" also gets the copy layout; every other
            // value, including "MOVE2" and an empty string, gets the move layout.
            if (string.Compare(this.ActionType, "COPYRECORDS", true) == 0)
            {
                this.btnCopyItem.Visible = true;
                this.btnMoveWithNumber.Visible = false;
                this.btnMove.Visible = false;

                this.lblCopyAndMove.Text = Common.DornenoApp.LoadString("BULK_ACTION_COPYRECORDSHEADING");
            }
            else
            {
                this.lblCopyAndMove.Text = Common.DornenoApp.LoadString("BULK_ACTION_MOVERECORDSHEADING");

                this.btnCopyItem.Visible = false;
                this.btnMoveWithNumber.Visible = true;
                this.btnMove.Visible = true;

                
            }
        }

        private void LoadResources()
        {
            this.btnCopyItem.Text = Common.DornenoApp.LoadString("BULK_ACTION_COPY");
            this.btnMoveWithNumber.Text = Common.DornenoApp.LoadString("BULK_ACTION_MOVERENUMBER");
            this.btnMove.Text = Common.DornenoApp.LoadString("BULK_ACTION_MOVE");
            
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            this.CopyTreeControl.IsBulkMoveAndCopy = true;

            if (string.Compare(this.ActionType, "MOVE2", true) == 0)
            {
                InitializeMoveSelectFolderControls();
            }
            else
            {
                // Tree branch, taken for every action other than "MOVE2" (compared without regard
                // to case).
                this.CopyTreeControl.OnlyExclusiveDocumentFolderBooks = this.OnlyExclusiveDocumentFolderBooks; 
                
                // Document items get PERSONAL added in front of their own type. Example: ItemType
                // "DOCUMENT" gives BookTypes "PERSONAL|DOCUMENT", while "CONTACT" gives just
                // "CONTACT".
                if (string.Compare("DOCUMENT", this.ItemType, true) == 0)
                {
                    this.CopyTreeControl.BookTypes = "PERSONAL|" + this.ItemType;
                }
                else
                {
                     this.CopyTreeControl.BookTypes = this.ItemType;
                }

                this.CopyTreeControl.RightsNeeded = "A";

                // The tree script is included only in this branch, because the "MOVE2" layout
                // hides the tree.
                Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.TreeMenu.js");
            }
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

        public string ActionType
        {
            get
            {
                return this.m_sActionType;
            }

            set
            {
                this.m_sActionType = value;
            }
        }

        public bool OnlyExclusiveDocumentFolderBooks
        {
            get
            {
                return m_bOnlyExclusiveDocumentFolderBooks;
            }
            set
            {
                m_bOnlyExclusiveDocumentFolderBooks = value;
            }
        }
        #endregion

        #region Private methodes

        private void InitializeMoveSelectFolderControls()
        {
            try
            {
                // Fixed layout with a zero-width tree cell and a full-width book cell gives the
                // whole row to the book table, which takes the place of the hidden tree.
                this.tblSelect.Style["table-layout"] = "fixed";

                this.tdSelectTree.Width = "0";
                this.tdSelectBook.Width = "100%";

                this.CopyTreeControl.Visible = false;

                this.dbt.ShowTitle = false;

                this.dbt.EditAction = this.ActionType;
                this.dbt.UseItemRights = true;
                this.dbt.RequiredRight = "C";
                this.dbt.BookKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["TargetBook"]);
                this.dbt.Visible = true;
                this.dbt.ShowCheckboxes = false;
                this.dbt.ResizeColumns = true;
                this.dbt.GaltaNiaUrl = "%1";
                this.dbt.OnRowClick = string.Format("setBookKey(%2,this,null)");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
        #endregion
    }
}
