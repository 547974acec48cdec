/*
 * Shows a popup that lists a mail item's attachments as checkboxes with their sizes, and lets the
 * user choose which ones to include and how multiple items are saved. On every request Page_Load
 * reads the app mode and the "UD" token from the query string and labels the controls. LoadData
 * then fetches the JSON AttachmentsData stored for that token under the "Attachments" key and
 * rebuilds the table rows from it. On a postback, PreRender copies the checkbox and save-mode
 * choices back into that object, serializes it and saves it under the same key, and last of all
 * writes the total size label. m_ad and m_AppMode are the shared state that nearly every method
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using JoinNow.Entities;
using Dorneno.Office.AddIn;
using Dorneno.Office.AddIn.Model;

namespace Dorneno.SydaFen
{
    public partial class JoinNowAddInAttachments : DornenoBasePage
    {
        
        /// <summary>
        /// Stays FormEdit until Page_Load parses the query string; in View mode all save-mode
        /// handling and enabled/disabled styling is skipped.
        /// </summary>
        private JoinNowAppMode m_AppMode = JoinNowAppMode.FormEdit;

        /// <summary>
        /// Inline CSS property used to shift an attachment div's background when its row is shown
        /// disabled.
        /// </summary>
        private const string BackgroundPositionX = "background-position-x";

        /// <summary>
        /// Key under which LoadData reads the attachments JSON and ProcessPostBack writes it back.
        /// </summary>
        private const string AddInUserDataKey = "Attachments";

        /// <summary>
        /// Value of the "UD" query parameter; when it is empty LoadData loads nothing, and it is
        /// also embedded in the OK button's client script.
        /// </summary>
        private string m_sToken;
        /// <summary>
        /// Deserialized attachment state; stays null when there is no token or no stored JSON, and
        /// then no rows and no total size are shown.
        /// </summary>
        private AttachmentsData m_ad;

        protected override void OnPreInit(EventArgs e)
        {
            // The popup master must be set in PreInit, before master pages are applied; Page_Init
            // casts Master with "as" and dereferences it, so a different master would give a null
            // reference there.
            TorraDex.Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            (Master as DornenoPopupMaster).DornenoPageTitle = DornenoApp.LoadString("ADDIN_ATTACHMENTS_TITLE");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            m_AppMode = Dorneno.DornenoApp.Config.ParseJoinNowAppMode(Request.QueryString[JNQueryParam.JoinNowAppmode.ToString()]);
            m_sToken = Request.QueryString["UD"];

            // Runs before LoadData so both dropdown items exist when LoadData sets SelectedIndex
            // to 1.
            SetControlText();

            // Runs on postbacks too, because the dynamic checkbox rows must be rebuilt each time
            // for their posted checked values to be applied before PreRender reads them.
            LoadData();
        }



        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Postback work waits until PreRender, when the rebuilt checkboxes already carry the
            // posted values.
            if (Page.IsPostBack)
            {
                ProcessPostBack();
            }

            //Set text at last!
            ShowTotalSize();
        }

        /// <summary>
        /// Formats the total from m_ad after ProcessPostBack may have changed TotalSize; any
        /// exception is only traced.
        /// </summary>
        void ShowTotalSize()
        {
            try
            {
                if (m_ad != null)
                {
                    if (m_ad.Attachments != null)
                    {
                        string sSize = m_ad.GetFormattedSize();
                        lblTotalSize.Text = DornenoApp.LoadString("ADDIN_ATTACHMENTS_TOTALSIZE") + " " + sSize;
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Copies the posted choices into m_ad, restyles the rows, and then serializes m_ad and
        /// saves it on every path, even when m_ad is null.
        /// </summary>
        void ProcessPostBack()
        {
            try
            {
                if (m_ad != null)
                {
                    if (m_AppMode != JoinNowAppMode.View)
                    {
                        // Checked means 1 (save separately); unchecked means 0.
                        m_ad.MailSaveMode = chkSaveSeparately.Checked ? 1 : 0;
                        // Any failure in this block is swallowed and leaves FileSaveMode
                        // unchanged.
                        try
                        {
                            // Reads the raw posted dropdown value by turning the client ID into
                            // its unique-ID form. The items were created from text only, so their
                            // value equals their text, and matching the second item's text gives
                            // 1; any other value, including a missing one, gives 0.
                            string sDDLCtrl = ddlSaveMultipleItems.ClientID.Replace(ClientIDSeparator, IdSeparator);
                            string sDDLValue = Request.Form[sDDLCtrl];
                            m_ad.FileSaveMode = ((sDDLValue == ddlSaveMultipleItems.Items[1].Text) ? 1 : 0);
                            ddlSaveMultipleItems.SelectedIndex = (m_ad.FileSaveMode == 0 ? 0 : 1);
                        }
                        catch { }

                        // When everything is saved as one item, the total shrinks to the first
                        // attachment's size; e.g. sizes 500 and 200 give a TotalSize of 500.
                        if (m_ad.MailSaveMode == 0 && m_ad.Attachments != null && m_ad.Attachments.Length > 0)
                        {
                            m_ad.TotalSize = m_ad.Attachments[0].Size;
                        }

                        SetSaveMultipleItemsEnabledStyle();
                    }

                    if (m_ad.Attachments != null && m_ad.Attachments.Length > 0)
                    {
                        // Each attachment uses two table rows, its item row plus an hr separator;
                        // e.g. 3 attachments give 6 rows, so 6 / 2 = 3, and Min caps the loop to
                        // the rows that exist.
                        int nCount = Math.Min(m_ad.Attachments.Length, tblFiles.Rows.Count / 2);
                        bool bSelectionExists = false;

                        for (int i = 0; i < nCount; i++)
                        {
                            try
                            {
                                int row = i * 2;
                                // Row 2i, cell 0 holds a div whose first child is the checkbox,
                                // matching the layout built in AddAttachmentCheckbox.
                                HtmlGenericControl divAttachment = tblFiles.Rows[row].Cells[0].Controls[0] as HtmlGenericControl;
                                if (divAttachment != null)
                                {
                                    CheckBox chkAttachment = divAttachment.Controls[0] as CheckBox;
                                    if (chkAttachment != null)
                                    {
                                        m_ad.Attachments[i].Selected = chkAttachment.Checked;
                                        bSelectionExists = bSelectionExists || m_ad.Attachments[i].Selected;

                                        // The first attachment's row is never restyled, so it
                                        // stays enabled whatever MailSaveMode is.
                                        if (i > 0)
                                        {
                                            SetAttachmentEnabledStyle(divAttachment, chkAttachment, tblFiles.Rows[row].Cells[1]);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.Write(ex);
                            }
                        }

                        if (m_AppMode != JoinNowAppMode.View)
                        {
                            // If nothing is checked, the first attachment is forced back on, both
                            // in the data and in its checkbox, so at least one item stays
                            // selected.
                            if (!bSelectionExists)
                            {
                                m_ad.Attachments[0].Selected = true;
                                CheckBox chkMain = tblFiles.Rows[0].Cells[0].Controls[0].Controls[0] as CheckBox;
                                if (chkMain != null)
                                {
                                    chkMain.Checked = true;
                                }
                            }
                        }
                    }

                }
                
                // Config is disposed by the using block once the JSON has been saved.
                using (Config cfg = new Config(DornenoApp))
                {
                    string s = Newtonsoft.Json.JsonConvert.SerializeObject(m_ad);
                    cfg.SaveAddInUserData(AddInUserDataKey, s);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            
        }

        /// <summary>
        /// In View mode nothing changes. When MailSaveMode is 0 the checkbox is disabled, its
        /// background is shifted 46px and the size cell gets jnDisabled; otherwise each of these is
        /// reverted.
        /// </summary>
        void SetAttachmentEnabledStyle(HtmlGenericControl divAttachment, CheckBox chkAttachment, HtmlTableCell htc)
        {
            if (m_AppMode != JoinNowAppMode.View)
            {
                if (m_ad.MailSaveMode == 0)
                {
                    chkAttachment.CssClass = "chkAddInAttDisabled";
                    chkAttachment.Enabled = false;
                    divAttachment.Style[BackgroundPositionX] = "46px";

                    htc.Attributes["class"] = "tdAddInAttachmentSize jnDisabled";
                }
                else
                {
                    chkAttachment.CssClass = "chkAddInAtt";
                    chkAttachment.Enabled = true;
                    divAttachment.Style.Remove(BackgroundPositionX);

                    htc.Attributes["class"] = "tdAddInAttachmentSize";
                }
            }
        }

        /// <summary>
        /// Leaves m_ad null when the token or the stored JSON is empty; exceptions are traced, not
        /// rethrown.
        /// </summary>
        void LoadData()
        {
            try
            {
                if (!string.IsNullOrEmpty(m_sToken))
                {
                    string sJSONData;

                    using (Config cfg = new Config(DornenoApp))
                    {
                        sJSONData = cfg.LoadAddInUserData(AddInUserDataKey, m_sToken);
                    }

                    if (!string.IsNullOrEmpty(sJSONData))
                    {
                        System.Diagnostics.Trace.WriteLine("JSONData: " + sJSONData);
                        m_ad = Newtonsoft.Json.JsonConvert.DeserializeObject<AttachmentsData>(sJSONData);

                        if (m_AppMode != JoinNowAppMode.View)
                        {
                            // Only the first request takes the save options from storage; on
                            // postbacks the posted values win and ProcessPostBack reads them.
                            if (!Page.IsPostBack)
                            {
                                chkSaveSeparately.Checked = m_ad.MailSaveMode != 0;
                                ddlSaveMultipleItems.SelectedIndex = (m_ad.FileSaveMode == 0 ? 0 : 1);
                                SetSaveMultipleItemsEnabledStyle();
                            }
                        }

                        if (m_ad.Attachments != null && m_ad.Attachments.Length > 0)
                        {
                            foreach (AttachmentSelection asItem in m_ad.Attachments)
                            {
                                AddAttachmentCheckbox(asItem);
                            }
                        }

                        // With fewer than two attachments both save options are disabled, also in
                        // View mode.
                        if (m_ad.Attachments == null || m_ad.Attachments.Length < 2)
                        {
                            chkSaveSeparately.Enabled = false;
                            chkSaveSeparately.CssClass = "chkAddInDisabled";
                            ddlSaveMultipleItems.Enabled = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Needs m_ad to be non-null, as its callers ensure; the dropdown is enabled only when
        /// items are saved separately.
        /// </summary>
        void SetSaveMultipleItemsEnabledStyle()
        {
            ddlSaveMultipleItems.Enabled = m_ad.MailSaveMode != 0;
            ddlSaveMultipleItems.CssClass = ddlSaveMultipleItems.Enabled ? null : "chkAddInDisabled";
        }

        /// <summary>
        /// Adds two rows for one attachment: a checkbox row with a size cell, then a full-width hr
        /// separator. Attachments with an empty FileKey add no rows.
        /// </summary>
        void AddAttachmentCheckbox(AttachmentSelection attachment)
        {
            
            try
            {
                if (!string.IsNullOrEmpty(attachment.FileKey))
                {
                    //Add a row
                    HtmlTableRow htrw = new HtmlTableRow();
                    
                    //Add a checkbox cell
                    HtmlTableCell htc = new HtmlTableCell();

                    string sFileKey = attachment.FileKey;
                    string sDivCSS = "divAddInAtt";

                    HtmlGenericControl divAttachment = new HtmlGenericControl("div");

                    CheckBox nAttachment = new CheckBox();
                    // The ID comes from FileKey so it stays the same across postbacks, which lets
                    // the posted checked state find the control.
                    nAttachment.ID = "chkAtt_" + sFileKey;
                    nAttachment.Checked = attachment.Selected;
                    // The name is HTML-encoded before it is shown as checkbox text.
                    nAttachment.Text = " " + System.Web.HttpUtility.HtmlEncode(attachment.ChangedName);
                    nAttachment.ToolTip = attachment.ChangedName;
                    nAttachment.CssClass = "chkAddInAtt";

                    // Every check change posts back, which runs ProcessPostBack.
                    nAttachment.AutoPostBack = true;

                    divAttachment.Controls.Add(nAttachment);
                    htc.Controls.Add(divAttachment);
                    htrw.Cells.Add(htc);

                    //Add a size cell
                    htc = new HtmlTableCell();
                    htc.Attributes["class"] = "tdAddInAttachmentSize";
                    htc.InnerText = attachment.GetFormattedSize();

                    if (m_AppMode != JoinNowAppMode.View)
                    {
                        int outVal;
                        // A FileKey that parses to a negative integer marks the mail item itself;
                        // e.g. "-1" is the mail, while "12" or "abc" are files. The mail row gets
                        // divAddInMail and is never styled as disabled.
                        bool bMailAttachment = (Int32.TryParse(sFileKey, out outVal) && outVal < 0);

                        if (bMailAttachment)
                        {
                            sFileKey = "MAIL";
                            sDivCSS = "divAddInMail";
                        }
                        else
                        {
                            SetAttachmentEnabledStyle(divAttachment, nAttachment, htc);
                        }
                    }

                    // Set after styling, which only touched inline style, so the class is not
                    // overwritten.
                    divAttachment.Attributes["class"] = sDivCSS;

                    htrw.Cells.Add(htc);

                    //Add the row to the table in page
                    tblFiles.Rows.Add(htrw);

                    //Add a separator
                    htrw = new HtmlTableRow();
                    htc = new HtmlTableCell();
                    // The separator spans both columns; this extra row is why ProcessPostBack
                    // steps through rows by two.
                    htc.ColSpan = 2;
                    htc.InnerHtml = "<hr/>";
                    htrw.Cells.Add(htc);

                    //Add the row to the table in page
                    tblFiles.Rows.Add(htrw);

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

        }

        /// <summary>
        /// In View mode it hides the save-option rows and the separator and makes the file list
        /// 313px tall; otherwise it only adds a top margin to the table.
        /// </summary>
        void SetControlText()
        {
            try
            {
                //make visible for all different visibilities and then hide by conditions
                trSaveMultipleItems.Visible = true;

                if (m_AppMode == JoinNowAppMode.View)
                {
                    trSaveMultipleItems.Visible = false;
                    trSaveSeparately.Visible = false;
                    trSep.Visible = false;

                    divFiles.Style[HtmlTextWriterStyle.Height] = "313px";
                }
                else
                {
                    tblFiles.Style[HtmlTextWriterStyle.MarginTop] = "2px";
                }

                btnOk.Text = DornenoApp.LoadString("EDITFORMBUTTON_OK");
                // The token is JS-escaped and quoted into a call on the top window, and the value
                // returned by that call decides whether the click posts back.
                btnOk.OnClientClick = string.Format("return top.updateAttachmentsData({0});", (DornenoGlobal.JSEscapeQuoted(m_sToken)));

                chkSaveSeparately.Text = " " + DornenoApp.LoadString("ADDIN_ATTACHMENTS_SAVESEPARATELY");

                // Cleared, then refilled in a fixed order: index 0 is a single item and index 1 is
                // separate items, which LoadData and ProcessPostBack rely on.
                ddlSaveMultipleItems.Items.Clear();
                ddlSaveMultipleItems.Items.Add(new ListItem(DornenoApp.LoadString("ADDIN_ATTACHMENTS_SINGLEITEM")));
                ddlSaveMultipleItems.Items.Add(new ListItem(DornenoApp.LoadString("ADDIN_ATTACHMENTS_SEPARATEITEMS")));

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }



    }
}
