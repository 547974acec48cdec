/*
 * Renders the summary panel of a pending workflow item and its share menu. LoadMainItemData checks
 * that the item and its main item exist and that the user may view them, wires the open-item link,
 * and lays out up to six profile fields in three rows of two. The last slots are kept for the
 * fields that LoadFieldExceptions forces into view. Each menu builder that passes its config and
 * rights checks only queues an li button in sdSortedLiElements, and RenderSortedMenuToControl then
 * moves the queued buttons into the list in caption order. The download, print and collaboration
 * builders share one file-count lookup, which GetFileCount caches in fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    public partial class DornenoPendingItemSummary : System.Web.UI.UserControl
    {
        #region Fields

        /// <summary>
        /// -1 means the file count has not been fetched yet. GetFileCount replaces it on its first
        /// call and reuses any non-negative result for the life of this control instance.
        /// </summary>
        private int m_iFileCount = -1;
        /// <summary>
        /// Set by the same lookup that fills m_iFileCount, and stays -1 until that lookup runs.
        /// </summary>
        private int m_iDocumentCount = -1;

        #endregion

        #region Variables

        private IGaltaNiaWFLinkInstance m_oWFInstance;
        /// <summary>
        /// Menu items waiting to be rendered, keyed by their localized caption, so the
        /// SortedDictionary returns them in caption order. A second item with an equal caption
        /// makes Add throw, and the catch in AddSettingOptionToList then drops that item.
        /// </summary>
        private SortedDictionary<string, System.Web.UI.Control> sdSortedLiElements = new SortedDictionary<string, System.Web.UI.Control>();
        
        /// <summary>
        /// Item type and item returned by the cached file-count lookup, handed back on every later
        /// GetFileCount call.
        /// </summary>
        private string m_sItemType;
        private Dorneno.GaltaNia.IGaltaNia m_dig;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the pending item.
        /// </summary>
        /// <value>The pending item.</value>
        public Dorneno.GaltaNia.IGaltaNiaWFLinkInstance PendingItem
        {
            get { return this.m_oWFInstance; }
            set { this.m_oWFInstance = value;}
        }

        /// <summary>
        /// Gets or sets summary display field of the status and the other field based on the preference expressed by the user
        /// </summary>
        /// <value>The display fields.</value>
        public string DisplayFields { get; set; }

        #endregion

        #region Event handlers

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // On a postback where the data is not reloaded, result is only "PendingItem is set",
            // so the share menu is still built without running the existence and rights checks
            // again.
            bool result = (this.PendingItem != null);
            // The whole URL is upper-cased, so the page test ignores case. On that page the share
            // menu is hidden whatever result holds.
            bool IEWorkarround = Request.Url.ToString().ToUpper().Contains("/DECISIONMAKINGDETAILS.ASPX?I=");
            // The data is normally loaded only on the first request. On the decision-making
            // details page with an IE browser type, it is also reloaded on every postback.
            if (!this.Page.IsPostBack || (IEWorkarround && Dorneno.DornenoApp.Config.BrowserType.StartsWith("ie",StringComparison.InvariantCultureIgnoreCase)))
            {
                result = LoadMainItemData();
            }

            // A false result from LoadMainItemData (missing item, no view right or an exception)
            // hides the share settings div, and so does the decision-making details page.
            if (result && !IEWorkarround)
            {
                //---------- translate default txt on pending item page
                lblShare.Text = DornenoGlobal.HtmlEncode(this.PendingItem.Application.LoadString("EDITFORMBUTTON_SHAREFILES"));

                // The call order does not set the menu order, because each call only queues an
                // item. RenderSortedMenuToControl has to run after all of them to move the items
                // into lstColumns.
                AddEmailOptionInList();
                AddDownloadButton();
                AddHyperlinkButton();
                AddPrintButton();
                AddCollaborationButton();
                RenderSortedMenuToControl(this.lstColumns);

                // show menu when user hovers over the menu button
                string behaviorId = popupPendingItemShareOptions.BehaviorID;
                // Opens the popup extender on hover by looking it up on the client through its
                // behavior ID.
                string showPopupExtenderJsFunction = string.Format("$find('{0}').showPopup();", behaviorId);
                divShareSettings.Attributes.Add("onmouseover", showPopupExtenderJsFunction);
            }
            else
            {
                divShareSettings.Visible = false;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Once the workflow instance and main item is initiated load the summary shown in the item
        /// <returns>
        /// <c>true</c> if main item exists and has a workflow instance loded <c>false</c> main item wasn't initiated in the control.</returns>
        /// </summary>
        private bool LoadMainItemData()
        {
            try
            {
                // All four checks must pass to draw the summary. If PendingItem is set but any
                // later check fails, the not-found branch runs. A null PendingItem skips both
                // branches and returns false.
                if ((this.PendingItem != null) && (this.PendingItem.MainItem != null) && this.PendingItem.MainItem.Exists && this.PendingItem.Exists)
                {
                    if (this.PendingItem.Rights.MayView)
                    {
                        //----------
                        this.lblMoreInfo.Text = this.PendingItem.Application.LoadString("OPENITEM");
                        string sMoreInfoShortUrl = string.Empty;
                        // The two URLs differ only in the trailing "&Source=true", which is added
                        // unless the config disables elevating pending-item rights.
                        if(!this.PendingItem.Application.Config.DoNotElevatePendingItemRights)
                        {
                            sMoreInfoShortUrl = this.PendingItem.Application.Config.ItemPagePopupWindowShortUrl + this.PendingItem.MainItemKey + "&WFLinkInstanceKey=" + this.PendingItem.ItemKey + "&Page=GaltaNiaDetails&Source=true";
                        }
                        else
                        {
                            sMoreInfoShortUrl = this.PendingItem.Application.Config.ItemPagePopupWindowShortUrl + this.PendingItem.MainItemKey + "&WFLinkInstanceKey=" + this.PendingItem.ItemKey + "&Page=GaltaNiaDetails";
                        }

                        // Opens the item on its document tab only when the user has both frame
                        // mode and document browse mode on, and the config shows the browse button
                        // for this item type.
                        if((this.PendingItem.Application.User.ShowPendingTaskInFrameMode) &&
                             (this.PendingItem.Application.User.ListDocumentBrowseMode) &&
                             (this.PendingItem.Application.Config.ShowDocumentBrowseButton(this.PendingItem.MainItem.ItemType)))
                        {
                            sMoreInfoShortUrl += "&seltab=DOCUMENT";
                        }

                        // The tracking script runs first, and the handler then returns whatever
                        // showInLayer returns.
                        this.hlMoreinfo.Attributes.Add("onclick", string.Format("{0} return showInLayer('" + sMoreInfoShortUrl + "');", this.PendingItem.Application.Config.GetTrackEventScript("PendingItemDetailAction", "OPEN ITEM")));

                        //----------
                        DornenoProfile dgDornenoProfile = this.PendingItem.MainItem.FormFields;
                        DataRow drRow = this.PendingItem.MainItem.ItemDataRow;
                        string sTxtKeyToReplace = string.Empty;

                        // With an empty profile no fields are drawn, but the method still returns
                        // true below.
                        if (dgDornenoProfile.Count > 0)
                        {
                            List<string> lstForceDisplayFields = new List<string>();
                            List<string> lstForceHideFields = new List<string>();
                            // The forced lists come back in LoadFieldExceptions order. The
                            // reserved slots are filled from the front of lstForceDisplayFields,
                            // so that order decides which forced field appears first.
                            this.LoadFieldExceptions(dgDornenoProfile, this.PendingItem.MainItem, ref lstForceDisplayFields, ref lstForceHideFields);
                            int iCnt = 0;
                            // Runs until six fields are shown, or until the profile is exhausted
                            // and no forced fields remain. For example, with eight profile fields
                            // and forced [PROCESSED], five ordinary fields fill slots one to five,
                            // and PROCESSED fills slot six.
                            for (int i = 0; ((i < dgDornenoProfile.Count || lstForceDisplayFields.Count > 0) && (iCnt < 6)); i++)
                            {
                                // Once i passes the profile's end, df1 is null, and that null
                                // routes the iteration to the forced-field branch below.
                                DornenoField df1 = i < dgDornenoProfile.Count ? dgDornenoProfile[i] : null;
                                if (df1 == null || !lstForceHideFields.Contains(df1.Field))
                                {
                                    // Slots from 6 minus the forced count upward are reserved.
                                    // When iCnt reaches them, or the profile is exhausted, the
                                    // next forced field is looked up by name and removed from the
                                    // list. Decrementing i makes the loop revisit the current
                                    // profile position afterwards. If the lookup gives null,
                                    // nothing is drawn and iCnt stays the same.
                                    if (iCnt >= 6 - lstForceDisplayFields.Count || df1 == null)
                                    {
                                        // the remaining places are reserved for the forced display fields
                                        // => the status, progress and date fields are always displayed
                                        df1 = dgDornenoProfile[lstForceDisplayFields[0], true];
                                        lstForceDisplayFields.RemoveAt(0);
                                        i--;
                                    }
                                    // A forced field met in the normal run of the profile is
                                    // skipped here, because it will be drawn in a reserved slot.
                                    // The check stops once iCnt enters the reserved range.
                                    while (df1 != null && (iCnt < 6 - lstForceDisplayFields.Count) && lstForceDisplayFields.Contains(df1.Field))
                                    {
                                        // a forced display field is shown in the reserved places, so skip it here
                                        i++;
                                        df1 = i < dgDornenoProfile.Count ? dgDornenoProfile[i] : null;
                                    }
                                    // Fields not marked ShowInForm, and force-hidden ones, use up
                                    // a loop step but no slot.
                                    if (df1 != null && df1.ShowInForm && !lstForceHideFields.Contains(df1.Field))
                                    {
                                        // The SEQUENCE field's label IDs use the key IT_SEQUENCE
                                        // instead of the field name.
                                        sTxtKeyToReplace = string.Compare(df1.Field, "SEQUENCE") == 0 ? "IT_SEQUENCE" : df1.Field;
                                        string txtToDisplay;
                                        string txtToDisplayLink;
                                        bool scriptDisplayLink;
                                        // Determine the txt to display and the script (if any)
                                        df1.FormatDisplayTextAndLink(drRow, out txtToDisplay, out txtToDisplayLink, out scriptDisplayLink);

                                        // Slots 0-1 go to the first row, 2-3 to the second and 4-5
                                        // to the third. Each slot adds a caption div (col_2)
                                        // followed by a data div (col_3).
                                        if (iCnt < 2)
                                        {
                                            AddLabelToNewDiv("F_" + sTxtKeyToReplace, df1.Description + ":", "summarycategory", this.divsummarydatafirstrow, "col_2");
                                            AddLabelToNewDiv("F_DATA_" + sTxtKeyToReplace, txtToDisplay, "summarydata", this.divsummarydatafirstrow, "col_3");
                                        }
                                        else if (iCnt < 4)
                                        {
                                            AddLabelToNewDiv("F_" + sTxtKeyToReplace, df1.Description + ":", "summarycategory", this.divsummarydatasecondrow, "col_2");
                                            AddLabelToNewDiv("F_DATA_" + sTxtKeyToReplace, txtToDisplay, "summarydata", this.divsummarydatasecondrow, "col_3");
                                        }
                                        else
                                        {
                                            AddLabelToNewDiv("F_" + sTxtKeyToReplace, df1.Description + ":", "summarycategory", this.divsummarydatathirdrow, "col_2");
                                            AddLabelToNewDiv("F_DATA_" + sTxtKeyToReplace, txtToDisplay, "summarydata", this.divsummarydatathirdrow, "col_3");
                                        }
                                        iCnt++;
                                    }
                                }
                            }
                        }

                        // True means the summary was drawn, whatever the number of fields that
                        // were shown.
                        return true;
                    }
                    else
                    {
                        // Display an access denied message
                        this.hlMoreinfo.Visible = false;
                        // Access denied falls through to the final return false, which hides the
                        // share menu.
                        this.divsummarydatafirstrow.InnerText = this.PendingItem.Application.LoadString("ACCESS_DENIED_MESSAGE");
                        this.divsummarydatafirstrow.Attributes["class"] = "summarycategory";
                    }
                }
                else if (this.PendingItem != null)
                {
                    // Pending item not found
                    this.hlMoreinfo.Visible = false;
                    // Replaces the first row with a not-found message, then removes the item from
                    // the external search index.
                    this.divsummarydatafirstrow.InnerText = this.PendingItem.Application.LoadString("ITEM_NOT_FOUND");
                    this.divsummarydatafirstrow.Attributes["class"] = "summaryMessage";

                    // Remove item from the search index
                    PendingItem.DeleteExternalSearchIndex();
                }
            }
            catch (Exception ex)
            {
                // Any exception is traced and the method reports false.
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Load summary fields with field exceptions, default field exceptions are STATUS,PROGRESS only for 'dossiers' 
        /// no dates are shown in de the pending item after transition has been activated.
        /// </summary>
        /// <param name="dp">The dp.</param>
        /// <param name="di">The di.</param>
        /// <param name="lstForceDisplayFields">The LST force display fields.</param>
        /// <param name="lstForceHideFields">The LST force hide fields.</param>
        private void LoadFieldExceptions(DornenoProfile dp, IGaltaNia di, ref List<string> lstForceDisplayFields, ref List<string> lstForceHideFields)
        {
            try
            {
                //----------determine force display fields
                bool isProcessed = di.IsProcessed;

                // A case is a folder whose CaseType is set. DATE1, DATE2 and DATE5 are only
                // considered for cases, while PROCESSED applies to any item shown in the form.
                bool bIsCase = (di is Dorneno.GaltaNia.IGaltaNiaFolder && ((Dorneno.GaltaNia.IGaltaNiaFolder)di).CaseType != null);
                bool bLoadDate1 = bIsCase && (dp.Contains("DATE1") && dp["DATE1", true].ShowInForm);
                bool bLoadDate2 = bIsCase && (dp.Contains("DATE2") && dp["DATE2", true].ShowInForm);
                bool bLoadStatus = (dp.Contains("PROCESSED") && dp["PROCESSED", true].ShowInForm);
                bool bLoadProgress = bIsCase && (dp.Contains("DATE5") && dp["DATE5", true].ShowInForm);

                // Without DisplayFields, the defaults depend on whether the item is processed.
                // Otherwise the user's list alone sets the forced display fields, and nothing is
                // force-hidden.
                if (string.IsNullOrEmpty(this.DisplayFields))
                {
                    //----------set force display fields
                    //field always part of the summary (both processed and non-processed)
                    if (bLoadStatus)
                    {
                        // The status field is forced into the reserved slots for processed items
                        // and hidden completely for unprocessed ones.
                        if (isProcessed)
                        {
                            lstForceDisplayFields.Add("PROCESSED");
                        }
                        else
                        {
                            lstForceHideFields.Add("PROCESSED");
                        }
                    }

                    if (bLoadProgress)
                    {
                        // Progress (DATE5) follows the same rule as the status field.
                        if (isProcessed)
                        {
                            lstForceDisplayFields.Add("DATE5");
                        }
                        else
                        {
                            lstForceHideFields.Add("DATE5");
                        }
                    }

                    //field exception non-processed item (display field not hide field)
                    if ((bLoadDate2) && !isProcessed)
                    {
                        // For unprocessed cases DATE2 is added before DATE1, so DATE2 takes the
                        // first reserved slot.
                        lstForceDisplayFields.Add("DATE2");
                    }

                    if ((bLoadDate1) && !isProcessed)
                    {
                        lstForceDisplayFields.Add("DATE1");
                    }
                }
                else
                {
                    //split values here
                    string[] arrayValues = this.DisplayFields.Split('|');
                    // DisplayFields is pipe-separated, and empty segments such as those from
                    // "A||B" or a trailing '|' are skipped. The names keep their given order and
                    // are only forced into view, never hidden.
                    if ((arrayValues != null) && (arrayValues.Length > 0))
                    {
                        foreach (string arrayValue in arrayValues)
                        {
                            if (!string.IsNullOrEmpty(arrayValue))
                            {
                                lstForceDisplayFields.Add(arrayValue);
                            }
                        }
                    }
                }
                //----------end of determine force display fields
            }
            catch (Exception ex)
            {
                // On an exception the lists keep whatever entries were added before it.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds a label to new div.
        /// <param name="sId">The ID of the label.</param>
        /// <param name="sText">The text of the label.</param>
        /// <param name="sCssClass">The CSS class of the label.</param>
        /// <param name="oParentDivOfNewDiv">The parent element in which the newly created div will be added.</param>
        /// <param name="sDivCssClass">The CSS class of the tiv that is created.</param>
        /// </summary>
        private void AddLabelToNewDiv(string sId, string sText, string sCssClass, HtmlGenericControl oParentDivOfNewDiv, string sDivCssClass)
        {
            try
            {
                // Each label gets its own fixed-height, zero-margin div, which carries the column
                // class plus pendingitemsummary.
                HtmlGenericControl oHGDivContainer = new HtmlGenericControl("DIV");
                oHGDivContainer.Attributes["class"] = sDivCssClass + " pendingitemsummary";
                oHGDivContainer.Style.Add(HtmlTextWriterStyle.Height, "20px");
                oHGDivContainer.Style.Add(HtmlTextWriterStyle.Margin, "0px");

                Label oLabel = new Label();
                oLabel.ID = sId;
                // The visible text is HTML-encoded here, while the tooltip is given the raw text.
                oLabel.Text = DornenoGlobal.HtmlEncode(sText);
                oLabel.ToolTip = sText;
                // An empty CSS class leaves the label's CssClass unset.
                if (!string.IsNullOrEmpty(sCssClass))
                {
                    oLabel.CssClass = sCssClass;
                }
                oHGDivContainer.Controls.Add(oLabel);

                oParentDivOfNewDiv.Controls.Add(oHGDivContainer);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Renders the sorted menu to the control
        /// <param name="hgcUlElement">The Control to which the menu will be rendered.</param>
        /// </summary>
        private void RenderSortedMenuToControl(HtmlGenericControl hgcUlElement)
        {
            try
            {
                // With nothing queued, the list's existing children are left untouched. Otherwise
                // they are replaced, and the queue is emptied so the same items are not rendered
                // twice.
                if (hgcUlElement != null && sdSortedLiElements != null && sdSortedLiElements.Count > 0)
                {
                    hgcUlElement.Controls.Clear();
                    foreach (KeyValuePair<string, System.Web.UI.Control> liPair in sdSortedLiElements)
                    {
                        if (liPair.Value != null)
                        {
                            hgcUlElement.Controls.Add(liPair.Value);
                        }
                    }
                    sdSortedLiElements.Clear();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds a setting option to a list item
        /// <param name="sSettingName">The key name within the language file of the list item.</param>
        /// <param name="sId">The Id of the setting within the control tree.</param>
        /// <param name="sOnClientClick">The onclick eventhandler of the button.</param> 
        /// <param name="sListCssClass">The current CSS of the list item rendered.</param>
        /// </summary>
        private void AddSettingOptionToList(string sSettingName, string sId, string sOnClientClick, string sListCssClass)
        {
            try
            {
                //---------create li
                HtmlGenericControl liItem = new HtmlGenericControl("li");
                liItem.Attributes.Add("class", sListCssClass);

                //---------create button
                Button btnSetting = new Button();
                // The caption is lower-cased before being passed to FirstUpper, so the button text
                // does not depend on the resource's casing.
                btnSetting.Text = DornenoGlobal.FirstUpper(sSettingName.ToLower());
                // The ID also produces the tracking label. For example, btnCopyShortcut gives
                // "CopyShortcut", because "btn" and underscores are removed.
                btnSetting.ID = sId;
                btnSetting.CssClass = "menubutton";
                btnSetting.OnClientClick = sOnClientClick;

                // We add tracking to the onclientclicks, but we need to remove the first colon, 
                // because otherwise the 'javascript:' protocol marker is no longer valid (and no
                // script starts to to run
                if (btnSetting.OnClientClick.StartsWith("javascript:", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Leading semicolons are trimmed from the tracking script so it can sit
                    // directly after the protocol prefix.
                    string sTrackingCode = this.PendingItem.Application.Config.GetTrackEventScript("PendingItemDetailAction",
                            sId.Replace("btn", string.Empty).Replace("_", string.Empty)).TrimStart(';');
                    if (sTrackingCode.Length > 0)
                    {
                        // Substring(11) drops the 11 characters of "javascript:", so the tracking
                        // code runs before the original script and the prefix appears only once.
                        btnSetting.OnClientClick = "javascript:" + sTrackingCode + btnSetting.OnClientClick.Substring(11);
                    }
                }

                // Renders a plain button. Every handler built in this control returns false, so
                // clicking does not post back.
                btnSetting.UseSubmitBehavior = false;
                liItem.Controls.Add(btnSetting);

                //---------add li to array
                sdSortedLiElements.Add(sSettingName, liItem);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Determines if an E-Mail menu item is added
        /// </summary>
        private void AddEmailOptionInList()
        {
            try
            {
                // The email option needs the email service enabled, the email license option and
                // the user's MayEmail right.
                if (!this.PendingItem.Application.Config.EmailServiceIsDisabled &&
                    this.PendingItem.Application.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.LicenseOptionEmail) &&
                    this.PendingItem.Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.MayEmail))
                {
                    // no tracking here; could be called multiple times by 'caching'
                    string sOnClientClick = "javascript:ClosePopUpExtender('ShareSettingsBehaviorId');showpopup('DornenoSendEmail.aspx?I=" + this.PendingItem.ItemKey + "');return false;";
                    //---------add list item 'email'
                    AddSettingOptionToList(Common.DornenoApp.LoadString("EDITFORMBUTTON_EMAIL"), "btnEmail", sOnClientClick, "submenuPending-item");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        
        /// <summary>
        /// Determines if a download menu item is added
        /// </summary>
        private void AddDownloadButton()
        {
            try
            {
                // The download option needs file downloads allowed in the config and at least one
                // file from the cached count.
                if (this.PendingItem.Application.Config.AllowToDownloadFiles)
                {
                    string sItemType;
                    Dorneno.GaltaNia.IGaltaNia dig;
                    int iDocumentCount;
                    int iConvFileCount = GetFileCount(out sItemType, out dig, out iDocumentCount);
                    if (iConvFileCount > 0)
                    {
                        // The file count and the item from the lookup are passed on to build the
                        // download call.
                        string downloadFunctionCall = CommonShared.GetOpenFileRef(dig, iConvFileCount, true, false, false,
                            @"download", CommonShared.OpenFileMode.DownloadFile,
                            this.PendingItem.Application.LoadString(@"DOWNLOADFILEPOPUPTITLE"), false);
                        string sOnClientClick = "javascript:ClosePopUpExtender('ShareSettingsBehaviorId');" + downloadFunctionCall + "return false;";

                        //----------add list item 'download'
                        AddSettingOptionToList(this.PendingItem.Application.LoadString(@"DOWNLOADFILEPOPUPTITLE"), "btnDownload",
                            sOnClientClick, "submenuPending-item");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Determines if a hyperlink to the item found menu item is added
        /// </summary>
        private void AddHyperlinkButton()
        {
            try
            {
                //no tracking here; could be called multiple times by 'caching'
                string sClipFullUrl = this.PendingItem.Application.Config.ItemPageFullUrl + this.PendingItem.MainItemKey;
                // Both the URL and the localized texts are JS-encoded as quoted strings before
                // being placed into the setclip call.
                string sOnClientClick = @"javascript:ClosePopUpExtender('ShareSettingsBehaviorId');" + @"setclip(" + DornenoGlobal.JSEncodeQuoted(sClipFullUrl) + @"," + DornenoGlobal.JSEncodeQuoted(this.PendingItem.Application.LoadString(@"EDITFORM_HYPERLINK_CONFIRMATION")) + @"," + DornenoGlobal.JSEncodeQuoted(this.PendingItem.Application.LoadString(@"EDITFORMBUTTON_HYPERLINK")) + @");return false;";

                //---------add list item 'hyperlink'
                AddSettingOptionToList(this.PendingItem.Application.LoadString("PENDINGITEM_HYPERLINK"), "btnCopyShortcut", sOnClientClick, "submenuPending-item");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Determines if a print menu item is added
        /// </summary>
        private void AddPrintButton()
        {
            try
            {
                // Printing must be allowed. Folders print through the open-file reference, and
                // every other item type calls printItem().
                if (this.PendingItem.Application.Config.AllowPrinting)
                {
                    string sPrintCallFunction = string.Empty;
                    // The item type is compared with FOLDER ignoring case.
                    if (string.Compare(this.PendingItem.ItemType, "FOLDER", true) == 0)
                    {
                        Dorneno.GaltaNia.IGaltaNia dig = null;
                        int iDocumentCount;
                        string sItemType;
                        int iFileTotal = GetFileCount(out sItemType, out dig, out iDocumentCount);

                        // The open-file reference is given the total of files plus documents plus
                        // one, with 2 more when either count exceeds one. For example, 3 files and
                        // 2 documents give 3 + 2 + 2 + 1 = 8, while 1 file and no documents give
                        // 2.
                        if (iFileTotal > 1 || iDocumentCount > 1)
                        {
                            iFileTotal += 2; // max for frameset with convfilebrowser
                        }
                        iFileTotal = iFileTotal + iDocumentCount + 1;
                        // If the lookup returned no item, the call stays empty and no print option
                        // is added.
                        if (dig != null)
                        {
                            // "javascript:" is removed because the caller adds that prefix in
                            // front of the popup-closing script.
                            sPrintCallFunction = CommonShared.GetOpenFileRef(dig, iFileTotal, true, false, false,
                                @"PRINT").Replace("javascript:", string.Empty);
                        }
                    }
                    else
                    {
                        sPrintCallFunction = "return printItem();";
                    }
                    if (sPrintCallFunction.Length > 0)
                    {
                        AddSettingOptionToList(this.PendingItem.Application.LoadString(@"PRINT"), @"btnPrint",
                            @"javascript:ClosePopUpExtender('ShareSettingsBehaviorId');" + sPrintCallFunction, "submenuPending-item");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Determines if a collaboration menu item is added
        /// </summary>
        private void AddCollaborationButton()
        {
            try
            {
                // An error is shown instead when the file is checked out by someone else.
                string sItemType;
                int iDocumentCount;
                Dorneno.GaltaNia.IGaltaNia dig;
                // FileMainItemTypes is a pipe-delimited list. Wrapping the type in pipes matches
                // only whole entries, so a type that is part of a longer name does not match.
                if(this.PendingItem.Application.User.MayCollaborateOnItems &&
                    this.PendingItem.Application.FileMainItemTypes.IndexOf("|" + this.PendingItem.MainItem.ItemType + "|") > -1 &&
                    this.PendingItem.MainItem.Rights.MayView &&
                    GetFileCount(out sItemType, out dig, out iDocumentCount) > 0)
                {
                    string sCheckedOutBy = this.PendingItem.MainItem.CheckedOutBy;
                    string sOnClientClick = @"javascript:ClosePopUpExtender('ShareSettingsBehaviorId');";
                    // The user names are compared ignoring case.
                    bool bCheckedOutByCurrentUser = (string.Compare(sCheckedOutBy, this.PendingItem.Application.User.UserName, true) == 0);
                    // If someone else has the item checked out, clicking shows an error alert. If
                    // nobody has it checked out, or the current user does, clicking starts
                    // collaboration.
                    if (!string.IsNullOrEmpty(sCheckedOutBy) && !bCheckedOutByCurrentUser)
                    {
                        sOnClientClick += @"alert(" + DornenoGlobal.JSEncodeQuoted(this.PendingItem.Application.LoadString("COLLABORATION_SESSION_START_ERROR")) + @"); return false;";
                    }
                    else
                    {
                        sOnClientClick += @"startCollaboration(" + DornenoGlobal.JSEncodeQuoted(this.PendingItem.MainItemKey) + @"); return false;";
                    }
                    AddSettingOptionToList(this.PendingItem.Application.LoadString(@"EDITFORMBUTTON_COLLABORATION"), @"btnCollaboration", sOnClientClick, @"submenuPending-item");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Returns the approximate linked file count and hands back the item type, item and
        /// document count from the same lookup. Download, print and collaboration all call this,
        /// and only the first call queries the application.
        /// </summary>
        private int GetFileCount(out string sItemType, out Dorneno.GaltaNia.IGaltaNia dig, out int iDocumentCount)
        {
            // Only a negative cached value triggers the lookup, so a result of zero is also
            // cached.
            if(m_iFileCount < 0)
            {
                m_iFileCount = PendingItem.Application.Item.GetApproxLinkDocFileCount(this.PendingItem.MainItemKey, out m_sItemType,
                                                                                out m_dig, out m_iDocumentCount);
            }
            sItemType = m_sItemType;
            dig = m_dig;
            iDocumentCount = m_iDocumentCount;
            return m_iFileCount;
        }

        #endregion
    }
}
