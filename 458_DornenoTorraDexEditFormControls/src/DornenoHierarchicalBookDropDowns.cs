using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Xml;
using System.Web.UI;
using System.Web;
using Microsoft.Security.Application;
using WebControls = System.Web.UI.WebControls;

namespace Dorneno.TorraDex.EditFormControls {
    public class DornenoHierarchicalBookDropDowns : System.Web.UI.UserControl {
        // Custom events
        public delegate void BookSelectionChangedEvent(object sender, BookSelectionChangedEventArgs e);
        public event BookSelectionChangedEvent BookSelectionChanged;

        // Member variable(s)
        public String OnClientSelectionChanged = string.Empty;
        private IGaltaNiaContainer m_diBook;
        private Dorneno.DornenoApp.App m_App;
        private bool m_bAutoPostBack = true;
        private bool m_bShowSearch = true;
        private int m_iDropdownPixelWidth = -1;
        private BookDropdown m_BookDropdown = new BookDropdown();
        private List<WebControls.DropDownList> m_BookDropDownsHorizontal;
        private List<Dorneno.DornenoDropDownList> m_BookDropDownsVertical;

        // Variable will be true if the first subbook in the list should be pre-selected, used with search subbook functionality
        private bool m_bSelectFirstSubBook = false;

        private string m_sHiddenField;
        private string m_sSelectedSubDocBook = string.Empty;
        private string m_sHierarchyFieldDescription = null;

        /// <summary>
        /// Processes the page post back when the control is loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            // Runs on every load, so the BookSelectionChanged event is raised during Load, before
            // PreRender builds the drop-downs. Handlers must be attached before this point or they
            // will not be called.
            this.ProcessPagePostBack();
            base.OnLoad(e);
        }

        /// <summary>
        /// Processes Page Post Back (postback to force the dropdown to change its state).
        /// </summary>
        public void ProcessPagePostBack() {
            // Every failure while reading the postback is written to trace and swallowed, so a bad
            // key leaves the page running without raising the event.
            try {
                Page thisPage = this.Page;

                if (thisPage == null) {
                    // When the control is not yet in a page's control tree, the page is taken from
                    // the current HTTP handler. With neither available, nothing is processed.
                    thisPage = HttpContext.Current.CurrentHandler as System.Web.UI.Page;
                }

                if (thisPage != null) {
                    if (thisPage.IsPostBack) {
                        BookSelectionChangedEventArgs bookSelectionChangedEventArgs = new BookSelectionChangedEventArgs(string.Empty, this.DornenoApp);
                        // Get the Web Part ID to make the sub book selection web part specific!
                        string sWebPartId = this.GetWebPartId();

                        // __EVENTTARGET and __EVENTARGUMENT are the standard Web Forms postback
                        // fields. They name the control that posted and the value it sent.
                        string sSender = DornenoGlobal.ConvertNullAndTrim(System.Web.HttpContext.Current.Request.Form["__EVENTTARGET"]);
                        if (!string.IsNullOrEmpty(sSender)) {
                            string sArguments = DornenoGlobal.ConvertNullAndTrim(System.Web.HttpContext.Current.Request.Form["__EVENTARGUMENT"]);
                            // "SETBOOKHIERARCHY" is a fixed target name that passes a book key
                            // directly in the argument. It skips the web part bookkeeping below,
                            // so nothing is stored per web part.
                            if (string.Compare(sSender, "SETBOOKHIERARCHY") == 0) {
                                if (!string.IsNullOrEmpty(sArguments)) {
                                    bookSelectionChangedEventArgs.BookKey = sArguments;
                                    bookSelectionChangedEventArgs.ChildType = this.DornenoApp.Item.GetItemType2(sArguments);
                                }
                            } else {
                                // The sender's UniqueID is split on the naming separator, so only
                                // its last segment, the control's own ID, is tested for the
                                // "HBDDL_" prefix that CreateDDL and CreateAutoCompleteDDL give
                                // every drop-down.
                                string[] senderArray = sSender.Split(new char[] { this.IdSeparator });
                                bool bClearFilter = true;
                                // The event is only prepared when there is an argument, a
                                // subscriber and an app. Without a subscriber, a drop-down
                                // postback is never stored per web part.
                                if (senderArray[senderArray.Length - 1].StartsWith("HBDDL_") && sArguments.Length > 0 && this.BookSelectionChanged != null && this.DornenoApp != null) {
                                    // We are SURE it was the hierachical bookdropdown that gave the posback so pass the event back.		

                                    bookSelectionChangedEventArgs.BookKey = sArguments;
                                    bookSelectionChangedEventArgs.ChildType = this.DornenoApp.Item.GetItemType2(sArguments);
                                    // Store the selected sub-book for this web part 
                                    // (sWebpartId == null could occur if this webpart is used on an editform !)
                                    if (sWebPartId != null) {
                                        //sSender = targetId that is hierarchal book dropdown
                                        sSender = sSender.Replace(this.IdSeparator, this.ClientIDSeparator).ToUpper();
                                        // A match means the drop-down lives inside this control's
                                        // own web part, so the new choice is remembered. Any other
                                        // web part's drop-down leaves this one's stored choice
                                        // unchanged.
                                        if (sSender.IndexOf(sWebPartId) >= 0) {
                                            // The sub book was injected from the target web part 
                                            this.SetSelectedHierarchicalBookForWebPart(sWebPartId, sArguments);
                                        } else {
                                            // The book that should be used, is the one that was selected before 
                                            // and NOT the foldertype that needs the injected subbook
                                            bookSelectionChangedEventArgs.BookKey = this.GetSelectedHierarchicalBookForWebPart(sWebPartId);
                                            // The filter is kept because the key now comes from
                                            // this web part's earlier choice, not from the
                                            // drop-down that posted.
                                            bClearFilter = false;
                                        }
                                    }
                                    bookSelectionChangedEventArgs.ClearFilter = bClearFilter;
                                }
                            }
                        }
                        // Both a hidden field name and a book key are required, because the
                        // hierarchy path built below starts with the book key.
                        if (!string.IsNullOrEmpty(this.HiddenField) && !string.IsNullOrEmpty(this.Book.ItemKey)) {
                            foreach (string key in HttpContext.Current.Request.Form.AllKeys) {
                                // The form key is matched by suffix because naming containers
                                // prefix the hidden field's name. The first matching key wins.
                                if (key.EndsWith(this.HiddenField)) {
                                    // This overwrites any key taken from __EVENTARGUMENT above,
                                    // even with an empty value. The fallback below then restores
                                    // the stored per-web-part choice.
                                    bookSelectionChangedEventArgs.BookKey = HttpContext.Current.Request.Form[key];
                                    if (string.IsNullOrEmpty(bookSelectionChangedEventArgs.BookKey)) {
                                        break;
                                    }
                                    // The path becomes "bookKey|selectedKey", for example "B1|B7".
                                    // LoadBookDropDowns then builds one drop-down for B1 with B7
                                    // selected, and one for B7.
                                    this.m_BookDropdown.HierarchyPath = this.Book.ItemKey + "|" + bookSelectionChangedEventArgs.BookKey;
                                    break;
                                }
                            }
                        }

                        // A postback from elsewhere, such as a button, still reports the web
                        // part's remembered choice, so the list keeps its filter.
                        if (sWebPartId != null && string.IsNullOrEmpty(bookSelectionChangedEventArgs.BookKey)) {
                            // Check to see if a post back was done via a button for example and not via the hierarchical books
                            // Then fetch the selected book for this webpart!
                            bookSelectionChangedEventArgs.BookKey = this.GetSelectedHierarchicalBookForWebPart(sWebPartId);
                            // Make sure that the filter is not cleared so selected book is shown on the list !
                            bookSelectionChangedEventArgs.ClearFilter = false;
                        }

                        // The event is never raised with an empty key, so handlers can count on
                        // BookKey being set.
                        if (this.BookSelectionChanged != null && !string.IsNullOrEmpty(bookSelectionChangedEventArgs.BookKey)) {
                            BookSelectionChanged(this, bookSelectionChangedEventArgs);
                        }
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.Write(ex);
            }
        }


        /// <summary>
        /// Set the selected HierarchicalBook to a user web part sessionvariable for reuse later.
        /// </summary>
        /// <param name="sWebPartId">The web part id</param>
        /// <param name="sBookKey">The sub book of the selected book.</param>
        private void SetSelectedHierarchicalBookForWebPart(string sWebPartId, string sBookKey) {
            // The choice is stored as a user variable keyed by web part ID, so each web part on a
            // page remembers its own sub-book.
            this.DornenoApp.User.SetUserVar("SELECTEDSUBBOOK_" + sWebPartId, sBookKey);
        }

        /// <summary>
        /// Gets the current web part id by looping through the parent of the parent 
        /// until the MIDETECPARTMANAGER is found !
        /// </summary>
        /// <returns>WebpartID, null if not found !</returns>
        private string GetWebPartId() {
            try {
                // Make sure the parent isn't null before starting !
                if ((this.Parent != null) && (this.Parent.ClientID != null)) {
                    // The web part ID is cut out of the parent's ClientID. For example,
                    // "MIDETECPARTMANAGER_WP42_DBTCONTENT" gives "WP42". Null is returned when
                    // the marker, "WP" after position 0, or "_DBTCONTENT" after it is absent, for
                    // instance on an edit form.
                    string sWebPartId = this.Parent.ClientID.ToUpper();
                    // Check if the webpart id is found
                    if (sWebPartId.IndexOf("MIDETECPARTMANAGER") >= 0) {
                        int iStart = sWebPartId.IndexOf("WP");
                        // "_DBTCONTENT" must not come before "WP", otherwise the Substring length
                        // would be negative.
                        if (iStart > 0 && sWebPartId.IndexOf("_DBTCONTENT") >= iStart) {
                            sWebPartId = sWebPartId.Substring(iStart, sWebPartId.IndexOf("_DBTCONTENT") - iStart);
                            return sWebPartId;
                        }
                    }
                }
            } catch (Exception e) {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }


        /// <summary>
        /// Returns the selected hierarchical book for the web part that this control is currently a part of.'
        /// </summary>
        /// <param name="sWebPartId">The web part id</param>
        /// <returns></returns>
        private string GetSelectedHierarchicalBookForWebPart(string sWebPartId) {
            string sBookKey = string.Empty;
            if (sWebPartId != null) {
                // An empty string is returned when nothing was stored for this web part.
                sBookKey = this.DornenoApp.User.GetUserVar("SELECTEDSUBBOOK_" + sWebPartId, string.Empty);
            }
            return sBookKey;
        }
        /// <summary>
        /// Returns the selected hierarchical book for the web part that this control is currently a part of.'
        /// </summary>
        /// <returns></returns>
        public string GetSelectedHierarchicalBookForWebPart() {
            string sWebPartId = this.GetWebPartId();
            if (sWebPartId != null) {
                return this.GetSelectedHierarchicalBookForWebPart(sWebPartId);
            }
            return string.Empty;
        }


        /// <summary>
        /// Loads the controls of this web part. 
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            // Nothing is rendered without a book, because the div ID and the root key both come
            // from it.
            if (this.Book != null) {
                this.LoadBookDropDowns();
            }
            base.OnPreRender(e);
        }


        public void LoadBookDropDowns() {
            try {
                // The configured width is in characters and is turned into pixels at 8 per
                // character. For example, 20 gives 160px. This is recalculated on every call,
                // before any drop-down is created, because CreateDDL and the layouts use it.
                this.m_iDropdownPixelWidth = this.DornenoApp.Config.HierarchyListComboWidth * 8;

                // The read-only state is copied before loading, so BookDropdown sees it while it
                // builds the list items.
                this.m_BookDropdown.ReadOnlyEditForm = ReadOnlyEditForm; // only supported for vertical layout and edit screen

                if (!string.IsNullOrEmpty(this.m_BookDropdown.HierarchyPath)) {
                    // The path is a '|'-separated chain of keys from the top book downward.
                    // Drop-down i lists the children of key i, with key i+1 selected.
                    String[] hierarchyPathItems = this.m_BookDropdown.HierarchyPath.Split(new Char[] { '|' });
                    if (Layout == BookDropDownsLayout.Horizontal) {
                        LoadHorizontalBookDropDown(hierarchyPathItems);
                    } else if (Layout == BookDropDownsLayout.Vertical) {
                        LoadVerticalBookDropDown(hierarchyPathItems);
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void LoadVerticalBookDropDown(string[] arrKeys) {
            try {
                // The list is built only once per control instance. FieldWidth and OnPreRender
                // both call LoadBookDropDowns, and this guard stops the drop-downs and layout from
                // being added twice.
                if (m_BookDropDownsVertical == null) {
                    m_BookDropDownsVertical = new List<Dorneno.DornenoDropDownList>();

                    for (Int32 i = 0; i < arrKeys.Length; i++) {
                        string sSelKey = string.Empty;
                        // The last key in the path has no child to preselect, so its drop-down
                        // starts with no selection.
                        if (i < arrKeys.Length - 1) {
                            sSelKey = arrKeys[i + 1];
                        }

                        Dorneno.DornenoDropDownList ddl = CreateAutoCompleteDDL(arrKeys[i]);
                        // The context key tells the auto-complete list which drop-down this is.
                        // The suffixes below add the display item and request details it needs to
                        // narrow its choices.
                        ddl.ContextKey = "HBVERTICALDROPDOWN";
                        if (DisplayItem != null
                            && DisplayItem is IGaltaNiaDocument
                            && ((IGaltaNiaDocument)DisplayItem).IsExclusiveDocumentItem
                        ) {
                            ddl.ContextKey += "|EXCLUSIVEDOCUMENTITEM-" + DisplayItem.ItemKey;
                            // Query string values are passed through the AntiXSS sanitizer before
                            // they are put into the context key.
                            ddl.ContextKey += "|DMDocument-" + Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["DMDocument"]);
                        } else if (DisplayItem != null
                            && DisplayItem is IGaltaNiaDecision
                        ) {
                            ddl.ContextKey += "|EXCLUSIVEDECISIONITEM-" + DisplayItem.ItemKey;
                        } else if (Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["OpenerItemKey"]).Length > 0
                            && string.Compare(Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["Window"]), "NewWindow", true) == 0
                            && DisplayItem != null
                            && DisplayItem is IGaltaNiaFolder
                        ) {
                            ddl.ContextKey += "|SUBCASE-" + DisplayItem.ItemKey + "-" + Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["OpenerItemKey"]) + "-" + Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["CaseTypeToShow"]) + "-" + HttpContext.Current.Request.QueryString["Window"];
                        }

                        if (sSelKey.Length > 0) {
                            // The selected child is added first, so it is present even before the
                            // full list is loaded.
                            ddl.Items.Add(m_BookDropdown.AddSelectedItemToDropDownList(sSelKey));
                        }

                        XmlDocument xmlBooks = (XmlDocument)m_BookDropdown.GetHierachicalBooksXML(arrKeys[i], sSelKey);
                        // An empty choice is offered only when the books XML has at least one
                        // child for this key.
                        if (xmlBooks != null && xmlBooks.DocumentElement.ChildNodes.Count > 0) {
                            ListItem li = m_BookDropdown.AddEmptyListItem(arrKeys[i]);
                            if (li != null) {
                                ddl.Items.Add(li);
                            }
                        }

                        if (i == 0) {
                            // Only the root drop-down is checked. It is passed by ref because an
                            // empty one is replaced with a new control that shows a message.
                            ValidateRootHierarchicalDropDown(arrKeys[i], ref ddl);
                        }

                        if (ddl != null) {
                            if (DisplayItem != null) {
                                // The drop-down is locked when the item is linked to an active
                                // decision document, has a proposal, or is in an active
                                // collaboration session. Otherwise it follows the edit right.
                                if (DisplayItem.ActiveDecisionMakingDocumentLinked ||
                                    (DisplayItem is IGaltaNiaDocument && ((IGaltaNiaDocument)DisplayItem).ProposalCreated) ||
                                    (DisplayItem is IGaltaNiaDocument && EvdaBex.DornenoGlobal.IsCollaborationSessionActive(m_App, DisplayItem.ItemKey, DisplayItem.ItemType))) {
                                    ddl.Enabled = false;
                                } else {
                                    ddl.Enabled = DisplayItem.Rights.MayEdit;
                                }
                            } else {
                                // Without a display item, the drop-down is enabled by the book's
                                // delete right, not its edit right.
                                ddl.Enabled = ((IGaltaNia)Book).Rights.MayDelete;
                            }
                        }

                        if (ddl != null && ddl.Items.Count > 0) {
                            // A drop-down with no items is dropped, so the chain can be shorter
                            // than the path.
                            m_BookDropDownsVertical.Add(ddl);
                        }
                        // Stop with ROOT-BOOK ("Case-types-ROOT-BOOK !")
                        if (string.Compare(arrKeys[i], m_App.Config.ZtcRootBookKey, true) == 0) {
                            break;
                        }
                    }

                    this.CreateVerticalLayout();

                    //restore focus after (post)-postback; must be derived from full list
                    string focus = null;
                    // The focus request is read only on the first load, so it does not come back
                    // after every postback.
                    if (!IsPostBack) {
                        //must always be derived from the "Referrer" url
                        focus = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["FOCUS"]);
                    }

                    //This is the name of the form field which caused this postback
                    string target = Sanitizer.GetSafeHtmlFragment(Request.Params["__EVENTTARGET"]);
                    // A postback caused by one of these drop-downs is recognised by "_HBDDL_" in
                    // its ClientID-style target name.
                    bool isHierarchicalDropDown = (!String.IsNullOrEmpty(target)) && (target.IndexOf("_HBDDL_") >= 0);

                    // The first field is named for initial focus only when nothing else asked for
                    // focus and this postback did not come from a hierarchical drop-down.
                    if (this.m_BookDropDownsVertical.Count > 0 && String.IsNullOrEmpty(focus) && (!isHierarchicalDropDown)) {
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "onload", "var m_sFirstfield=" + DornenoGlobal.JSEncodeQuoted(this.m_BookDropDownsVertical[0].TextBoxClientID) + ";", true);
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void LoadHorizontalBookDropDown(string[] arrKeys) {
            try {
                if (m_BookDropDownsHorizontal == null) {
                    m_BookDropDownsHorizontal = new List<WebControls.DropDownList>();

                    for (Int32 i = 0; i < arrKeys.Length; i++) {
                        string sSelKey = string.Empty;
                        if (i < arrKeys.Length - 1) {
                            sSelKey = arrKeys[i + 1];
                        }

                        WebControls.DropDownList ddl = CreateDDL(arrKeys[i]);

                        ListItem[] listItems = m_BookDropdown.CreateBookDropDown(arrKeys[i], sSelKey).ToArray();

                        if (listItems.Length != 0)
                        {
                            ddl.Items.AddRange(listItems);
                        }

                        // Select item in the dropdown by SelectedSubDocBook, this should query string be passed from DornenoSubDocSearch to this usercontrol
                        if (!string.IsNullOrEmpty(m_sSelectedSubDocBook) && DropDownContainsItem(ddl, m_sSelectedSubDocBook, ref m_sSelectedSubDocBook)) {
                            ddl.SelectedValue = m_sSelectedSubDocBook;
                        } else if (DornenoGlobal.ConvertNullToBool(Request.Form["hdnIsExclusiveDocumentRootBook"])) {
                            // For bookshelves with the exclusive document type the correct folder type for this document should be preselected
                            string sExclusiveDocumentBook = Request.Form[this.Parent.ClientID + "$hdnExclusiveDocumentBook"];
                            if (!string.IsNullOrEmpty(sExclusiveDocumentBook) && DropDownContainsItem(ddl, sExclusiveDocumentBook, ref sExclusiveDocumentBook)) {
                                ddl.SelectedValue = sExclusiveDocumentBook;
                            }
                        }

                        //Make the dropdown white-colored to indicate a selected item. For some reason this needs
                        //to be done on the DropDownList control and NOT on the actual (parent) div object!
                        if (ddl.SelectedItem != null && (!string.IsNullOrEmpty(ddl.SelectedItem.Text))) {
                            // A white background marks a drop-down that has a non-empty selection.
                            ddl.Style.Add(System.Web.UI.HtmlTextWriterStyle.BackgroundColor, "white");
                        }

                        if (ddl != null && ddl.Items.Count > 0) {
                            m_BookDropDownsHorizontal.Add(ddl);
                        }

                        // Stop with ROOT-BOOK ("Case-types-ROOT-BOOK")
                        if (string.Compare(arrKeys[i], m_App.Config.ZtcRootBookKey, true) == 0) {
                            break;
                        }
                    }

                    this.CreateHorizontalLayout();

                    // Select the first subbook when doing a subbook search		
                    if (m_bSelectFirstSubBook && !m_BookDropdown.AddSelectionAtTop && m_BookDropDownsHorizontal.Count > 0 && m_BookDropDownsHorizontal[0].Items.Count > 0) {
                        m_BookDropDownsHorizontal[0].SelectedIndex = 0;
                        if (BookSelectionChanged != null) {
                            // Raise event now, because there is no autopostback gerenated by the ddl (because its selected index is changed in code).
                            string sSelected = m_BookDropDownsHorizontal[0].SelectedItem.Value;
                            BookSelectionChanged(this, new BookSelectionChangedEventArgs(sSelected, this.DornenoApp));
                        }
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// A match counts only when both the text and the value equal the given strings, ignoring
        /// case. Nothing found, or a null list, returns false.
        /// </summary>
        private bool DropDownContainsItem(System.Web.UI.WebControls.DropDownList ddl, string sText, ref string sValue) {
            try {
                if (ddl != null) {
                    for (int i = 0; i < ddl.Items.Count; i++) {
                        System.Web.UI.WebControls.ListItem li = ddl.Items[i];
                        if (string.Compare(li.Text, sText, true) == 0 && string.Compare(li.Value, sValue, true) == 0) {
                            sValue = li.Value;
                            return true;
                        }
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        private void ValidateRootHierarchicalDropDown(string sParentKey, ref Dorneno.DornenoDropDownList ddl) {
            try {
                if (ddl != null) {
                    if (ddl.Items.Count == 0) {
                        // A root with no items is rebuilt as a single entry showing the "no
                        // sub-books" text, so the user sees a message instead of an empty list.
                        ddl = CreateAutoCompleteDDL(sParentKey);
                        ddl.CssClass = "hierarchicalbookdropdown";
                        ddl.Width = FormControlWidth;
                        ddl.AutoPostBack = this.AutoPostBack;
                        ddl.Items.Add(new System.Web.UI.WebControls.ListItem(DornenoGlobal.ConvertNullAndTrim(this.GetGlobalResourceObject("SydaFen", "EditForm_HierarchicalNoSubBooks"))));
                    } else if (ddl.Items.Count == 1 && ddl.Items[0].Text.Length == 0 && string.Compare(ddl.Items[0].Value, sParentKey, true) == 0) {
                        ddl.Items[0].Text = DornenoGlobal.ConvertNullAndTrim(this.GetGlobalResourceObject("SydaFen", "EditForm_HierarchicalRightsInfo"));
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void CreateHorizontalLayout() {
            try {
                HtmlGenericControl hcDiv = this.CreateHierachicalDiv(" filterdropdown");
                Boolean bExpand = true;

                HtmlImage hi = null;
                HtmlAnchor ha = null;
                ha = GetSubBookSearchFilterAnchor(ref hi);

                HtmlTable ht = new HtmlTable();
                ht.Attributes.Add("class", "bookfilter");
                HtmlTableRow hr = new HtmlTableRow();
                ht.Rows.Add(hr);

                // The filter div takes the full drop-down pixel width, for example 160px.
                hcDiv.Style.Add(System.Web.UI.HtmlTextWriterStyle.Width, this.m_iDropdownPixelWidth.ToString() + "px");
                hcDiv.Controls.Add(ht);

                this.Controls.Add(hcDiv);

                if (hi != null && ha != null) {
                    // The search anchor passes the root key and the hidden field name, so the
                    // search result can be written back to that hidden field.
                    ha.Attributes.Add("onclick", "javascript:ShowSubBookSearch('DOSUBBOOKSEARCH'," + DornenoGlobal.JSEncodeQuoted(this.Book.HierarchicalRootBookKey) + ",'LIST'," + DornenoGlobal.JSEncodeQuoted(this.HiddenField) + "); return false;");
                    this.AddControlToCollection(hcDiv, hr, ha);
                }

                foreach (WebControls.DropDownList ddl in m_BookDropDownsHorizontal) {
                    // A backslash is placed before every drop-down except the first, so the chain
                    // reads as a path.
                    if (!bExpand) {
                        HtmlGenericControl hb = new HtmlGenericControl();
                        hb.InnerText = @"\";
                        this.AddControlToCollection(hcDiv, hr, hb);
                    }
                    if (!ShowSearchButton) {
                        // Without the search button, a left margin keeps the first drop-down from
                        // starting at the edge.
                        ddl.Style.Add("margin-left", "20px");
                    }
                    this.AddControlToCollection(hcDiv, hr, ddl);

                    if (bExpand) {
                        // Only the first drop-down gets a watermark text box, and only when
                        // nothing is selected. The drop-down is hidden until the mouse or focus
                        // reaches the text box.
                        if (ddl.SelectedItem == null || string.IsNullOrEmpty(ddl.SelectedItem.Text)) {
                            TextBox tb = new TextBox();

                            // The watermark ID mirrors the drop-down ID, "HBDDL_x" becoming
                            // "HBWM_x", which lets the client script pair the two.
                            tb.ID = ddl.ID.Replace("HBDDL_", "HBWM_");
                            tb.CssClass = "filterbooldesc";
                            tb.Text = this.HierarchyFieldDescription;
                            // The text box is 25px narrower than the div, for example 135px for
                            // 160px.
                            tb.Style.Add("width", (this.m_iDropdownPixelWidth - 25).ToString() + "px");
                            // The text box goes into the cell that AddControlToCollection just
                            // added for this drop-down.
                            hr.Cells[hr.Cells.Count - 1].Controls.Add(tb);
                            ddl.Style.Add("display", "none");

                            tb.Attributes.Add("onfocus", "hideHierarchyWaterMark(this)");
                            tb.Attributes.Add("onmouseenter", "hideHierarchyWaterMark(this)");
                            ddl.Attributes.Add("onblur", "showHierarchyWaterMark(this)");
                            ddl.Attributes.Add("onmouseleave", "showHierarchyWaterMark(this)");
                        }
                    }
                    bExpand = false;
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Generates the controls for the filter search button for subbook search filter (for dropdowns only)
        /// </summary>
        /// <param name="hi">Image to add to anchorafterwards</param>
        /// <returns>return the anchorcontrol containing the filter to click on</returns>
        private HtmlAnchor GetSubBookSearchFilterAnchor(ref HtmlImage hi) {
            HtmlAnchor ha = null;
            try {
                if (this.m_BookDropdown != null && !this.ReadOnlyEditForm && this.ShowSearchButton) {
                    hi = new HtmlImage();
                    hi.Src = "images/btn_search.gif";
                    hi.Border = 0;

                    ha = new HtmlAnchor();
                    ha.ID = "SUBBOOKFILTER";
                    ha.Controls.Add(hi);
                    // The case-type title is used only when a hidden field is set and the book is
                    // the configured root book.
                    if ((!string.IsNullOrEmpty(this.HiddenField)) && (!string.IsNullOrEmpty(this.m_App.Config.ZtcRootBookKey)) && (this.Book != null) && (this.Book.ItemKey == this.m_App.Config.ZtcRootBookKey)) {
                        ha.Title = this.m_App.LoadString("SEARCHCASETYPE"); //"Choose Case type..";
                    } else {
                        ha.Title = (string)GetGlobalResourceObject("SydaFen", "HierarchicalDropdown_FilterButtonText");
                    }
                    ha.HRef = "#";
                }
            } catch (Exception e) {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return ha;
        }

        private HtmlGenericControl CreateHierachicalDiv(string sClassName) {
            HtmlGenericControl hcDiv = null;
            try {
                hcDiv = new HtmlGenericControl("div");
                hcDiv.Attributes["class"] = "hierarchicalbookdropdownsdiv";
                if (!string.IsNullOrEmpty(sClassName)) {
                    // The extra class is added straight onto the base class, so it must start with
                    // a space, as " filterdropdown" does.
                    hcDiv.Attributes["class"] += sClassName;
                }
                // The div ID holds the book key, so two controls for the same book on one naming
                // level would clash.
                hcDiv.ID = "HBDIV_" + this.Book.ItemKey;
                if (Dorneno.DornenoApp.Config.IsJoinNow) {
                    hcDiv.Style.Add("padding", "2px 0px 2px 0px");
                }
            } catch (Exception e) {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return hcDiv;

        }

        private void CreateVerticalLayout() {
            try {
                HtmlGenericControl hcDiv = this.CreateHierachicalDiv(string.Empty);
                Boolean bExpand = true;

                HtmlImage hi = null;
                HtmlAnchor ha = null;
                ha = GetSubBookSearchFilterAnchor(ref hi);           

                // Create just one table to hold the book dropdowns and other stuff 
                HtmlTable oTable = new HtmlTable();
                oTable.Attributes.Add("class", "bookfilter");
                HtmlTableRow oRow = new HtmlTableRow();
                oTable.Rows.Add(oRow);

                // Add all book dropdowns in a div
                foreach (Dorneno.DornenoDropDownList ddl in m_BookDropDownsVertical) {
                    HtmlGenericControl hcTableCell = new HtmlGenericControl("div");
                    if (!bExpand) {
                        hcTableCell.Style.Add("margin-top", "3px");
                    }
                    hcTableCell.Controls.Add(ddl);
                    // FormControlWidth is in ex units. Its number is multiplied by 7 and read as
                    // pixels. For example, 30 gives 213px.
                    ddl.Width = new Unit((FormControlWidth.Value * 7) + 3);
                    ddl.SetFixedWidth = true; //don't let overflow the dropdown to grow over the specified field width

                    if (!string.IsNullOrEmpty(this.OnClientSelectionChanged)) {
                        ddl.Attributes["onchange"] = this.OnClientSelectionChanged;
                    }
                    this.AddControlToCollection(hcDiv, oRow, hcTableCell);
                }

                // Show the book dropdowns in the left column and 
                // when available a (tag) image for selecting a multi level book selection
                HtmlTable oNewTable = new HtmlTable();
                oNewTable.CellPadding = 0;
                oNewTable.CellSpacing = 0;
                oNewTable.Border = 0;
                oNewTable.Width = "100%";

                HtmlTableRow oNewRow = new HtmlTableRow();

                HtmlTableCell oNewCell = new HtmlTableCell();
                String sOpenerItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["OpenerItemKey"]);
                // When no opener is given in the query string, the display item itself acts as the
                // opener.
                if (string.IsNullOrEmpty(sOpenerItemKey) && this.DisplayItem != null) {
                    sOpenerItemKey = this.DisplayItem.ItemKey;
                }

                string sMultiSelectionPath = string.Empty; //blank for documents and folders
                // The multi-selection path is filled only for documents kept in an
                // exclusive-document book.
                if (DisplayItem != null
                    && DisplayItem is IGaltaNiaDocument
                    && DisplayItem.Container.IsExclusiveDocumentBook
                ) {
                    sMultiSelectionPath = DisplayItem.ItemKey;
                }
                // Add a search image if the user has rights on the current book (GALTANIA)
                if (hi != null && ha != null) {
                    hi.Attributes.Add("onclick", "javascript:ShowMultiLevelTableSelection('DOSUBBOOKSEARCH'," + DornenoGlobal.JSEncodeQuoted(this.Book.HierarchicalRootBookKey) + "," + DornenoGlobal.JSEncodeQuoted(sOpenerItemKey) + "," + DornenoGlobal.JSEncodeQuoted(sMultiSelectionPath) + ", 'C'); return false;");
                    oNewCell.VAlign = "top";
                    oNewCell.Controls.Add(ha);
                    oNewCell.Width = "20";
                    oNewRow.Cells.Add(oNewCell);
                    oNewCell = new HtmlTableCell();
                }

                oNewCell.Controls.Add(hcDiv);
                oNewRow.Cells.Add(oNewCell);
                oNewTable.Rows.Add(oNewRow);
                this.Controls.Add(oNewTable);
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private string HierarchyFieldDescription {
            get {
                // Null marks "not yet computed", and an empty string is a valid cached result, so
                // the value is worked out once. It stays empty for the vertical layout or when
                // there is no book.
                if (this.m_sHierarchyFieldDescription == null) {
                    this.m_sHierarchyFieldDescription = string.Empty;
                    if (this.Layout == BookDropDownsLayout.Horizontal && this.m_diBook != null) {
                        // A horizontal exclusive-document list without the search button is
                        // labelled as a document type instead of with the book's description.
                        if (!this.ShowSearchButton && this.m_diBook.IsExclusiveDocumentBook) {
                            this.m_sHierarchyFieldDescription = this.m_App.LoadString("DOCUMENTTYPE");
                        } else {
                            this.m_sHierarchyFieldDescription = this.m_diBook.HierarchyFieldDescription;
                        }
                        this.m_sHierarchyFieldDescription = DornenoGlobal.FirstUpper(this.m_sHierarchyFieldDescription);
                    }
                }
                return this.m_sHierarchyFieldDescription;
            }
        }

        /// <summary>
        /// Adds the constructed book dropdown to the given hierarchical parent div
        /// </summary>
        /// <param name="hcDiv">hierarchical div</param>
        private void AddControlToCollection(HtmlGenericControl hcDiv, HtmlTableRow hr, Control cnt) {
            // In the vertical layout controls go straight into the div, and the table row is not
            // used.
            if (this.Layout == BookDropDownsLayout.Vertical) {
                hcDiv.Controls.Add(cnt);
                return;
            }

            HtmlTableCell oNewCell = new HtmlTableCell();
            // Older IE browsers get an extra width class on every cell that is not a drop-down.
            if (CommonShared.BrowserTypeStartsWith("ie6|ie7|ie8") && (!(cnt is WebControls.DropDownList))) {
                oNewCell.Attributes.Add("class", "bookfilter bookfilterwidth");
            } else {
                oNewCell.Attributes.Add("class", "bookfilter");
            }

            if (cnt is WebControls.DropDownList) {
                HtmlGenericControl newDiv = new HtmlGenericControl("div");
                // Each horizontal drop-down sits in a div 20px narrower than the filter, for
                // example 140px. The drop-down itself is 25px wider than the filter (185px), so
                // its right side overflows the div.
                newDiv.Style.Add(HtmlTextWriterStyle.Width, (m_iDropdownPixelWidth - 20).ToString() + "px");
                newDiv.Attributes.Add("class", "hierarchicaldropdown");
                // Without the search button, the field description appears as a tooltip, encoded
                // as an HTML attribute.
                if (this.Layout == BookDropDownsLayout.Horizontal && this.ShowSearchButton == false) {
                    newDiv.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(this.HierarchyFieldDescription));
                }
                newDiv.Controls.Add(cnt);

                oNewCell.Controls.Add(newDiv);
            } else {
                oNewCell.Controls.Add(cnt);
            }
            hr.Cells.Add(oNewCell);
        }

        /// <summary>
        /// Creates a dropdownlist for the document type selection 
        /// </summary>
        /// <param name="sParentKey"></param>
        /// <returns></returns>
        private WebControls.DropDownList CreateDDL(string sParentKey) {
            WebControls.DropDownList ddlReturn = new WebControls.DropDownList();

            ddlReturn.CssClass = "hierarchicalbookdropdown";
            ddlReturn.CssClass += " filterdropdown";

            //Adjuct dropdown width! It should overflow on the right hand side as much as possible !
            int iDropdownWidth = (m_iDropdownPixelWidth + 25); // calculate width including space for the search filter image
            ddlReturn.Style[HtmlTextWriterStyle.Width] = iDropdownWidth.ToString() + "px";
            // The "HBDDL_" prefix is what ProcessPagePostBack and the client script use to
            // recognise these drop-downs.
            ddlReturn.ID = "HBDDL_" + sParentKey;

            ddlReturn.AutoPostBack = this.m_bAutoPostBack;
            if (!string.IsNullOrEmpty(this.OnClientSelectionChanged)) {
                ddlReturn.Attributes["onchange"] = this.OnClientSelectionChanged;
            }
            return ddlReturn;
        }


        private Dorneno.DornenoDropDownList CreateAutoCompleteDDL(string sParentKey) {
            Dorneno.DornenoDropDownList ddl = null;
            try {
                // The auto-complete list is created through the page as a user control. If that
                // fails, null is returned after tracing.
                ddl = CommonShared.InitWaplUserControl<Dorneno.DornenoDropDownList>(this.Page);
                ddl.ID = "HBDDL_" + sParentKey;

                ddl.CssClass = "hierarchicalbookdropdown";
                ddl.Width = FormControlWidth;

                if (!string.IsNullOrEmpty(this.OnClientSelectionChanged)) {
                    ddl.Attributes["onchange"] = this.OnClientSelectionChanged;
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return ddl;
        }


        private bool ReadOnlyEditForm {
            get {
                // The form is read-only only on an edit form with a display item the user may not
                // edit.
                return (m_BookDropdown != null && m_BookDropdown.IsEditForm && DisplayItem != null && !DisplayItem.Rights.MayEdit);
            }
        }

        private bool IsEditForm {
            get {
                return (this.Layout == BookDropDownsLayout.Vertical && this.DisplayItem != null);
            }
        }

        /// <summary>
        /// Sets the rights used to select books while drilling down in the hierarchy
        /// </summary>
        public string RequiredRights {
            get {
                return this.m_BookDropdown.RequiredRights;
            }
            set {
                this.m_BookDropdown.RequiredRights = value;
            }
        }

        /// <summary>
        /// Show exclusive documents
        /// </summary>
        public bool ExclusiveDocumentsList {
            get {
                return this.m_BookDropdown.ExclusiveDocumentsList;
            }
            set {
                this.m_BookDropdown.ExclusiveDocumentsList = value;
            }
        }

        /// <summary>
        /// Orientation of the drop downs horizontal or vertical
        /// </summary>
        public BookDropDownsLayout Layout {
            get {
                return this.m_BookDropdown.Layout;
            }
            set {
                this.m_BookDropdown.Layout = value;
            }
        }

        /// <summary>
        /// The Book assiociated with this control
        /// </summary>
        public IGaltaNiaContainer Book {
            get {
                return m_diBook;
            }
            set {
                this.m_diBook = value;
                // The book is passed on to BookDropdown, which builds the list items from it.
                if (this.m_BookDropdown != null) {
                    this.m_BookDropdown.Book = value;
                }
            }
        }

        /// <summary>
        /// The Dorneno Item that actually gets displayed
        /// </summary>
        public IGaltaNia DisplayItem {
            set {
                this.m_BookDropdown.DisplayItem = value;
            }
            get {
                return this.m_BookDropdown.DisplayItem;
            }
        }

        /// <summary>
        /// Gets the field width of the control in characters.
        /// </summary>
        public int FieldWidth {
            get {
                int iReturn = 0;
                // Reading this property builds the drop-downs as a side effect, and this needs
                // Book to be set.
                LoadBookDropDowns();
                if (m_BookDropDownsHorizontal != null) {
                    // The width (in characters, is equal to width characters per dropdown + 7 characters for the seperators
                    // IE8 and IE9 need some extra whitespace
                    int iExtraChars = CommonShared.BrowserTypeStartsWith("ie8|ie9") ? 7 : 6;
                    iReturn = (this.DornenoApp.Config.HierarchyListComboWidth + iExtraChars) * m_BookDropDownsHorizontal.Count;
                }

                if (m_BookDropdown.AddSelectionAtTop) {
                    // With parents at the top, at least two drop-downs' worth is reserved. For
                    // example, width 20 gives 42.
                    iReturn = Math.Max(iReturn, 2 * (this.DornenoApp.Config.HierarchyListComboWidth + 1));
                }

                return iReturn;
            }
        }

        /// <summary>
        /// If this property is true, all the parent books will be added at the top of each dropdown
        /// </summary>
        public bool AddSelectionAtTop {
            get {
                return this.m_BookDropdown.AddSelectionAtTop;
            }
            set {
                this.m_BookDropdown.AddSelectionAtTop = value;
            }
        }

        /// <summary>
        /// When this property is true the Hierarchical book dropdown controls will reload the list when the page 
        /// is posted back. This is not always desired as unnessary queries are posted to the DornenoServer.
        /// Default is true for backward compatibility.
        /// </summary>
        public bool AutoPostBack {
            get {
                return this.m_bAutoPostBack;
            }
            set {
                this.m_bAutoPostBack = value;
            }
        }


        /// <summary>
        /// Public accessor to get the app object.
        /// </summary>
        public Dorneno.DornenoApp.App DornenoApp {
            get {
                // The app is cached on first read, taken from the book when it has one, otherwise
                // from the shared instance. A book set later does not change it.
                if (this.m_App == null) {
                    if (Book != null && Book.Application != null) {
                        this.m_App = Book.Application;
                    } else {
                        this.m_App = CommonShared.DornenoApp;
                    }
                }
                return m_App;
            }
            set {
                m_App = value;
            }
        }

        /// <summary>
        /// Changes desired width to fir browser width.
        /// </summary>
        /// <returns>Return correct width of form.</returns>
        private Unit FormControlWidth {
            get {
                try {
                    // Any failure here, such as a book or app that is not set, falls back to 100%.
                    double dWidth = Book.Application.Config.MaxListColumnWidth;
                    dWidth = EditFormGlobal.CorrectDisplayWidthForBrowser(dWidth);
                    return new Unit(dWidth, UnitType.Ex);
                } catch (Exception ex) {
                    System.Diagnostics.Trace.Write(ex);
                }
                return new Unit("100%");
            }
        }


        /// <summary>
        /// If this property is true, a search image will show allowing the user to search for subbooks
        /// </summary>
        public bool ShowSearchButton {
            get {
                return m_bShowSearch;
            }
            set {
                m_bShowSearch = value;
            }
        }

        /// <summary>
        /// hiddenfield to place the selected booknumber in. Use if this control is used for responsefields instead of subbooknumbers
        /// </summary>
        public string HiddenField {
            get {
                return this.m_sHiddenField;
            }
            set {
                this.m_sHiddenField = value;
            }
        }

        /// <summary>
        /// the initial sub-doc book selected to be selected
        /// </summary>
        public string SelectedSubDocBook {
            get {
                return this.m_sSelectedSubDocBook;
            }
            set {
                this.m_sSelectedSubDocBook = value;
            }
        }
        /// <summary>
        /// Set the hierarchypath of the selected folder (in comma seperated list)
        /// </summary>
        public string HierarchyPath {

            get {
                return m_BookDropdown.HierarchyPath;
            }
            set {
                // Setting this decides how many drop-downs LoadBookDropDowns builds. A postback
                // from the hidden field overwrites it in ProcessPagePostBack.
                m_BookDropdown.HierarchyPath = value;
            }
        }
    }
}
