namespace Dorneno.TorraDex.EditFormControls
{
    using System;
    using System.Diagnostics;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using static Dorneno.TorraDex.Common;

    /// <summary>
    /// summary description for EditFormScanBrowser.
    /// </summary>
    public class EditFormScanBrowser : EditFormField
    {
        #region Field members

        /// <summary>
        /// the HiddenField with the scanned blob key.
        /// </summary>
        protected HiddenField hidCurrentScanKey;

        /// <summary>
        /// the 'first scan' image button.
        /// </summary>
        protected ImageButton btnFirst;

        /// <summary>
        /// the 'previous scan' image button.
        /// </summary>
        protected ImageButton btnPrevious;

        /// <summary>
        /// the 'next scan' image button.
        /// </summary>
        protected ImageButton btnNext;

        /// <summary>
        /// the 'last scan' image button.
        /// </summary>
        protected ImageButton btnLast;

        /// <summary>
        /// the 'scan "x" of "y"' label.
        /// </summary>
        protected Label lblScanPage;

        /// <summary>
        /// the delete file image button.
        /// </summary>
        protected ImageButton btnDelete;

        /// <summary>
        /// The hidden input field.
        /// </summary>
        protected TextBox txtFldValue;

        /// <summary>
        /// The Html generic container to display the text.
        /// </summary>
        protected HtmlGenericControl preBodyText;

        #endregion Field members

        #region Control events

        /// <summary>
        /// the Init event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the controls with the class instance data.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventsArgs e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            IGaltaNiaBlob diBlob = this.Item as IGaltaNiaBlob;
            if (diBlob != null && diBlob.IsScan)
            {
                // get an array of GaltaNiaScans objects, in the right order
                IGaltaNiaScan[] diScans = diBlob.GetScanPages(false /*bExcludeDeleted*/);

                // if there are pages to browse, display them:
                // display the first
                if ((diScans != null) && (diScans.Length > 0))
                {
                    // The index lies between 0 and Length-1, because GetSelectedScanIndex returns
                    // either a found position or 0.
                    int iCur = this.GetSelectedScanIndex(diScans);
                    // Editors get the editable text box and readers get the pre text; the other
                    // control is hidden so only one holds the memo.
                    if (this.Item.Rights.MayEdit)
                    {
                        preBodyText.Visible = false;
                        txtFldValue.Text = diScans[iCur].Memo;
                        // The hidden key names the page shown, so client browsing and deleting
                        // start from that page.
                        this.hidCurrentScanKey.Value = diScans[iCur].ItemKey;
                    }
                    else
                    {
                        txtFldValue.Visible = false;
                        preBodyText.InnerText = diScans[iCur].Memo;
                        this.hidCurrentScanKey.Value = diScans[iCur].ItemKey;
                    }

                    // if there is only 1 page, disable all buttons and hide lblScanPage
                    if (diScans.Length == 1)
                    {
                        // With a single page, navigation and delete are hidden; deleting therefore
                        // needs at least two pages.
                        this.lblScanPage.Visible = false;
                        this.btnDelete.Visible = false;
                        this.btnFirst.Visible = false;
                        this.btnLast.Visible = false;
                        this.btnNext.Visible = false;
                        this.btnPrevious.Visible = false;
                    }
                    else
                    {
                        // else show the current scan page x of y
                        this.lblScanPage.Text = string.Format(
                            this.m_App.LoadString("SCANPAGE_XOFY"), iCur + 1, diScans.Length);
                    }
                }

                // Delete stays visible only when the user has both the item's delete right and the
                // delete action-button right.
                if (this.btnDelete.Visible == true)
                {
                    if (diBlob.Rights.MayDelete == false || this.m_App.User.CheckActionButtonRight(EvdaBex.DornenoUser.DornenoActionButtonRights.ActionDelete) == false)
                    {
                        this.btnDelete.Visible = false;
                    }
                }
            }

            // register the scan browse and delete client click events

            // client Id's of the target controls:
            // 1: hidden field with the ItemKey
            string strIds = DornenoGlobal.JSEncodeQuoted(this.hidCurrentScanKey.ClientID) + ",";

            // 2: input fields for the scan name:
            // a) text input field or
            if (this.Item.Rights.MayEdit)
            {
                // The ids are passed in a fixed order (key field, memo control, page label) that
                // the client handlers read by position.
                strIds = strIds + DornenoGlobal.JSEncodeQuoted(this.txtFldValue.ClientID) + ",";
            }
            else
            {
                // b) the pre body text
                strIds = strIds + DornenoGlobal.JSEncodeQuoted(this.preBodyText.ClientID) + ",";
            }

            // 3: label with 'scan x of y'
            strIds = strIds + DornenoGlobal.JSEncodeQuoted(this.lblScanPage.ClientID);

            // register client scroll events
            string strScanData = "javascript:ScanBrowseClick('{0}', " + strIds + "); return false;";
            // The first argument tells ScanBrowseClick where to move: "--" first, "-" previous,
            // "+" next, "++" last; return false stops a postback.
            this.btnFirst.OnClientClick = string.Format(strScanData, "--");
            this.btnPrevious.OnClientClick = string.Format(strScanData, "-");
            this.btnNext.OnClientClick = string.Format(strScanData, "+");
            this.btnLast.OnClientClick = string.Format(strScanData, "++");

            // register client delete event
            this.btnDelete.OnClientClick = "javascript:ScanPageDeleteClick(" + strIds + "); return false;";
            this.btnDelete.Style.Add(HtmlTextWriterStyle.VerticalAlign, "middle");

            // Sending eventdata to DornenoEventNotification event
            string EKFieldInput = string.Format("DornenoEventSend(null, 'fileviewer_scantree', 'ScanBrowsed', {{blobkey: {0}, scankey: {1}}});", DornenoGlobal.JSEncodeQuoted(this.Item.ItemKey),
            DornenoGlobal.JSEncodeQuoted(this.hidCurrentScanKey.Value));
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "UpdateScanviewer", EKFieldInput, true);
        }

        #endregion Control events

        #region Helpers

        /// <summary>
        /// gets current scan page
        /// got to the scan page that is marked at the session.
        /// </summary>
        /// <param name="diScans">List of GaltaNiaScan items.</param>
        /// <returns>the selected scan page</returns>
        private int GetSelectedScanIndex(IGaltaNiaScan[] diScans)
        {
            try
            {
                if (diScans != null && diScans.Length > 0)
                {
                    // The page to show after a postback comes from the raw form fields
                    // __EVENTTARGET and __EVENTARGUMENT, not from view state.
                    string strEventTarget = DornenoGlobal.ConvertNullAndTrim(this.Request.Form["__EVENTTARGET"]);
                    string strCurrentScanKey = DornenoGlobal.ConvertNullAndTrim(this.Request.Form["__EVENTARGUMENT"]);

                    // Go to tthe scan we just uploaded
                    // Only if event target contains FORMMODE and has an event argument.
                    if (strEventTarget.Length > 0 && strEventTarget.IndexOf("FORMMODE") > 0 && strCurrentScanKey.Length > 0)
                    {
                        for (int i = 0; i < diScans.Length; i++)
                        {
                            // Keys are compared ignoring case.
                            if (String.Compare(diScans[i].ItemKey, strCurrentScanKey, true) == 0)
                            {
                                // item found so return
                                return i;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // eat the error for now
                Trace.WriteLine(exc);
            }

            // Any miss, empty list or error falls back to the first page.
            return 0;
        }

        #endregion Helpers
    }
}
