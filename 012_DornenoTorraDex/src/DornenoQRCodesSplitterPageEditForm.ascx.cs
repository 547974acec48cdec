/*
 * The user control edits a QR splitter page item whose key comes from the "I" query parameter. On
 * every load it resolves that item, fills the book and workflow drop-downs and the linked address
 * and folder check lists from it, and points the embedded edit form at the item's default values.
 * Page_Load calls the close and generate handlers when __EVENTTARGET names their buttons. Both
 * handlers first write changed book and workflow choices back to the item, then emit client
 * script. Unlink actions remove checked relations and redirect to the same URL so the lists are
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Xml;
using Dorneno.DornenoApp;
using static Dorneno.DornenoApp.Item;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// This class takes care of the presentation of the QR SplitterPage  
    /// </summary>
    public partial class DornenoQRCodesSplitterPageEditForm : System.Web.UI.UserControl
    {
        #region Fields

        /// <summary>
        /// Item type passed with the query key whenever the item is resolved, both in Page_Load and
        /// in LoadMetaData.
        /// </summary>
        private const string m_sItemType = "QRSPLITTERPAGE";

        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Overwritten from the query string at the start of Page_Load, so a value assigned through
        /// ItemKey before the load is replaced.
        /// </summary>
        private string m_sQRCodeItemKey = string.Empty;
        /// <summary>
        /// Holds the item whose book, workflow and links are shown and written back; the as cast
        /// gives null if the resolved object does not implement IGaltaNiaQrSplitterPage.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNiaQrSplitterPage m_diQR;

        #endregion

        #region Public Properties

        public string ItemKey
        {
            get { return m_sQRCodeItemKey; }
            set { m_sQRCodeItemKey = value; }
        }

        #endregion

        #region Protected members

        protected System.Web.UI.WebControls.Panel QRSplitterPageXMLContent;
        protected System.Web.UI.HtmlControls.HtmlGenericControl QRSplitterPageDefinition;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblBooks;
        protected System.Web.UI.WebControls.DropDownList ddBooks;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblWorkflow;
        protected System.Web.UI.WebControls.DropDownList ddWorkflows;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblAddresses;
        protected System.Web.UI.WebControls.CheckBoxList cblLinkedAddresses;
        protected System.Web.UI.WebControls.Button btnButtonAddress;
        protected System.Web.UI.WebControls.Button btnButtonUnlinkAddress;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFolders;
        protected System.Web.UI.WebControls.CheckBoxList cblLinkedFolders;
        protected System.Web.UI.WebControls.Button btnButtonFolder;
        protected System.Web.UI.WebControls.Button btnButtonUnlinkFolder;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDefaultData;
        protected TorraDex.EditForm MainEditForm;
        protected System.Web.UI.WebControls.Button btnGenerateSplitterPage;
        protected System.Web.UI.WebControls.Button btnCloseForm;
        protected System.Web.UI.WebControls.Label lblMessage;
        /// <summary>
        /// These accessors return the designer fields themselves, so reading a selection through
        /// them is the same as reading the field.
        /// </summary>
        public System.Web.UI.WebControls.DropDownList BookList { get { return this.ddBooks; } }
        public System.Web.UI.WebControls.DropDownList WorkflowList { get { return this.ddWorkflows; } }
        public System.Web.UI.WebControls.CheckBoxList LinkedAddressesList { get { return this.cblLinkedAddresses; } }
        public System.Web.UI.WebControls.CheckBoxList LinkedFoldersList { get { return this.cblLinkedFolders; } }

        #endregion

        #region Event handlers

        protected void Page_Load(object sender, System.EventArgs e)
        {
            m_App = CommonShared.DornenoApp;
            m_sQRCodeItemKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["I"]); //get the key from url
            m_diQR = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sQRCodeItemKey, m_App, m_sItemType) as Dorneno.GaltaNia.IGaltaNiaQrSplitterPage;
            // The key is JS-encoded before it is spliced into the script so that quotes in it
            // cannot break the call; returning false from the client function cancels the
            // postback.
            btnButtonAddress.OnClientClick = "return btnButtonAddressClick(" + DornenoGlobal.JSEncodeFormValue(this.ItemKey) + ");";
            btnButtonFolder.OnClientClick = "return btnButtonFolderClick(" + DornenoGlobal.JSEncodeFormValue(this.ItemKey) + ");";
            LoadResources();
            this.InitEvents();
            // LoadBooks must run before LoadMetaData, which reads the book drop-down selection to
            // decide whether to commit and whether to show the default-values form.
            this.LoadBooks();
            this.LoadWorkflows();
            // The check lists are filled from the item's current link keys on each request, so
            // they reflect the relations stored at that moment.
            this.LoadRelatedItemsInListBox(LinkedAddressesList, m_diQR.LinkedAddressKeys, "ADDRESS");
            this.LoadRelatedItemsInListBox(LinkedFoldersList, m_diQR.LinkedFolderKeys, "FOLDER");
            this.LoadMetaData();
            // The third argument makes the comparison case-insensitive; __EVENTTARGET names the
            // control that raised a script-driven postback, and null sender and args are passed
            // because the handlers do not use them.
            if (this.IsPostBack && string.Compare(Request.Params["__EVENTTARGET"], this.btnCloseForm.ClientID, true) == 0)
            {
                this.btnCloseFormClick(null, null);
            }
            if (this.IsPostBack && string.Compare(Request.Params["__EVENTTARGET"], this.btnGenerateSplitterPage.ClientID, true) == 0)
            {
                this.btnGenerateSplitterPageClick(null, null);
            }
        }

        /// <summary>
        /// Load the page resources.
        /// </summary>
        private void LoadResources()
        {
            lblBooks.InnerText = m_App.LoadString("BOOK");
            lblWorkflow.InnerText = m_App.LoadString("WORKFLOW");
            // Takes the plural form of the localized noun, removes every '&', then upper-cases the
            // first letter.
            lblAddresses.InnerText = DornenoGlobal.FirstUpper(new DornenoString(m_App, "STR_ADDRESS").ToString("PLURAL").Replace("&", ""));
            lblFolders.InnerText = DornenoGlobal.FirstUpper(new DornenoString(m_App, "STR_FOLDER").ToString("PLURAL").Replace("&", ""));
            lblDefaultData.InnerText = m_App.LoadString("DEFAULTVALUES");
            btnCloseForm.Text = m_App.LoadString("EDITFORMBUTTON_CLOSEADMINDATA");
            btnGenerateSplitterPage.Text = m_App.LoadString("EDITFORMBUTTON_OPENQRSPLITTERPAGE");
            btnButtonAddress.Text = m_App.LoadString("EDITFORMBUTTON_LINK_SHORT");
            btnButtonFolder.Text = m_App.LoadString("EDITFORMBUTTON_LINK_SHORT");
            btnButtonUnlinkAddress.Text = m_App.LoadString("EDITFORMBUTTON_UNLINK_SHORT");
            btnButtonUnlinkFolder.Text = m_App.LoadString("EDITFORMBUTTON_UNLINK_SHORT");
        }

        /// <summary>
        /// Init events.
        /// </summary>
        private void InitEvents()
        {
            // The fixed key means the script is registered only once per page even if this runs
            // again in the same request; the last argument wraps it in script tags.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "QREventInit", "DornenoEventInit();", true);
        }

        /// <summary>
        /// Load books in book drop down list
        /// </summary>
        private void LoadBooks()
        {
            try
            {
                StringBuilder sbData = new StringBuilder();
                m_App.Item.GetBooksAsXML("DOCUMENT", m_App.User.UserName, "R", ref sbData, BooksXmlStyle.Default);
                XmlDocument xmldocBooks = new XmlDocument();
                xmldocBooks.LoadXml(sbData.ToString());
                sbData = null;
                if (xmldocBooks.DocumentElement != null)
                {
                    System.Web.UI.WebControls.DropDownList list = this.BookList;
                    string bookItemKey = m_diQR.BookItemKey;
                    // On postback the raw posted value replaces the stored key, so the user's
                    // unsaved choice stays selected in the rebuilt list.
                    if (this.Page.IsPostBack)
                    {
                        // Turns the client ID into the posted field name, for example
                        // "ctl00_Form_ddBooks" into "ctl00$Form$ddBooks", because the browser
                        // posts the select under that name.
                        string clientId = this.BookList.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
                        string value = Request.Form[clientId];
                        if (!string.IsNullOrEmpty(value))
                        {
                            bookItemKey = value;
                        }
                    }
                    // Empty first entry with an empty value, which is what SelectedValue returns
                    // when no book is chosen.
                    list.Items.Add(string.Empty);
                    foreach (System.Xml.XmlNode xmlNodeBook in xmldocBooks.SelectNodes("BOOKS/BOOK"))
                    {
                        string strText = xmlNodeBook["TEXT1"].InnerText;
                        string strItemKey = xmlNodeBook["ITEM_KEY"].InnerText;
                        // Books with an empty text or key are left out of the list.
                        if (!string.IsNullOrEmpty(strText) && !string.IsNullOrEmpty(strItemKey))
                        {
                            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(strText, strItemKey);
                            // Only an exact, case-sensitive key match is preselected, e.g. a
                            // stored key "B7" selects the entry whose ITEM_KEY is "B7".
                            if (!string.IsNullOrEmpty(bookItemKey) && strItemKey == bookItemKey)
                            {
                                item.Selected = true;
                            }
                            list.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the list as far as it was filled and is only written to the
                // trace.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Load the current workflow in workflow drop down list
        /// </summary>
        private void LoadWorkflows()
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNia diWorkflow = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey("DOCUMENTWORKFLOWS", m_App);
                // Only workflow rows whose BOL1 is null are listed, sorted by SUBJECT1.
                diWorkflow.Filter.FilterSql = "BOL1 IS NULL";
                diWorkflow.OrderBy = "SUBJECT1";
                diWorkflow.SetItemFromParent("WORKFLOW");

                System.Web.UI.WebControls.DropDownList list = this.ddWorkflows;
                string workflowItemKey = m_diQR.WorkflowItemKey;
                // Same posted-value override as for books, so a changed workflow survives the
                // postback.
                if (this.Page.IsPostBack)
                {
                    string clientId = this.ddWorkflows.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
                    string value = this.Request.Form[clientId];
                    if (!string.IsNullOrEmpty(value))
                    {
                        workflowItemKey = value;
                    }
                }

                list.Items.Add(string.Empty);
                foreach (System.Data.DataRow workflowRow in diWorkflow.ItemDataSet.Tables[0].Rows)
                {
                    string text = DornenoGlobal.ConvertNullAndTrim(workflowRow["SUBJECT1"]);
                    string strItemKey = DornenoGlobal.ConvertNullAndTrim(workflowRow["ITEM_KEY"]);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(strItemKey))
                    {
                        System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(text, strItemKey);
                        if (!string.IsNullOrEmpty(workflowItemKey) && strItemKey == workflowItemKey)
                        {
                            item.Selected = true;
                        }

                        list.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Load the related items in the check box list
        /// </summary>
        /// <param name="cbl">Check box list to which related items are to be added</param>
        /// <param name="sRelatedItemkeys">keys of items that are to be added in the list box</param>
        /// <param name="sItemTypekey">Item type key</param>
        private void LoadRelatedItemsInListBox(System.Web.UI.WebControls.CheckBoxList cbl, string[] sRelatedItemkeys, string sItemTypekey)
        {
            try
            {
                // A null key array leaves the list empty.
                if (sRelatedItemkeys != null)
                {
                    // One item object is reused for all keys; setting ItemKey before each read of
                    // ItemDataRow switches it to the next related item.
                    Dorneno.GaltaNia.IGaltaNia iGaltaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemTypekey);
                    iGaltaNia.Application = CommonShared.DornenoApp;
                    foreach (string sRelatedItemKey in sRelatedItemkeys)
                    {
                        iGaltaNia.ItemKey = sRelatedItemKey;
                        string sListRecord = string.Empty;
                        // Addresses show COMPANY and folders show "MARK - SUBJECT1", e.g. "A12 -
                        // Permit"; any other type gives empty text and adds nothing.
                        switch (sItemTypekey)
                        {
                            case "ADDRESS":
                                sListRecord = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(iGaltaNia.ItemDataRow["COMPANY"]);
                                break;
                            case "FOLDER":
                                sListRecord = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(iGaltaNia.ItemDataRow["MARK"])
                                              + " - " + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(iGaltaNia.ItemDataRow["SUBJECT1"]);
                                break;
                        }

                        // A folder text always contains " - " and so is never empty, whereas an
                        // address without a company is skipped.
                        if (!string.IsNullOrEmpty(sListRecord))
                        {
                            System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem(sListRecord, sRelatedItemKey);
                            cbl.Items.Add(li);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Unlink Selected Items
        /// </summary>
        private void UnlinkSelectedItemsInListBox(System.Web.UI.WebControls.CheckBoxList cbl, string sRelType, bool bIsParent)
        {
            try
            {
                // On a first load the list stays null and the method reports that nothing was
                // selected.
                List<string> selectedItems = null;
                if (this.Page.IsPostBack)
                {
                    // Each checked box is posted as prefix plus its index, e.g.
                    // "ctl00$cblLinkedFolders$2" for the third item, so the index maps back to the
                    // key in the list rebuilt by this request's Page_Load.
                    var prefix = cbl.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator) + IdSeparator;
                    selectedItems = new List<string>();
                    foreach (var key in Request.Form.AllKeys)
                    {
                        int index;
                        // Form keys that lack the prefix or whose remainder is not a number are
                        // ignored.
                        if (key.StartsWith(prefix) && int.TryParse(key.Substring(prefix.Length), out index))
                        {
                            selectedItems.Add(cbl.Items[index].Value);
                        }
                    }
                }

                if (selectedItems != null && selectedItems.Count > 0)
                {
                    foreach (string sItemKey in selectedItems)
                    {
                        // Each selected key is unlinked separately using the given relation type
                        // and parent flag.
                        m_diQR.UnlinkItemByKey(sItemKey, sRelType, bIsParent);
                    }
                    lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode("Selected items unlinked");
                    lblMessage.Visible = true;
                }
                else
                {
                    lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode("No items selected for unlink action");
                    lblMessage.Visible = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        protected void btnUnlinkAddressesClick(object sender, EventArgs e)
        {
            // Addresses are unlinked with relation type "QRSPLITADR" and the parent flag false;
            // FormRefresh then reloads the page so the list drops them.
            this.UnlinkSelectedItemsInListBox(this.LinkedAddressesList, "QRSPLITADR", false);
            FormRefresh();
        }

        protected void btnUnlinkFoldersClick(object sender, EventArgs e)
        {
            this.UnlinkSelectedItemsInListBox(this.LinkedFoldersList, "QRSPLITFOLD", false);
            FormRefresh();
        }

        private void FormRefresh()
        {
            // Passing false does not end the response; the browser follows the redirect to the
            // same URL and the lists are rebuilt from the stored links.
            Response.Redirect(Request.RawUrl, false);
        }

        /// <summary>
        /// Closing QRCodes edit form on click of close button
        /// </summary>
        protected void btnCloseFormClick(object sender, EventArgs e)
        {
            // The choices are saved before the client script hides the frame.
            GenerateQRCodeContent();
            Page.ClientScript.RegisterStartupScript(this.GetType(), "CloseForm", "HideSelectionFrame();", true);
        }

        /// <summary>
        /// Close form and generate QR splitterpage is not yet created or refreshed when itemtype QRSPLITTERPAGE is linked to QRSPLITTKONFIG
        /// </summary>
        protected void btnGenerateSplitterPageClick(object sender, EventArgs e)
        {
            // The choices are saved before the page that shows the QR codes opens in a new window
            // for this item key.
            GenerateQRCodeContent();
            // Open the page that throws the QR codes
            Page.ClientScript.RegisterStartupScript(this.GetType(), "OpenPage", "window.open('QRSplitterPageOpen.aspx?I=" + m_diQR.ItemKey + "','_blank');", true);
        }

        /// <summary>
        /// Create content for the QR code form.
        /// </summary>
        private void GenerateQRCodeContent()
        {
            // The comparison is ordinal, and both keys are written and committed together when
            // either one differs.
            try
            {
                // Only store information if user has change something
                if ((m_diQR.BookItemKey != this.BookList.SelectedValue) || (m_diQR.WorkflowItemKey != this.WorkflowList.SelectedValue))
                {
                    m_diQR.BookItemKey = this.BookList.SelectedValue;
                    m_diQR.WorkflowItemKey = this.WorkflowList.SelectedValue;
                    m_diQR.Commit();
                }
            }
            catch (Exception ex)
            {
                // A failure is traced and also shown to the user in lblMessage.
                System.Diagnostics.Trace.Write(ex);
                lblMessage.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode("Error! Unable to generate content");
                lblMessage.Visible = true;
            }
        }

        /// <summary>
        /// Load QR metadata associated with current item
        /// </summary>
        private void LoadMetaData()
        {
            try
            {
                string bookItemKey = string.Empty;
                if (ddBooks.SelectedValue != null)
                {
                    bookItemKey = ddBooks.SelectedValue;
                    // The comparison ignores case; a differing selection is committed right away,
                    // so a changed book is saved on any postback, and when the stored book is not
                    // listed the drop-down reports its first, empty entry, which is then
                    // committed.
                    if (string.Compare(m_diQR.BookItemKey, bookItemKey, true) != 0)
                    {
                        m_diQR.BookItemKey = bookItemKey;
                        m_diQR.Commit();
                    }
                }
                else
                {
                    bookItemKey = m_diQR.BookItemKey;
                }
                // With no book chosen the default-values form is hidden.
                if (bookItemKey.Length > 0)
                {
                    // The edit form gets its own freshly resolved instance of the same item rather
                    // than m_diQR.
                    Dorneno.GaltaNia.IGaltaNia iGaltaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sQRCodeItemKey, m_App, m_sItemType) as Dorneno.GaltaNia.IGaltaNiaQrSplitterPage;
                    MainEditForm.WindowName = "QRDefaultValuesForm";
                    MainEditForm.Item = iGaltaNia;
                    MainEditForm.Layout = EditForm.EditFormLayout.QRSplitterPageDefaultValuesForm; //show display code
                }
                else
                {
                    MainEditForm.Visible = false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
        #endregion
    }
}
