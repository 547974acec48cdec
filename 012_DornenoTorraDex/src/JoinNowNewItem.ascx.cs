/*
 * Prepares the JoinNow step that shows a newly created item. LoadNewItemData points an iframe at
 * the item page in new-item mode and copies the book key, item key, item type and current step
 * into hidden fields. It also copies JoinNowGlobal values into hidden fields on the master page.
 * For document items in JoinNow document mode, it looks up the book's default template and stores
 * that template's file path on the master page. Finally it registers client startup scripts that
 * relabel the master page's save button and restyle the item container. Page_Init and Page_Load do
 * nothing, so a caller must invoke LoadNewItemData with the step arguments.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using JoinNow.Entities;
using Dorneno.Utils.JoinNow;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Handles the loading and data display of a new JoinNow Book creation.
    /// </summary>
    public partial class JoinNowNewItem : System.Web.UI.UserControl
    {
        #region Events
        /// <summary>
        /// Page Init listener.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Page Load listener.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loads the new item iframe src properties which includes the new item itemkey to render a web page for
        /// new item data display.
        /// </summary>
        /// <param name="oJoinNowStepArgs">Then event handler event arguments.</param>
        public void LoadNewItemData(JoinNowStepChangedArgs oJoinNowStepArgs)
        {
            // Fetched once and used below for the mode checks, the configuration and the localized
            // strings.
            App oApp = CommonShared.DornenoApp;
            // Opens Item.aspx for a new child of the book given as PARENTKEY, with the given type.
            // The trailing dt timestamp gives each load a distinct URL.
            frmJoinNowItem.Attributes["src"] = "Item.aspx?I=" + oJoinNowStepArgs.NewItemKey + "&PARENTKEY=" + oJoinNowStepArgs.BookKey + "&CHILDTYPE=" + oJoinNowStepArgs.ItemType + "&Window=formbody&EditAction=NEW&JN=1" + "&dt=" +
              DornenoGlobal.TimestampString();

            // These hidden fields send the new item's keys and type to the client with the
            // rendered control.
            hdnNewItemBookKey.Value = oJoinNowStepArgs.BookKey;
            hdnNewJoinItemKey.Value = oJoinNowStepArgs.NewItemKey;
            hdnNewJoinItemType.Value = oJoinNowStepArgs.ItemType;
            // NewItemData is optional; without it the step field keeps its previous value.
            if (oJoinNowStepArgs.NewItemData != null)
            {
                hdnNewItemStep.Value = oJoinNowStepArgs.NewItemData.CurrentStep;
            }

            
            // Map
            HiddenField hfTeamKey = this.Page.Master.FindControl("hdnLastNewCaseItemKey") as HiddenField;
            // Both fields live on the master page, so they are found by ID there rather than
            // inside this control. Their values come from JoinNowGlobal.
            HiddenField hfNextStep = this.Page.Master.FindControl("hdnNextStepUrlForLastNewCase") as HiddenField;
            hfTeamKey.Value = JoinNowGlobal.LastNewCaseItemKey;
            hfNextStep.Value = JoinNowGlobal.NextStepUrlForLastNewCase;

            // Handle wfautotemplate
            if (oApp.User.CurrentJoinNowAppMode == JoinNowAppMode.JoinNow &&
                oApp.User.CurrentJoinNowAppType == JoinNowAppType.Document &&
                !string.IsNullOrEmpty(oJoinNowStepArgs.NewItemKey) && oJoinNowStepArgs.ItemType == "DOCUMENT")
            {
                // The template lookup runs only when there is a non-empty new item key of type
                // DOCUMENT and the user is in JoinNow mode for documents. The book is read from
                // the expiring cache as a container.
                IGaltaNiaContainer cContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(oJoinNowStepArgs.BookKey, oApp, "CONTAINER") as IGaltaNiaContainer;
                if (cContainer != null)
                {
                    string sTemplateKey = cContainer.DefaultTemplateKey;
                    // An empty default template key leaves the master page's selected template
                    // unchanged.
                    if (sTemplateKey.Length > 0)
                    {
                        HiddenField oHiddenField = this.Page.Master.FindControl("hdnSelectedTemplate") as HiddenField;
                        if (oHiddenField != null)
                        {
                            // The template key is resolved to a template item, and the master page
                            // receives the template's file path, not its key.
                            IGaltaNiaTemplate oTemplate = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTemplateKey, oApp, "TEMPLATE") as IGaltaNiaTemplate;
                            if (oTemplate != null)
                            {
                                oHiddenField.Value = oTemplate.TemplateFilePath;
                            }
                        }
                    }
                }
            }

            // Enable Finish Button
            HtmlInputButton btnFinish = (HtmlInputButton)Page.Master.FindControl("btnSave");
            // The IsStartupScriptRegistered check registers the button scripts at most once per
            // request, even if this method runs more than once. If there is no save button,
            // neither script is registered.
            if (btnFinish != null && !Page.ClientScript.IsStartupScriptRegistered("EnableFinishWizard"))
            {
                // As with the step assignment above, NewItemData may be null here.
                string sSaveChangeButtonText = DornenoGlobal.ConvertNullAndTrim(oJoinNowStepArgs.NewItemData != null ? oJoinNowStepArgs.NewItemData.SaveButtonText : null);
                string sSaveButtonTitle = string.Empty;
                // The button text is compared with the localized JOINNOWNEXT string, ignoring
                // case, to choose the tooltip. Text equal to that string yields JOINNOWTITLE_NEXT;
                // any other text, including empty, yields JOINNOWTITLE_SAVE.
                if (string.Compare(sSaveChangeButtonText, oApp.LoadString("JOINNOWNEXT"), true) == 0)
                {
                    sSaveButtonTitle = oApp.LoadString("JOINNOWTITLE_NEXT");
                }
                else
                {
                    sSaveButtonTitle = oApp.LoadString("JOINNOWTITLE_SAVE");
                }
                ScriptManager.RegisterStartupScript(this.Page,
                                                    this.GetType(),
                                                    "EnableFinishWizard",
                                                    "EnableFinishWizardButton('" + btnFinish.ClientID.ToString() + "', " + DornenoGlobal.JSEncodeFormValue(sSaveChangeButtonText) + "," + DornenoGlobal.JSEncodeFormValue(sSaveButtonTitle) + ");",
                                                    true);

                // 10130663 - Track open extern in Klantcontactcentrum
                string trackEventClassifier = string.Empty;
                // The tracking call is added only for a DOCUMENT item created by the mail
                // classifier with fewer than two addresses. The event is named CaseDocumentCreated
                // when a ZtcRootBookKey is configured and DocumentCreated otherwise, and it fires
                // after a 100 ms client delay.
                if (oJoinNowStepArgs.NewItemData != null && oJoinNowStepArgs.NewItemData.CreatedByMailClassifier && oJoinNowStepArgs.NewItemData.AddressCount < 2 && string.Compare(oJoinNowStepArgs.NewItemData.ItemType, "DOCUMENT", true) == 0)
                {
                    string docCreated = oApp.Config.ZtcRootBookKey.Length > 0 ? "CaseDocumentCreated" : "DocumentCreated";
                    trackEventClassifier = "setTimeout(function(){ trackEvent('" + docCreated + "','CreatedByMailClassifier');}, 100);";
                }

                // Adjust styling in case new item is active
                ScriptManager.RegisterStartupScript(this.Page,
                                                    this.GetType(),
                                                    "Progress",
                                                    "OnJoinNowMasterResize(); $('#divJoinNowItemContainer').addClass('NewItemContainer');" + trackEventClassifier,
                                                    true);
            }
        }
        #endregion
    }
}
