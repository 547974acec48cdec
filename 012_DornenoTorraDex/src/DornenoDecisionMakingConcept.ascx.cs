using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Diagnostics;
using Quill.NET;
using System.Web.UI.HtmlControls;
using Dorneno.GaltaNia;
using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;
using AjaxControlToolkit;
using static Dorneno.DornenoApp.Item;
using Dorneno.TorraDex;
using System.Security.Cryptography;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Het TorraDex Decision Making Concept User Control.
    /// 
    /// Het TorraDex Decision Making Concept User Control wordt gebruikt voor het tonen van de hoofstukken van een decisionmakingform.
    /// ConceptStep: toon concepttekst
    /// DecisionStep: toon besluittekst
    /// Trace aan om te kunnen debuggen.
    /// </summary>
    public partial class DornenoDecisionMakingConcept : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared application instance used for strings, the current user, the item store and the
        /// expiring cache.
        /// </summary>
        private App m_App = CommonShared.DornenoApp;
        private IGaltaNiaWFLinkInstance m_diPendingItem;
        private string m_sDMDKey = string.Empty;
        /// <summary>
        /// Keyed by chapter item key; filled by GetAllChapters and read in
        /// repConcept_ItemDataBound, so the bind must happen after the dictionary is rebuilt.
        /// </summary>
        private Dictionary<string, IGaltaNia> m_dicDecisionChapters;
        /// <summary>
        /// Stays empty when no existing chapter is found, which suppresses the edit-all startup
        /// script on new items.
        /// </summary>
        private string m_sFirstChapterKey = string.Empty;
        private bool m_bDMDLocked;
        private string m_sDMDLockedBy = string.Empty;
        private DateTime m_dDMDLockedUntill;

        /// <summary>
        /// Layout type of the usercontrol
        /// </summary>
        public enum ConceptLayout
        {
            /// <summary>
            /// Show concept chapters
            /// </summary>
            ConceptStep=0,
            /// <summary>
            /// Show decision chapters
            /// </summary>
            DecisionStep,
            /// <summary>
            /// The final decision's tab (011): the decision chapters
            /// </summary>
            DecisionFinale = DecisionStep
        }

        /// <summary>
        /// Get or Set the LayoutType property
        /// </summary>
        public ConceptLayout LayoutType { get; set; }

        /// <summary>
        /// Get or Set the DMDocumentKey property
        /// </summary>
        public string DMDocumentKey
        {
            get { return m_sDMDKey; }
            set { m_sDMDKey = value; }
        }

        /// <summary>
        /// Get or Set the DMDLocked property
        /// </summary>
        public bool DMDLocked
        {
            // This getter has side effects: it reads the checkout status row, may release an
            // expired checkout through the web service and sets DMDLockedBy. Each read repeats the
            // lookup.
            get
            {
                //Eerst wordt er gekeken of een document al is gelockt.
                DataRow drDMDIsLocked = m_App.User.GetAppStatusAsDataRow(PendingItem.MainItemKey, 1, "CHECKOUTDMDDOCUMENT");
                //zo ja, dan wordt de key en tijd bepaald.
                if (drDMDIsLocked != null)
                {
                    // Column 1 of the status row holds the lock expiry and column 4 the user who
                    // checked out.
                    m_dDMDLockedUntill = DornenoGlobal.ConvertNullToDate(drDMDIsLocked.ItemArray[1]);

                    //Als de tijd is verstreken, wordt het document vrijgegeven.
                    if (m_dDMDLockedUntill < DateTime.Now)
                    {
                        // The expired checkout is released in the name of the user who held it,
                        // not the current user.
                        m_App.EditFormService.WebSvcCheckOutDMDDocumentInEditMode(PendingItem.MainItemKey, false, DornenoGlobal.ConvertNullAndTrim(drDMDIsLocked.ItemArray[4]), false);
                        m_bDMDLocked = false;
                        DMDLockedBy = string.Empty;
                    }
                    //anders wordt aangegeven dat het door een andere gebruiker is uitgecheckt.
                    else if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drDMDIsLocked.ItemArray[4]), m_App.User.UserName) != 0)
                    {
                        // Only a checkout by another user counts as locked; the current user's own
                        // checkout leaves m_bDMDLocked unchanged, so editing stays possible.
                        m_bDMDLocked = true;
                        DMDLockedBy=DornenoGlobal.ConvertNullAndTrim(drDMDIsLocked.ItemArray[4]);

                    }

                }

                // When no status row exists, the last stored value is returned, false unless the
                // setter was used.
                return m_bDMDLocked;
            }
            set { m_bDMDLocked = value; }
        }

        /// <summary>
        /// Get or Set the DMDLockedBy property
        /// </summary>
        public string DMDLockedBy
        {
            get { return m_sDMDLockedBy; }
            set { m_sDMDLockedBy = value; }
        }

        /// <summary>
        ///  Get or Set the DDMDLockedUntill property
        /// </summary>
        public DateTime DDMDLockedUntill
        {
            get { return m_dDMDLockedUntill; }
            set { m_dDMDLockedUntill = value; }
        }

        /// <summary>
        /// PendingItem is a Property that points to the current 
        /// </summary>
        public IGaltaNiaWFLinkInstance PendingItem
        {
            get { return m_diPendingItem; }
            set { m_diPendingItem = value; }
        }

        /// <summary>
        /// Collect all chapters of the decision making form and render the Html editors with content.
        /// Content of the chapter can be decision or concept
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void repConcept_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator rows carry no data item and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
               DornenoDMHtmlEditor dmhe = e.Item.FindControl("dmhe") as DornenoDMHtmlEditor;
               if (dmhe != null)
               {
                   DataRowView drv = e.Item.DataItem as DataRowView;
                   dmhe.ChapterName = DornenoGlobal.ConvertNullAndTrim(drv["ChapterName"]);
                   dmhe.ChapterItemKey = DornenoGlobal.ConvertNullAndTrim(drv["ChapterKey"]);
                   dmhe.EditorText = DornenoGlobal.ConvertNullAndTrim(drv["Memo"]);
                   dmhe.User = DornenoGlobal.ConvertNullAndTrim(drv["User"]);
                   // ReadOnlyConcept must be set before DataBind, which GetAllChapters runs during
                   // Page_Load.
                   dmhe.ReadOnly = ReadOnlyConcept;

                   //If PendingItem is set then set the workflow instance.
                   if (m_diPendingItem != null)
                   {
                       // A chapter key missing from m_dicDecisionChapters throws
                       // KeyNotFoundException; each bound row comes from a chapter that was added
                       // to the dictionary.
                       dmhe.WFInstance = m_diPendingItem;
                       //Set the notes of the chapter in the ChapterItemNodesList
                       IGaltaNia chapter = m_dicDecisionChapters[dmhe.ChapterItemKey];
                       dmhe.ChapterItemNodesList = chapter.ItemNotes;
                   }
               }
            }
        }
        /// <summary>
        /// Set the right JavaScriptClientID in the script
        /// </summary>
        /// <param name="sClientID"></param>
        /// <returns></returns>
        private string SetClientPrefix(string sClientID)
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("<script language='javascript'>");
            sb.Append("SetEditFormPrefix('" + sClientID + "');");
            sb.Append(" </script>");

            return sb.ToString();
        }
        /// <summary>
        /// Get the decisionchapters in a DataTable to bind them with the Repeater
        /// </summary>
        /// <returns>string[] with chapters keys</returns>
        private string[] GetAllChapters()
        {
          // Returns null when there is no main item or when an exception is caught; callers must
          // accept that.
          string[] sReturn=null;

          try
          {
              // Rebuilt on every call so the repeater and the dictionary describe the same chapter
              // set.
              m_dicDecisionChapters = new Dictionary<string, IGaltaNia>();
              IGaltaNia decItem =
                 PendingItem.MainItem;
                 
              if (decItem != null)
              {
                  GetRelItemKeysParameters getParam = new GetRelItemKeysParameters();
                  // SEQUENCE ordering sets the order of the editors and of the keys joined into
                  // the hidden field.
                  getParam.OrderBy = "SEQUENCE";
                  sReturn =
                      decItem.GetRelItemKeys("DECISIONCHAPTER", "DOCUMENTCHAPTER", true, getParam);
                  if (sReturn == null || sReturn.Length == 0)
                  {
                      //If the DecisionChapter Items do not Exists, create them
                      IDecisionMakingWFLink dmLink = new DecisionMakingWFLink();
                      // Chapters are created on first view and then read again; if creation yields
                      // none, nothing is bound.
                      dmLink.CreateDecisionChapterItems(decItem);
                      sReturn =
                          decItem.GetRelItemKeys("DECISIONCHAPTER", "DOCUMENTCHAPTER", true, getParam);
                  }

                  //If there are Chapter in the Link
                  if (sReturn != null && sReturn.Length != 0)
                  {
                      DataTable dt = new DataTable();
                      dt.Columns.Add("ChapterName");
                      dt.Columns.Add("ChapterKey");
                      dt.Columns.Add("Memo");
                      dt.Columns.Add("User");

                      //Add a row for every existing Decisionchapter
            
                      foreach (string s in sReturn)                   
                      {
                          DataRow dr = dt.NewRow();
                          

                          // Keys whose item is missing or no longer exists get no row, so the
                          // table can hold fewer rows than the key array.
                          IGaltaNia chapter = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(s, m_App, "DECISIONCHAPTER");
                          // check if chapter is exists
                          if (chapter != null && chapter.Exists)
                          {
                              // If chapter is not in list add it
                              if (!m_dicDecisionChapters.ContainsKey(chapter.ItemKey))
                              {
                                  m_dicDecisionChapters.Add(chapter.ItemKey, chapter);
                              }
                              dr["ChapterName"] = chapter.ItemDataRow["TEXT1"].ConvertNullAndTrim();
                              dr["ChapterKey"] = chapter.ItemKey;
                              // The editor shows the chapter's concept text (its memo, which the
                              // chapters' save writes) on the concept step, else its Decision memo
                              // node, read by chapter key.
                              dr["Memo"] = LayoutType == ConceptLayout.ConceptStep ? m_App.Item.GetItemMemo(s, string.Empty) : m_App.Item.GetMemoDataFromXml(s, MemoNode.Decision, string.Empty);
                              dr["User"] = chapter.ItemDataRow["ITEM_CREATED_BY"].ConvertNullAndTrim();
                              dt.Rows.Add(dr);
                          }                        
                      }
                      repConcept.DataSource = dt;
                      repConcept.DataBind();
                      // Throws IndexOutOfRangeException if every key was skipped; the catch below
                      // logs it and the first chapter key stays empty.
                      m_sFirstChapterKey = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ChapterKey"]);
                  }
              }
          }
          catch(Exception ex)
          {
              // Errors are only traced; the page still renders with whatever was bound.
              System.Diagnostics.Trace.WriteLine(ex); 
          }
          // The raw key array is returned, including keys skipped as missing, and ends up in the
          // hidden field.
          return sReturn;
        }
        /// <summary>
        /// a page_load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
           
            // Set before the null check so the header text is shown even without a pending item.
            spanChaptersHeader.InnerText = m_App.LoadString("CHAPTERSHEADER");
            //If the PendingItem is not set, get it the querystring parameter (done because of child usercontrols)
            if (PendingItem == null)
            {
                string sItemKey = Common.GetSafeHtmlQueryString("I");

                // The cast yields null when the key refers to an item that is not a workflow link
                // instance; then nothing below runs.
                PendingItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App) as IGaltaNiaWFLinkInstance;
            }
            //PendingItem == null can only means that we are in a MainItem.
            if (PendingItem != null)
            {             
                string[] sChapterKeys;
                bool bDecisionMakingForm;
                
                // Main item key for client script, distinct from inpMainItemKey, which holds the
                // link item key.
                hdnDMDKey.Value = PendingItem.MainItemKey; 

                //Set dmd to isdecisionmaking when it is a concept or a decision
                if ((string.Compare(PendingItem.ItemType2, DecisionMakingLinkType.DecisionMakingForm.ToString(), true) == 0) && !ReadOnlyConcept)
                {
                    // A decision making form counts as editable only when the concept is not read
                    // only.
                    bDecisionMakingForm = true;
                }
                else
                {
                    bDecisionMakingForm = false;
                }

                //get the chapter keys and fill the tabs
                sChapterKeys = GetAllChapters();
                
                string sAuthor = PendingItem.MainItem.ItemDataRow["ITEM_CREATED_BY"].ConvertNullAndTrim();

                //register WAPL startup scripts
                Quill.NET.Quill.RegisterCommonStartupScripts(this.Page);
                //show thumbnails
                wpThumbnailViewer.MainItem = PendingItem.MainItem;
                
                // TEXT3 holds the recipient's full name, used to check whether the current user is
                // a delegate.
                string recipient = PendingItem.ItemDataRow["TEXT3"].ConvertNullAndTrim();
                //Determine if the item can be edited
                bool bIsConceptMaker = "|CONCEPT|RECREATECONCEPT|".IndexOf(PendingItem.ItemType2) > 0
                    && (string.Compare(sAuthor, m_App.User.UserName) == 0
                    || string.Compare(sAuthor, m_App.User.AlternateUserName) == 0 
                    || m_App.User.IsDelegateFor(DornenoUser.GetUserFromFullName(recipient, m_App)));

                // IndexOf is compared with > 0, so the leading pipe is needed: "FINALDECISION" is
                // found at 1. An empty ItemType2 gives 0 and is rejected.
                bool bIsDecisionMakingForm = "|FINALDECISION|".IndexOf(PendingItem.ItemType2) > 0
                    && string.Compare(sAuthor, m_App.User.UserName) == 0 && LayoutType == ConceptLayout.DecisionStep;



                // if an item is new and there is never a postback maybe display all chapters
                // in this item, else form is postback and editform initialize the desired 
                // display for the chapters.
                if ((DornenoGlobal.ConvertNullToBool(Request.QueryString["NEWITEM"]) && !IsPostBack) && (!string.IsNullOrEmpty(m_sFirstChapterKey)))
                {
                    // Editors switch to edit mode only on the first load of a new item and only
                    // for an editor who may change the concept or final decision.
                    if ((bIsConceptMaker && !ReadOnlyConcept) || (bIsDecisionMakingForm && !ReadOnlyConcept))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("ChangeAlltoCK();");
                        // The fixed key keeps the script from being registered twice in one
                        // request.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "AllChaptersInEditMode", sb.ToString(), true);
                    }
                }

            
                // A forward relation named for the current user counts as completed for that user,
                // even if the item itself is open.
                string sFormNameAbReceived = "AB_FORWARDED_" + DornenoUser.ToUserKey18(m_App.User.UserName);
                bool bIsCompleted = PendingItem.IsCompleted || m_App.Item.ItemRelExists(sFormNameAbReceived, PendingItem.ItemKey);
                bool bIsDecisionMaker = false;

                inpMainItemKey.Value = PendingItem.ItemKey;


                if (PendingItem is IDecisionMakingWFLinkInstance)
                {
                    string dmdType = PendingItem.MainItem.ItemDataRow["TEXT5"].ConvertNullAndTrim();
                    string proposerKey;
                    // The item's timestamp is part of the key, so any change to the workflow
                    // instance misses the cache and rechecks the permission.
                    string key = "DMDALLOWEDTOEDIT_" + m_App.User.UserName +
                        PendingItem.WorkflowInstance.ItemKey +
                        m_App.Item.GetItemTimeStamp(PendingItem.WorkflowInstance.ItemKey);
                    bool? allowed = m_App.Cache.ExpiringCache[key] as bool?;

                    if (!allowed.HasValue)
                    {
                        allowed = ((IDecisionMakingWFLinkInstance)PendingItem).
                            AllowedToEdit(out proposerKey, dmdType);

                        // Sliding expiry of 3 minutes: the entry lives while it keeps being read
                        // within each 3-minute window.
                        m_App.Cache.ExpiringCache.Insert(key, allowed, null, System.Web.Caching.Cache.NoAbsoluteExpiration,
                            new TimeSpan(0, 3, 0));
                    }
                    // A null stored value is treated as false.
                    bIsDecisionMaker = allowed.ConvertNullToBool();

                }
                //fill options for thumbnailviewer
                wpThumbnailViewer.ShowDecisionMakingOptions = (!bIsCompleted && !ReadOnlyConcept && bIsConceptMaker) ||
                    bDecisionMakingForm || bIsDecisionMaker;

                // Buttons are added only for users with some edit right; others see no edit,
                // cancel or save and no checkout notice.
                if ((bIsConceptMaker || bDecisionMakingForm || bIsDecisionMaker))
                {
                    AddButtons(sChapterKeys);
                }

            }
        }

        /// <summary>
        /// Add only the checked out notification to the editor buttons area
        /// </summary>
        private void AddCheckedOutNotification()
        {
            HtmlGenericControl divCenter = new HtmlGenericControl("div");
            divCenter.ID = "divBtnCenter_allChapters";
            divCenter.Attributes.Add("class", "column-center");
            divCenter.Attributes.Add("style", "padding-right: 0;");

            PlaceHolder phNotification = new PlaceHolder();
            // Uses the same container ID as AddButtons; both in one request would give duplicate
            // control IDs.
            Common.AddDecisionNotification(phNotification, LinkDecisionType.Checkout, m_App.Item.GetFullNameFromUserName(DMDLockedBy));
            divCenter.Controls.Add(phNotification);

            divEditorButtons.Controls.Add(divCenter);
        }

        /// <summary>
        /// Get or Set ReadOnlyConcept when the Concept is Readonly.
        /// Set  by DornenoDecisionMaking when the step is remake concept
        /// </summary>
        public bool ReadOnlyConcept {get;set;}

        //register JSFiles in Page_Init because ScriptManager is used. Other it will not work
        protected void Page_Init(object sender, EventArgs e)
        {
            // The scripts must be registered in Init so the ScriptManager includes them.
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.DMHtmlEditor.js");
        }
        /// <summary>
        /// Add a Cancel, Save and Edit Button to all Chapters    
        /// </summary>
        /// <param name="sChapterKeys">All ChapterKeys for the hidden field</param>
        private void AddButtons(string[] sChapterKeys)
        {
            //Create Divs for left, center and right
            HtmlGenericControl divLeft = new HtmlGenericControl("div");
            divLeft.ID = "divBtnLeft_allChapters";
            divLeft.Attributes.Add("class", "column-left");

            HtmlGenericControl divBtnCenter = new HtmlGenericControl("div");
            divBtnCenter.ID = "divBtnCenter_allChapters";
            divBtnCenter.Attributes.Add("class", "column-center");
            divBtnCenter.Attributes.Add("style", "padding-right: 0;");

            //Edit button
            Button btnChange = new Button();
            btnChange.ID = "btnEdit_allChapters";
            btnChange.Text = m_App.LoadString("DECISIONSMAKINGCONCEPT_CHANGE");
            // Static client IDs let the JavaScript find the edit and save buttons by literal ID.
            btnChange.ClientIDMode = ClientIDMode.Static;
            btnChange.OnClientClick = "CheckDMDLocked();return false;";
            
            // Reading DMDLocked here runs the checkout check and sets DMDLockedBy before the
            // notification below uses it.
            if (DMDLocked || PendingItem.IsCompleted)
                btnChange.Style.Add("display", "none");
            else
                btnChange.Style.Add("display", "block");

            btnChange.Attributes.Add("class", "button green right");
            divBtnCenter.Controls.Add(btnChange);

            //Cancel Button
            Button btnCancel = new Button();
            btnCancel.ID = "btnCancel_allChapters";
            btnCancel.Text = m_App.LoadString("EDITFORMBUTTON_CANCEL");
            btnCancel.OnClientClick = "ChangeAlltoNormal();return false;";
            btnCancel.Style.Add("display", "none");
            btnCancel.Attributes.Add("class","button gray right");
            divBtnCenter.Controls.Add(btnCancel);

            //Save button
            Button btnSave = new Button();
            btnSave.ID = "btnSave_allChapters";
            btnSave.Text = m_App.LoadString("EDITFORMBUTTON_SAVE");
            btnSave.ClientIDMode = ClientIDMode.Static;
            btnSave.OnClientClick = "SaveChapterNotes(true, true);return false;";
            btnSave.Style.Add("display", "none");
            btnSave.Attributes.Add("class", "button green right");
            divBtnCenter.Controls.Add(btnSave);

            //Hidden field
            HiddenField hdnField = new HiddenField();
            hdnField.ID = "hdnField_allChapters";
            // Pipe-separated chapter keys for client script; a null array yields an empty string.
            hdnField.Value = sChapterKeys == null ? string.Empty : string.Join("|", sChapterKeys);
            divBtnCenter.Controls.Add(hdnField);

            //add notificationpanel           
            PlaceHolder ph = new PlaceHolder();

            // The notification is always added and stays hidden unless the document is locked by
            // another user.
            Common.AddDecisionNotification(ph, LinkDecisionType.Checkout, m_App.Item.GetFullNameFromUserName(DMDLockedBy));
          
            if (DMDLocked)
            {
                // Assumes AddDecisionNotification puts a Panel first; another first control makes
                // the cast throw.
                Panel pnl = ((Panel)ph.Controls[0]);
                pnl.Style.Remove(HtmlTextWriterStyle.Display);
                // Replacing the display style makes the hidden notice visible.
                pnl.Style.Add(HtmlTextWriterStyle.Display, "inline");
                
            }
            
            divBtnCenter.Controls.Add(ph);
            
            HtmlGenericControl divBtnRight = new HtmlGenericControl("div");
            
            //Add divs to page          
            divBtnRight.Attributes.Add("class", "column-right");
            divEditorButtons.Controls.Add(divLeft);
            divEditorButtons.Controls.Add(divBtnCenter);
            divEditorButtons.Controls.Add(divBtnRight);
        }


        
    }
}
