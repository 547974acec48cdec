/*
 * Runs a two-step merge of duplicate address book items. Picking a book in the tree stores its key
 * in session. Confirming moves to step two, where the checked rows are listed as candidates to
 * keep. In automatic mode those rows are first replaced by the duplicate groups read from a
 * per-user global memo. The merge buttons record the item to keep and merge the rest into it.
 * Session entries under a user-name prefix carry state between postbacks: Page_Load routes each
 * postback from raw form fields, and Page_PreRender rebuilds the candidate lists. Each merge runs
 * inside an undo transaction whose SQL is appended to a date-named XML file, and the undo button
 * replays the most recently appended record.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using System.IO;
namespace QuanoBex.Controls
{
    public class MergeAddressBooks : System.Web.UI.UserControl
    {
        /// <summary>
        /// Guard flags that stop a handler from running twice in one request, since
        /// ProcessPagePostback calls handlers directly.
        /// </summary>
        private bool bBtnConfirmClickHandled;
        private bool bOnSelectedDornenoBookChangeHandled;
        /// <summary>
        /// Set by the first ShowMessage call of a request. Merge runs before Page_PreRender, so its
        /// result message wins over the "no items" message.
        /// </summary>
        private bool m_bMessageShown;
        /// <summary>
        /// Filled as a side effect of the DuplicateItems getter.
        /// </summary>
        private XmlNode m_xnDuplicateItems;
        /// <summary>
        /// Static, so it is shared by every instance in the application domain. AddUndoOperation
        /// and ExecuteUndoOperation hold it while they read, change and rewrite the undo file.
        /// </summary>
        private static readonly object s_oUndoLock = new object();

        protected UpdatePanel pnlBooks;
        protected DornenoTreeControl dtBooks;
        protected Panel PnlMerge;
        protected RadioButton rdoManual;
        protected RadioButton rdoAutomatic;
        protected HtmlInputHidden hidProfileKey;
        protected HtmlInputHidden hidBookKey;
        protected HtmlInputHidden hidBookType;
        protected HtmlInputHidden hidControl;
        protected HtmlGenericControl divBookContentStep;
        protected DornenoBookTable dbtData;
        protected Button btnConfirm;
        protected HtmlGenericControl divMessage;
        protected HtmlGenericControl divPrimaryMerge;
        protected RadioButtonList rblLeft;
        protected Button btnMergeLeft;
        protected HtmlGenericControl divSecondaryMerge;
        protected skmExtendedControls.skmCheckBoxList cblRight;
        protected ListBox lstPreserve;
        protected Button btnMergeRight;
        protected HiddenField hidCheckedOrder;

        private Hashtable m_htDuplicateItems;
        /// <summary>
        /// Built lazily once per control instance from the memo XML. Each child of DUPLICATES
        /// becomes one entry: its KEY attribute maps to its children's KEY attributes joined by
        /// '|'. Example: a node with KEY "A" holding children with KEY "B" and "C" gives "A" =&gt;
        /// "B|C".
        /// </summary>
        private Hashtable DuplicateItems
        {
            get
            {
                if (m_htDuplicateItems == null)
                {
                    string sDuplicateItems = Dorneno.TorraDex.Common.DornenoApp.Config.GetGlobalMemo("ADMINMERGE_" + Dorneno.TorraDex.Common.DornenoUser, true);

                    m_htDuplicateItems = new Hashtable();
                    XmlDocument xmlDuplicates = new XmlDocument();
                    xmlDuplicates.LoadXml(sDuplicateItems);
                    if (xmlDuplicates != null)
                    {
                        m_xnDuplicateItems = xmlDuplicates.SelectSingleNode("//DUPLICATES");
                        if (m_xnDuplicateItems != null)
                        {                            
                            foreach(XmlNode xnType in m_xnDuplicateItems.ChildNodes)                            
                            {
                                string sItems = string.Empty;
                                string sType = xnType.Attributes["KEY"].Value;
                                foreach (XmlNode xnItem in xnType.ChildNodes)
                                {
                                    if (sItems.Length > 0)
                                    {
                                        sItems += "|";
                                    }
                                    sItems += DornenoGlobal.ConvertNullAndTrim( xnItem.Attributes["KEY"].Value);
                                }
                                // Hashtable.Add throws ArgumentException if two children of
                                // DUPLICATES share the same KEY.
                                m_htDuplicateItems.Add(sType, sItems);
                            }                                                       
                        }
                    }
                }
                return m_htDuplicateItems;
            }
        }

        /// <summary>
        /// Wires the table's events in Init so they are in place before postback events are raised,
        /// and registers the client scripts the table needs.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            dbtData.Postback += new DornenoBookTable.PostbackEventHandler(dbtData_Postback);
            this.dbtData.OnHierarchicalBookChanged += new Dorneno.TorraDex.EditFormControls.DornenoHierarchicalBookDropDowns.BookSelectionChangedEvent(this.dbtList_OnHierarchicalBookChanged);

            Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "DornenoBookTable.js");
            Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
        }       

        /// <summary>
        /// Order matters. Postback routing (or, on first load, clearing this user's session
        /// entries) runs first, and only then is the screen rebuilt from session, so a book chosen
        /// in this request is shown right away.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.dbtData.Title = Resources.LoadString("ADRMERGE_SELECT_ITEMS");
            this.rdoAutomatic.Text = Resources.LoadString("ADRMERGE_MERGE_MODULE_AUTOMATIC");
            this.rdoManual.Text = Resources.LoadString("ADRMERGE_MERGE_MODULE_MANUAL");

            if (this.Page.IsPostBack)
            {
                ProcessPagePostback();
            }
            else
            {
                ClearSession();
            }
            UpdateScreenFromSession();
        }

        /// <summary>
        /// Only does work in step two. It rebuilds the left radio list of main items and the right
        /// checkbox list of contacts from the keys checked in the table.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            if (Session[AddressMergeSessionKey("STEP2")] != null)
            {
                string[] itemKeys = dbtData.CheckedItemKeys.Split('|');
                
                // In automatic mode each checked key is replaced by its duplicate group, and keys
                // with no group are dropped. Example: checked "A|Z" with the map A => "B|C" gives
                // the candidates B and C.
                if (this.rdoAutomatic.Checked)
                {
                    string sItems = string.Empty;
                    foreach (string sItemKey in itemKeys)
                    {
                        if (sItemKey.Length > 0)
                        {
                            if (this.DuplicateItems[sItemKey] != null)
                            {
                                if (sItems.Length > 0)
                                {
                                    sItems += "|";
                                }
                                sItems += DornenoGlobal.ConvertNullAndTrim(DuplicateItems[sItemKey]);
                            }
                        }
                    }
                    itemKeys = sItems.Split('|');
                }

                int iNumFound = 0;
                string sLeftSelectedItem = (string)Session[AddressMergeSessionKey("SelectedLeft")] ?? "";
                this.rblLeft.Items.Clear();

                foreach (string sItemKey in itemKeys)
                {
                    if (sItemKey.Length > 0)
                    {
                        // create data objects from keys
                        GaltaNiaGeneral diGeneral = new GaltaNiaGeneral(sItemKey, Dorneno.TorraDex.Common.DornenoApp);
                        if (diGeneral.Exists)
                        {
                            this.rblLeft.Items.Add(new ListItem(FormatAddress(diGeneral, true), sItemKey));
                            if (string.Compare(sItemKey, sLeftSelectedItem, true) == 0)
                            {
                                // Uses iNumFound rather than the loop position, because keys whose
                                // item does not exist are skipped and never added to the list.
                                this.rblLeft.SelectedIndex = iNumFound;
                            }
                            iNumFound++;

                            // add the contacts of an address
                            if (string.Compare(diGeneral.ItemType, "ADDRESS") == 0)
                            {
                                // Address candidates contribute their contacts to the right list.
                                // AddContacts skips a ListItem that is already present with the
                                // same text and value.
                                AddContacts(sItemKey);
                            }
                        }
                    }
                }
                // A merge needs one item to keep plus at least one other, so each merge area is
                // shown only when it has enough entries.
                if (iNumFound > 1)
                {
                    this.btnMergeLeft.Visible = true;
                    this.divPrimaryMerge.Visible = true;
                }
                if (this.cblRight.Items.Count > 0)
                {
                    this.btnMergeRight.Visible = true;
                    this.divSecondaryMerge.Visible = true;
                }

                // The message appears only when neither side has enough candidates. It is
                // suppressed if a merge result was already shown in this request.
                if (iNumFound <= 1 && this.cblRight.Items.Count <= 1)
                {
                   this.ShowMessage(this.LoadString("DESC_MERGE_NOITEMS"), this.LoadString("MERGE_MSG_TITLE"));
                }
                // Emptied on every step-two render, so the order of checked contacts is collected
                // again for the next right-side merge.
                this.hidCheckedOrder.Value = "";
            }

            this.btnConfirm.Text = this.LoadString("CONFIRM");

            // The item type is compared case-insensitively. Any type other than ADDRESS gets the
            // contact label.
            if (string.Compare((string)Session[AddressMergeSessionKey("ITEMTYPE")], "ADDRESS", true) == 0)
            {
                this.btnMergeLeft.Text = this.LoadString("MERGE_ADDRESS");
            }
            else
            {
                this.btnMergeLeft.Text = this.LoadString("MERGE_CONTACT");
            }
            this.btnMergeRight.Text = this.LoadString("MERGE_CONTACT");
        }

        /// <summary>
        /// Detects which control caused the postback by reading __EVENTTARGET and the posted form
        /// fields, then calls the matching handler directly. Only the first matching branch runs,
        /// in this order: tree, undo, confirm, left merge, right merge.
        /// </summary>
        private void ProcessPagePostback()
        {
            if (!this.Page.IsPostBack)
            {
                return;
            }

            if (this.Request.Params != null)
            {
                // Both values are passed through the AntiXss Sanitizer before they are compared or
                // split.
                string itemBrowserEventTarget = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(this.Request.Params["__EVENTTARGET"]);
                string itemBrowserEventArgument = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(this.Request.Params["__EVENTARGUMENT"]);

                // Builds the UniqueID-style name of the tree view inside dtBooks, which is what
                // __EVENTTARGET carries.
                string itemBrowserId = this.dtBooks.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator) + this.IdSeparator + "tvwBooks";
                if (string.Compare(itemBrowserEventTarget, itemBrowserId) == 0)
                {
                    // The event argument is a path. The part after the last backslash is the key.
                    // Example: "Root\Sub\K1" gives "K1".
                    int ind = itemBrowserEventArgument.LastIndexOf(@"\");
                    if (ind != -1)
                    {
                        string sItemKey = itemBrowserEventArgument.Substring(ind + 1);
                        if (sItemKey.Length <= 32) // itemkey length check, not selecting grid book name
                        {
                            this.dtBooks_OnSelectedDornenoBookChanged(this.dtBooks, sItemKey);
                            return;
                        }

                    }
                }
                else if (string.Compare(itemBrowserEventTarget, "BTNUNDO", true) == 0)
                {
                    // Matches the __doPostBack('btnUndo','') call written by
                    // GetUndoMergeButtonMarkup.
                    this.btnUndo_Click(null, null);
                    return;
                }
                else if (this.Request.Form[this.btnConfirm.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)] != null)
                {
                    btnConfirm_Click(this.btnConfirm, null);
                    return;
                }
                else if (this.Request.Form[this.btnMergeLeft.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)] != null)
                {
                    string lstMergeLeft = this.Request.Form[this.rblLeft.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)];
                    // Stores the chosen radio value as the key to keep. The merge itself is done
                    // later by Merge, which reads it back from RETAIN.
                    Session[AddressMergeSessionKey("RETAIN")] = lstMergeLeft;
                    return;
                }
                else if (this.Request.Form[this.btnMergeRight.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)] != null)
                {
                    // For the right side, the value posted by lstPreserve becomes the key to keep.
                    // The contact order from hidCheckedOrder replaces SELECTEDKEYS only when both
                    // values are non-empty; otherwise the earlier SELECTEDKEYS stays.
                    string lstMergeRight = this.Request.Form[this.lstPreserve.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)];
                    if (!string.IsNullOrEmpty(lstMergeRight))
                    {
                        string selectedOrder = this.Request.Form[this.hidCheckedOrder.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)];

                        if (!string.IsNullOrEmpty(selectedOrder))
                        {
                            Session[AddressMergeSessionKey("SELECTEDKEYS")] = selectedOrder;
                        }
                    }
                    Session[AddressMergeSessionKey("RETAIN")] = lstMergeRight;
                    return;
                }
            }
        }

        /// <summary>
        /// The session entry with an empty suffix holds the current book key. Without it, the table
        /// and the confirm step stay hidden.
        /// </summary>
        private void UpdateScreenFromSession()
        {
            if (Session[AddressMergeSessionKey("")] != null)
            {
                this.dtBooks.SelectedItemKey = Session[AddressMergeSessionKey("")] as string;
                this.dbtData.ShowFilterBar = true;
                this.dbtData.BookKey = Session[AddressMergeSessionKey("")] as string;
                // CLEARFILTER is a one-shot flag set when a new book is picked. It resets the
                // table's filter, checkboxes and cache once and is then removed.
                if (Session[AddressMergeSessionKey("CLEARFILTER")] != null)
                {
                    this.dbtData.ClearFilter(false);
                    this.dbtData.ResetCheckboxes(null);
                    this.dbtData.ResetCache();
                    Session[AddressMergeSessionKey("CLEARFILTER")] = null;
                }
                this.dbtData.Visible = true;
                this.divBookContentStep.Visible = true;
                this.btnConfirm.Visible = true;

                if(this.rdoAutomatic.Checked)
                {
                    this.dbtData.BookListType = Dorneno.DornenoApp.App.BookListTypes.RemoveBox;
                }
            }
        }

        /// <summary>
        /// Enters step two. It saves the left radio selection so Page_PreRender can reselect it
        /// after rebuilding the list.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            if (bBtnConfirmClickHandled)
                return;

            bBtnConfirmClickHandled = true;
            Session[AddressMergeSessionKey("STEP2")] = true;
            Session[AddressMergeSessionKey("SelectedLeft")] = this.Request.Form[this.rblLeft.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)];
        }

        /// <summary>
        /// Resets the merge for a newly picked book. It stores the key and item type, leaves step
        /// two, requests a one-time filter reset, copies the key, type and profile into hidden
        /// fields, and empties this user's ADMINMERGE memo. The guard flag is set before the try
        /// block, so a failed attempt is still not repeated in the same request.
        /// </summary>
        protected void dtBooks_OnSelectedDornenoBookChanged(object sender, string sItemKey)
        {
            if (bOnSelectedDornenoBookChangeHandled)
                return;

            bOnSelectedDornenoBookChangeHandled = true;
            try
            {
                if (!string.IsNullOrEmpty(sItemKey))
                {
                    string sItemType = Dorneno.TorraDex.Common.DornenoApp.Item.GetItemType2(sItemKey);
                    string sProfileKey = Dorneno.TorraDex.Common.DornenoApp.Item.GetItemProfile2(sItemKey);
                    Session[AddressMergeSessionKey("")] = sItemKey;
                    Session[AddressMergeSessionKey("STEP2")] = null;
                    Session[AddressMergeSessionKey("ITEMTYPE")] = sItemType;
                    Session[AddressMergeSessionKey("CLEARFILTER")] = true;

                    hidBookKey.Value = DornenoGlobal.ConvertNullAndTrim(sItemKey);
                    hidBookType.Value = sItemType;
                    hidProfileKey.Value = sProfileKey;
                    Dorneno.TorraDex.Common.DornenoApp.Config.SetGlobalMemo("ADMINMERGE_" + Dorneno.TorraDex.Common.DornenoApp.User.UserName, "", false);
                }
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
        }

        protected void dbtList_OnHierarchicalBookChanged(object sender, Dorneno.TorraDex.EditFormControls.BookSelectionChangedEventArgs arg)
        {            
            try
            {
                // Only the book key changes here. The step, the item type and the filter are left
                // as they were.
                Session[AddressMergeSessionKey("")] = arg.BookKey;
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
        }

        /// <summary>
        /// Undoes only the last record in the undo file. Its listed form "title|uid" must split
        /// into exactly two parts; AddUndoOperation replaces '|' in titles to make that hold.
        /// Example: "Merge X|7" runs the record with uid 7.
        /// </summary>
        protected void btnUndo_Click(object sender, EventArgs e)
        {
            string[] sUndoOperations = ListUndoOperations(AddressMergeSessionKey(""));
            if (sUndoOperations == null || sUndoOperations.Length == 0)
            {
                return;
            }
            string sOperation = sUndoOperations[sUndoOperations.GetUpperBound(0)];
            sUndoOperations = null;
            if (sOperation != null && sOperation.LastIndexOf('|') > -1)
            {
                sUndoOperations = sOperation.Split('|');
                if (sUndoOperations.Length == 2)
                {
                    // undo last operation                            
                    System.Diagnostics.Trace.WriteLine("Performing Undo of: " + sUndoOperations[0]);
                    ExecuteUndoOperation(AddressMergeSessionKey(""), sUndoOperations[1]);                    
                }
            }
        }

        /// <summary>
        /// ASP.NET accepts RegisterForEventValidation only during rendering. Registering
        /// lstPreserve here lets its posted value pass event validation.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            this.Page.ClientScript.RegisterForEventValidation(this.lstPreserve.UniqueID);
            base.Render(writer);
        }
        
        protected void btnMergeLeft_Click(object sender, EventArgs e)
        {
            // Left side: merges the main items (addresses or contacts) from the table.
            Merge(true);
        }

        protected void btnMergeRight_Click(object sender, EventArgs e)
        {
            // Right side: merges the contacts of the listed addresses.
            Merge(false);
        }

        /// <summary>
        /// bMainItemType selects where the keys come from: true takes the table's checked keys,
        /// false takes the stored contact order. Every early return still passes through the
        /// finally block, so step two stays active and a failure message is shown.
        /// </summary>
        private void Merge(bool bMainItemType)
        {
            bool bMerged = false;
            try
            {
                string sItemType = (string)Session[AddressMergeSessionKey("ITEMTYPE")];
                if (bMainItemType == false)
                {
                    sItemType = "CONTACT";
                }

                string sRetainKey = (string)Session[AddressMergeSessionKey("RETAIN")];
                if (string.IsNullOrEmpty(sRetainKey))
                {
                    return;
                }

                string sMergeKeys = "";
                if (bMainItemType == true)
                {
                    sMergeKeys = dbtData.CheckedItemKeys;
                    if (this.rdoAutomatic.Checked)
                    {
                        // Same expansion into duplicate groups as in Page_PreRender, so the merged
                        // set matches what was listed.
                        string[] sMergeItems = sMergeKeys.Split('|');
                        sMergeKeys = string.Empty;
                        foreach (string sItemKey in sMergeItems)
                        {
                            if (this.DuplicateItems[sItemKey] != null)
                            {
                                if (sMergeKeys.Length > 0)
                                {
                                    sMergeKeys += "|";
                                }
                                sMergeKeys += DornenoGlobal.ConvertNullAndTrim(DuplicateItems[sItemKey]);
                            }
                        }
                    }
                }
                else
                {
                    sMergeKeys = (string)Session[AddressMergeSessionKey("SELECTEDKEYS")];
                }

                if (string.IsNullOrEmpty(sMergeKeys))
                {
                    return;
                }

                DornenoGlobal.AddPipeIfMissing(ref sMergeKeys);
                DornenoGlobal.AddPipeIfMissing(ref sRetainKey);

                // Removes the kept key from the list to merge. Example: "|A|B|C|" with "|B|"
                // becomes "|A|C|" after Replace, and "A|C" after the trim.
                if (sMergeKeys.IndexOf(sRetainKey) != -1)
                {
                    sMergeKeys = sMergeKeys.Replace(sRetainKey, "|");
                    sMergeKeys = sMergeKeys.Replace("||", "|");
                }
                sMergeKeys = sMergeKeys.Trim('|');
                sRetainKey = sRetainKey.Trim('|');

                GaltaNiaContact diContact = null;
                GaltaNiaAddress diAddress = null;
                if (sItemType == "CONTACT")
                {
                    diContact = new GaltaNiaContact(sRetainKey, Dorneno.TorraDex.Common.DornenoApp);

                    // start undoing
                    Dorneno.TorraDex.Common.DornenoApp.DataConn.StartUndoTransaction();
                    bMerged = diContact.MergeContact(sMergeKeys);
                }
                else if (sItemType == "ADDRESS")
                {
                    diAddress = new GaltaNiaAddress(sRetainKey, Dorneno.TorraDex.Common.DornenoApp);

                    // start undoing
                    Dorneno.TorraDex.Common.DornenoApp.DataConn.StartUndoTransaction();
                    bMerged = diAddress.MergeAddress(sMergeKeys);
                }
                else
                {
                    // Any type other than CONTACT or ADDRESS leaves without merging, and the
                    // finally block reports failure.
                    return;
                }
                
                dbtData.ResetCache();
                dbtData.ResetCheckboxes(null);
                StringBuilder sbUndo = Dorneno.TorraDex.Common.DornenoApp.DataConn.EndUndoTransaction();

                // add undo operation to the undo list
                if (sbUndo != null)
                {
                    // The undo title is "Merge " plus the kept item's plain-text label plus the
                    // current time; the record stores the collected undo SQL.
                    AddUndoOperation(AddressMergeSessionKey(""), "Merge " + FormatAddress((diContact != null ? (Dorneno.GaltaNia.GaltaNia)diContact : diAddress), false) + DateTime.Now.ToString(), sbUndo.ToString());
                }
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            finally
            {
                // Keeps the screen in step two and adds the undo button to the message only after
                // a successful merge.
                Session[AddressMergeSessionKey("STEP2")] = true;
                if (bMerged)
                {
                    bShowUndoMergeButton = true;
                }
                this.ShowMessage(bMerged ? this.LoadString("DESC_MERGE_SUCCESS") : this.LoadString("DESC_MERGE_FAILED"), this.LoadString("MERGE_MSG_TITLE"));
            }
        }
        /// <summary>
        /// Empty, but it must exist because Page_Init subscribes it to the table's Postback event.
        /// </summary>
        protected void dbtData_Postback(object sender, string sPostbackEventArgs)
        {
        }
        /// <summary>
        /// Set by Merge and read by ShowMessage.
        /// </summary>
        private bool bShowUndoMergeButton=false;
       
        /// <summary>
        /// Loads the keys of the contacts linked to an address through the "ADRCON1" relation. It
        /// adds each one to the right list with a hyperlinked label and an onclick call to a client
        /// function named after cblRight's ClientID, passing the JavaScript-encoded plain label and
        /// the key. One contact object is reused by changing its ItemKey for each row.
        /// </summary>
        private void AddContacts(string sAddressKey)
        {
            GaltaNiaAddress diAddress = new GaltaNiaAddress(sAddressKey, Dorneno.TorraDex.Common.DornenoApp);
            diAddress.KeysOnly = true;
            diAddress.SetItemFromParent("CONTACT", "ADRCON1");

            DataTable dtTable = diAddress.ItemDataSet.Tables["ITEM"];
            // KeysOnly is switched back after the key table is read, so the labels built below use
            // full item data.
            diAddress.KeysOnly = false;

            GaltaNiaContact diContact = new GaltaNiaContact();
            diContact.Application = Dorneno.TorraDex.Common.DornenoApp;
            foreach (DataRow dr in dtTable.Rows)
            {
                string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                diContact.ItemKey = sItemKey;
                ListItem li = new ListItem(FormatAddress(diContact, true), sItemKey);
                li.Attributes.Add("onclick", string.Format("Check{0}(event, '{1}', '{2}');", cblRight.ClientID, System.Web.HttpUtility.JavaScriptStringEncode(FormatAddress(diContact, false)), sItemKey));
                if (!this.cblRight.Items.Contains(li))
                {
                    this.cblRight.Items.Add(li);
                }
            }
        }
      
        /// <summary>
        /// The label name is COMPANY, or "SURNAME, first name prefix" for contacts, with INITIALS
        /// used when there is no first name. It is followed by " [MAILADDRESS, ZIPCODE, CITY]".
        /// Example: "X [Street 1, 1000, Town]". If all three fields are empty, the " [, , ]" part
        /// is removed.
        /// </summary>
        private string FormatAddress(Dorneno.GaltaNia.GaltaNia diGeneral, bool bAddHyperlink)
        {
            StringBuilder sbDisplayItem = new StringBuilder();
            String[] saToDisplay = new string[] { "MAILADDRESS", "ZIPCODE", "CITY" };
            DataRow drItem = diGeneral.ItemDataRow;
            string sName = DornenoGlobal.ConvertNullAndTrim(drItem["COMPANY"]);

            if (string.Compare(diGeneral.ItemType, "CONTACT") == 0)
            {
                string sPrefix = DornenoGlobal.ConvertNullAndTrim(drItem["PREFIX"]);
                string sFirstName = DornenoGlobal.ConvertNullAndTrim(drItem["FIRSTNAME"]);
                if (sFirstName.Length == 0)
                {
                    sFirstName = DornenoGlobal.ConvertNullAndTrim(drItem["INITIALS"]);
                }

                sName = DornenoGlobal.ConvertNullAndTrim(drItem["SURNAME"] + ", " + sFirstName + " " + sPrefix);
            }

            if (bAddHyperlink)
            {
                // Hyperlink mode HTML-encodes the name and fields. Plain mode returns raw text for
                // undo titles and script arguments.
                string sHTML = "<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(Dorneno.QuanoBex.QuanoBexGlobal.Application.Config.ItemPageFullUrl + DornenoGlobal.SQLStrip(diGeneral.ItemKey)) + "' target='_blank'>" + System.Web.HttpUtility.HtmlEncode(sName) + "</a>";

                sbDisplayItem.Append(sHTML);
            }
            else
            {
                sbDisplayItem.Append(sName);
            }

            sbDisplayItem.Append(" [");
            bool bLeadingComma = true;

            foreach (string s in saToDisplay)
            {
                if (bLeadingComma == false)
                {
                    sbDisplayItem.Append(", ");
                }
                else
                {
                    bLeadingComma = false;
                }

                string sValue = DornenoGlobal.ConvertNullAndTrim(drItem[s]);
                sbDisplayItem.Append(bAddHyperlink ? System.Web.HttpUtility.HtmlEncode(sValue) : sValue);
            }

            sbDisplayItem.Append("]");
            return sbDisplayItem.Replace(" [, , ]", string.Empty).ToString();
        }
        
        /// <summary>
        /// Builds "{user}_ADRMERGE_BOOK_{suffix}"; for example user "u1" and "STEP2" give
        /// "u1_ADRMERGE_BOOK_STEP2". The empty suffix gives the prefix that ClearSession matches,
        /// and that key also holds the current book key.
        /// </summary>
        private string AddressMergeSessionKey(string sAppendage)
        {
            return string.Format("{0}_ADRMERGE_BOOK_{1}", Dorneno.QuanoBex.QuanoBexGlobal.Application.User.UserName, sAppendage);
        }

        /// <summary>
        /// Picks the user's language, then the configured default, then "NL", and looks up
        /// "ADRMERGE_" plus the id. An empty lookup returns the prefixed id. An exception returns
        /// the id without the prefix, because sResult was set before the prefix was added.
        /// </summary>
        protected string LoadString(string sId)
        {
            string sResult = sId;
            if (!string.IsNullOrEmpty(sId))
            {
                try
                {
                    string sLanguage = Dorneno.QuanoBex.QuanoBexGlobal.Application.User.Language;
                    if (string.IsNullOrEmpty(sLanguage))
                    {
                        sLanguage=Dorneno.QuanoBex.QuanoBexGlobal.Application.Config.DefaultLanguage;
                    }
                    if (string.IsNullOrEmpty(sLanguage))
                    {
                        sLanguage = "NL";
                    }

                    sId = string.Format("ADRMERGE_{0}", sId);
                    // For contact books, the main-merge prompt is swapped for the secondary one.
                    if (sId == "ADRMERGE_SELECT_MERGE_MAIN" && (string)Session[AddressMergeSessionKey("ITEMTYPE")] == "CONTACT")    
                    {
                        sId = "ADRMERGE_SELECT_MERGE_SECONDARY";
                    }

                    sResult = Dorneno.QuanoBex.Resources.LoadString(sId, sLanguage);
                    if (sResult.Length == 0)
                    {
                        sResult = sId;
                    }
                }
                catch (Exception) { }
            }
            return sResult;
        }

        /// <summary>
        /// Opens a titled frame and leaves its content cell open, so GetTableEndMarkup must be
        /// appended after the content. The title is inserted without encoding, and a non-empty
        /// style becomes a style attribute.
        /// </summary>
        protected string GetTableStartMarkup(string sTitle, string sStyle, string sId)
        {
            StringBuilder sbMarkup = new StringBuilder();

            if (sStyle.Length > 0)
            {
                sStyle = string.Format(" style=\"{0}\"", sStyle);
            }
            sbMarkup.AppendFormat ( 
                  "<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\"{0} id=\"{2}\">\r\n" +
                  "                  <tbody>\r\n" +
                  "                    <tr>\r\n" +
                  "                      <td nowrap=\"\" width=\"100%\" valign=\"top\" colspan=\"3\" style=\"height: 21px;\">\r\n" +
                  "                        <table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">\r\n" +
                  "                          <tbody>\r\n" +
                  "                            <tr>\r\n" +
                  "                              <td width=\"100%\" class=\"MergeAddressPartTitle\">\r\n" + 
                  "                                {1}\r\n" +
                  "                              </td>\r\n" +
                  "                            </tr>\r\n" +
                  "                          </tbody>\r\n" +
                  "                        </table>\r\n" +
                  "                      </td>\r\n" +
                  "                    </tr>\r\n" +
                  "                    <tr>\r\n" +
                  "                      <td class=\"MergeAddressPart\" nowrap=\"\" width=\"100%\" valign=\"top\">", sStyle, sTitle, sId);

            return sbMarkup.ToString();
        }

        /// <summary>
        /// Closes the cell, row and table opened by GetTableStartMarkup and adds the bottom border
        /// row.
        /// </summary>
        protected string GetTableEndMarkup()
        {
            StringBuilder sbMarkup = new StringBuilder ();

            sbMarkup.Append(
                    "</td>\r\n" +
                    "                    </tr>\r\n" +
                    "                    <tr>\r\n" +
                    "                      <td colspan=\"3\" style=\"height: 10px;\">\r\n" +
                    "                        <table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">\r\n" +
                    "                          <tr height=\"7\">\r\n" +
                    "                            <td style=\"background: transparent url(images/bgndbottom.png) repeat scroll 0 0;\"\r\n" +
                    "                              width=\"100%\" border=\"0\">\r\n" +
                    "                            </td>\r\n" +
                    "                          </tr>\r\n" +
                    "                        </table>\r\n" +
                    "                      </td>\r\n" +
                    "                    </tr>\r\n" +
                    "                </table>");

            return sbMarkup.ToString();
        }
        /// <summary>
        /// The button posts with target "btnUndo", which ProcessPagePostback routes to
        /// btnUndo_Click.
        /// </summary>
        protected string GetUndoMergeButtonMarkup()
        {
            StringBuilder sbMarkup = new StringBuilder();
            sbMarkup.Append(@"<br/>
                  <input type =""button"" onClick=""javascript:__doPostBack('btnUndo','');"" value=""");
            sbMarkup.Append(this.LoadString("UNDO_LAST_MERGE"));
            sbMarkup.Append(@"""/>");
            return sbMarkup.ToString();
        }

        /// <summary>
        /// Sets to null every session entry whose key starts with this user's merge prefix, so a
        /// fresh page load starts at step one.
        /// </summary>
        private void ClearSession()
        {
            NameObjectCollectionBase.KeysCollection collection = Session.Keys;
            for (int i = 0; i < collection.Count; i++)
            {
                if (!string.IsNullOrEmpty(collection[i]))
                {
                    if (collection[i].StartsWith(AddressMergeSessionKey("")))
                    {
                        Session[collection[i]] = null;
                    }
                }
            }
        }
        /// <summary>
        /// Renders only the first message of a request into divMessage, framed by the table markup,
        /// with the undo button added after a successful merge.
        /// </summary>
        private void ShowMessage(string sMessage, string sTitle)
        {
            if (this.divMessage == null || m_bMessageShown)
            {
                return;
            }
            this.m_bMessageShown = true;
            StringBuilder sbResult = new StringBuilder();
            sbResult.Append(this.GetTableStartMarkup(sTitle, "", "tblMessage"));
            sbResult.Append(sMessage);
            if (this.bShowUndoMergeButton)
            {
                sbResult.Append(this.GetUndoMergeButtonMarkup());
            }
            sbResult.Append(this.GetTableEndMarkup());
            this.divMessage.Visible = true;
            this.divMessage.InnerHtml = sbResult.ToString();
        }

        /// <summary>
        /// Adds an operation to the undo-list.
        /// </summary>
        /// <param name="sKey">The key for the undo list.</param>
        /// <param name="sTitle">Gets the title for the operation. Custom field separator character '|' are converted to '_'.</param>
        /// <param name="sUndoSql">SQL to perform the actual undo operation. Use ; to split multiple queries.</param>
        private static bool AddUndoOperation(string sKey, string sTitle, string sUndoSql)
        {
            // '|' separates title from uid in ListUndoOperations, so it cannot stay in titles.
            if (sTitle.IndexOf('|') != -1)
            {
                sTitle = sTitle.Replace('|', '_');
            }
            
            // The lock covers the whole read, modify and write cycle, so two merges cannot both
            // read the same maxuid.
            lock (s_oUndoLock)
            try
            {
                // read current undo list
                XmlDocument xUndo = GetUndoXmlDocument(sKey);

                // fetch next usable id
                string sNode = xUndo.DocumentElement.Attributes["maxuid"].Value;
                int iNextId = -1;
                // int.Parse throws if maxuid is not a number. The catch below then returns false
                // and nothing is saved.
                iNextId = int.Parse(sNode);
                iNextId++;

                // add new node
                XmlElement el = xUndo.CreateElement("record");

                el.Attributes.Append(xUndo.CreateAttribute ("uid"));
                el.Attributes["uid"].Value = iNextId.ToString();

                el.Attributes.Append(xUndo.CreateAttribute("title"));
                el.Attributes["title"].Value = sTitle;
                el.InnerText = sUndoSql;

                // save document
                xUndo.DocumentElement.Attributes["maxuid"].Value = iNextId.ToString();
                xUndo.DocumentElement.AppendChild(el);
                SetUndoXmlDocument(sKey, xUndo);
                return true;
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            return false;
        }

        /// <summary>
        /// Lists the possible undo operations for the user.
        /// </summary>
        /// <param name="sKey">The key for the undo list.</param>
        /// <returns>
        /// A zero lower-bound array of strings where each element represents a possible undo operation in format "title|uid", where
        /// uid is the unique id of the undo operation (@see AddUndoOperation).
        /// </returns> 
        private static string[] ListUndoOperations(string sKey)
        {
            string[] sResult = null;

            try
            {
                XmlDocument xUndo = GetUndoXmlDocument(sKey);
                // One slot per child of the root element. A child missing its title or uid
                // attribute leaves its slot null, which btnUndo_Click checks for.
                sResult = new string[xUndo.DocumentElement.ChildNodes.Count];
                for (int i = 0; i < xUndo.DocumentElement.ChildNodes.Count; i++)
                {
                    try
                    {
                        XmlNode xn = xUndo.DocumentElement.ChildNodes[i];
                        string sTitle = xn.Attributes["title"].Value;
                        string sId = xn.Attributes["uid"].Value;
                        sResult[i] = string.Format("{0}|{1}", sTitle, sId);
                    }
                    catch (System.Exception err)
                    {
                        System.Diagnostics.Trace.Write(err);
                    }
                }
                return sResult;
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            return null;
        }

        /// <summary>
        /// Performs an undo operation.
        /// </summary>
        /// <param name="sKey">The key for the undo list.</param>
        /// <param name="sUid">The unique id of the operation to undo.</param>
        /// <returns>True, if operation was performed, otherwise False. False is also returned on exceptions, see System.Diagnostics.Trace.</returns>
        private static bool ExecuteUndoOperation(string sKey, string sUid)
        {
            // Holds the shared lock while the record is run and removed, so the file cannot be
            // rewritten underneath it.
            lock (s_oUndoLock)
            try
            {
                XmlDocument xUndo = GetUndoXmlDocument(sKey);
                // Looks up the record whose uid attribute equals sUid.
                XmlNode xn = xUndo.SelectSingleNode(string.Format("/undo/record[@uid='{0}']", sUid));
                if (xn != null)
                {
                    string sSql = xn.InnerText;
                    int iAffected = 0;
                    if (!string.IsNullOrEmpty(sSql))
                    {
                        // The stored SQL is split on ';' and each non-empty statement is run in
                        // turn. iAffected keeps only the count from the last statement run.
                        string[] aSql = sSql.Split(';');
                        foreach (string s in aSql)
                        {
                            // perform undo_sql
                            string sUndo = DornenoGlobal.ConvertNullAndTrim(s);
                            if (sUndo.Length > 0)
                            {
                                iAffected = Dorneno.TorraDex.Common.DornenoApp.DataConn.SqlExec(sUndo);
                            }
                        }
                    }
                    // The record is removed and the file saved whatever the affected count, so the
                    // same undo is not run twice.
                    xUndo.DocumentElement.RemoveChild(xn);
                    SetUndoXmlDocument(sKey, xUndo);
                    return (iAffected > 0);
                }
                else
                {
                    System.Diagnostics.Trace.Write(string.Format("ExecuteUndoOperation: {0}:{1} not found", sKey, sUid));
                }
                return false;
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            return false;
        }

        /// <summary>
        /// Gets the undo list in XmlDocument form, which is used to list possible undo operations, or add new undo operations and perform an undo step.
        /// </summary>
        /// <param name="sKey">The key for the undo list.</param>
        /// <returns>An XmlDocument with the undo list. If the undo list had no contrete representation yet, an empty undo list is created and returned. The result is never null.</returns>
        private static XmlDocument GetUndoXmlDocument(string sKey)
        {
            // A missing, unreadable or empty file gives a fresh "<undo maxuid=\"0\">" document.
            // Malformed content makes LoadXml throw, which every caller catches.
            string sFilename = MergeUndoFilename();
            string sXml = string.Empty;
            if (File.Exists(sFilename))
            {
                try
                {
                    sXml = File.ReadAllText(sFilename);
                }
                catch (System.Exception err)
                {
                    System.Diagnostics.Trace.WriteLine("Could not read file: " + sFilename);
                    System.Diagnostics.Trace.Write(err);
                }
            }

            if (sXml == null || (sXml != null && sXml.Length == 0))
            {
                sXml = "<undo maxuid=\"0\"></undo>";
            }
            XmlDocument xUndo = new XmlDocument();
            xUndo.LoadXml(sXml);            
            return xUndo;
        }

        /// <summary>
        /// Deletes the old file, or creates its directory when no file exists yet, and then writes
        /// the document. Failures at either stage are only traced, not thrown.
        /// </summary>
        private static void SetUndoXmlDocument(string sKey, XmlDocument xUndo)
        {
            string sFilename = MergeUndoFilename();
            try
            {
                if (File.Exists(sFilename))
                {
                    File.Delete(sFilename);
                }
                else
                {
                    string directory = System.IO.Path.GetDirectoryName(sFilename);
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                }
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.WriteLine("Could not delete file: " + sFilename);
                System.Diagnostics.Trace.Write(err);
            }

            try
            {
                File.WriteAllText(sFilename, xUndo.InnerXml);
            }
            catch (System.Exception err)
            {
                System.Diagnostics.Trace.WriteLine("Could not write file: " + sFilename);
                System.Diagnostics.Trace.Write(err);
            }
        }
        private static string MergeUndoFilename()
        {
            // The path is the configured common path, then "mergeundo", then "undo" plus today's
            // date as yyyyMMdd plus ".xml", so each day starts a new, empty undo list.
            return DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(Dorneno.TorraDex.Common.DornenoApp.Config.CommonPath, "mergeundo"), "undo" + DateTime.Now.ToString("yyyyMMdd") + ".xml");
        }
    }
}
