/*
 * Builds the audit history list for one item and its related items, shown as a table. Page_Load
 * chooses which item keys to send, loads the audit trail as XML and binds each AUDIT_RECORD node
 * to a repeater. OnAuditDataBound then runs for each row in document order: it fills in the date,
 * time and user, and hands the record's type, table, key and changes to ParseAuditRecordContent.
 * That method switches on the audit type and table name and writes HTML into the row's literal,
 * using the helper formatters below. Item must be set before Page_Load. Page_Load fills
 * m_dicRelItems, which is read later when rows are formatted, and m_dtPrevDate carries the
 * previous row's time from one row to the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Shows the audit history of an item.
    /// </summary>
    public class GaltaNiaHistoryControl : System.Web.UI.UserControl
    {
        // item whose history is shown
        private Dorneno.GaltaNia.IGaltaNia m_di = null;
        //List of ItemKeys of related Items which has been added
        private Dictionary <string, string> m_dicRelItems = null;
        //the threshold of filecount that triggers history overflow 
        private const int OVERFLOWFILECOUNT = 3;
        /// <summary>
        /// Repeater from the markup. OnAuditDataBound looks up daDate, lblTime, tdDate, tdTime,
        /// lblUserName and litAuditContents by ID in each of its rows, and skips any of them that
        /// is not found.
        /// </summary>
        protected Repeater repAuditData;
        /// <summary>
        /// Must be assigned before Page_Load runs. While it is null, Page_Load binds nothing and
        /// the repeater stays empty.
        /// </summary>
        public Dorneno.GaltaNia.IGaltaNia Item
        {
            get { return m_di; }
            set { m_di = value; }
        }

        /// <summary>
        /// Date and time of the previously bound data row, used to hide repeated dates and times.
        /// It starts at DateTime.MinValue, so an ordinary first row does not match and shows its
        /// date.
        /// </summary>
        private DateTime m_dtPrevDate = DateTime.MinValue;
        // IsFolderTabHistory will be asssigned true for tab history flow only
        private bool? m_bHasActiveTab = null;
        /// <summary>
        /// Holds the referrer ActiveTab on which item.aspx form is rendered
        /// </summary>
        private string m_sActiveTab = string.Empty;
        /// <summary>
        /// Reads the ACTIVETAB query string value once and caches the result in m_bHasActiveTab, so
        /// later calls during the same request reuse it. The comparison ignores case, so
        /// ACTIVETAB=document gives true; any other value gives false. The flag picks between the
        /// folder-tab key list and audit query in Page_Load, and between the tab-specific
        /// DELETE_ITEM and MODIFY_ITEM formatting.
        /// </summary>
        private bool IsFolderTabHistory
        {
            get
            {
                if (m_bHasActiveTab == null)
                {
                    // The raw query value goes through the AntiXSS sanitizer before it is stored
                    // in m_sActiveTab and compared.
                    m_sActiveTab = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ACTIVETAB"]);

                    if (string.Compare(m_sActiveTab, "DOCUMENT", true) == 0)
                    {
                        m_bHasActiveTab = true;
                    }
                    else
                    {
                        m_bHasActiveTab = false;
                    }
                }
                // The cast cannot fail at this point, because the block above assigns the flag on
                // first access.
                return (bool)m_bHasActiveTab;
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected void Page_Load(object sender, EventArgs args)
        {
            // Without an item there are no keys to query, so the repeater is left unbound.
            if (null != m_di)
            {
                // Collects a pipe-separated list of item keys through AddStringToList. The audit
                // query receives this list.
                string sItemKeys = string.Empty;
                // Get the key of all the linked items
                int iMaxRelItems = m_di.Application.Config.MaxLinkedHistoryItems;
                // Counts related keys added so far, so the list can be capped at
                // MaxLinkedHistoryItems.
                int iCurCountRelItem = 0;

                // Stays null if the audit call returns nothing. The repeater is then not bound.
                XmlDocument xmlDoc = null;

                // Tab flow: only the keys returned by GetRelatedItemKeysForTab are sent, and the
                // item's own key is not added.
                if (IsFolderTabHistory == true)
                {
                    // The whole dictionary is kept in m_dicRelItems, even the entries beyond the
                    // cap. The cap only limits which keys go into the audit query; lookups made
                    // while rows are formatted still see every entry.
                    m_dicRelItems = m_di.Application.Item.GetRelatedItemKeysForTab(m_di.ItemKey);
                    if (null != m_dicRelItems && m_dicRelItems.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> kvp in m_dicRelItems)
                        {
                            // The dictionary key is added here. ParseAuditRecordContent later
                            // matches an audit record's @KEY against these same keys and reads the
                            // value as an item key.
                            Dorneno.EvdaBex.DornenoGlobal.AddStringToList(ref sItemKeys, kvp.Key, "|");
                            iCurCountRelItem++;
                            // The check comes after the add. With a limit of 2 and three related
                            // entries, two keys are added and the loop stops. With a limit of 0,
                            // one key is still added before the break.
                            if (iCurCountRelItem >= iMaxRelItems)
                            {
                                break;
                            }
                        }
                    }

                    // The tab flow uses its own audit query, which may get an empty key list when
                    // no related keys exist.
                    xmlDoc = Common.DornenoApp.Audit.GetItemAuditDataFolderTab(sItemKeys);
                }
                else
                {
                    // Normal flow: the list starts with the item's own key, and related keys are
                    // appended after it.
                    sItemKeys = m_di.ItemKey;

                    // Get the key of all the linked items
                    if (iMaxRelItems > 0)
                    {
                        // Related keys are only fetched when the limit is positive. The clause
                        // asks for descending SEQUENCE, so when the cap applies, the first entries
                        // in that order are kept. If the limit is 0 or less, m_dicRelItems stays
                        // null and relation rows cannot be resolved later.
                        m_dicRelItems = m_di.Application.Item.GetRelatedItemKeys(m_di.ItemKey, " ORDER BY SEQUENCE DESC");
                        if (null != m_dicRelItems && m_dicRelItems.Count > 0)
                        {
                            foreach (KeyValuePair<string, string> kvp in m_dicRelItems)
                            {
                                // Same capped loop as in the tab flow. Here the first related key
                                // is appended after the item's own key.
                                Dorneno.EvdaBex.DornenoGlobal.AddStringToList(ref sItemKeys, kvp.Key, "|");
                                iCurCountRelItem++;
                                if (iCurCountRelItem >= iMaxRelItems)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // If item is a dmDocument, include the chapter keys in the ItemKeys list
                    if (string.Compare(m_di.ItemType2, "DMDOCUMENT", true) == 0)
                    {
                        // retrieve the Chapter Keys of this dmDocument
                        Dictionary<string, string> dicAll = m_di.Application.Item.GetRelatedItemKeys(m_di.ItemKey, "RELTYPE_KEY = 'DOCUMENTCHAPTER'");
                        // Chapter keys come from a local dictionary. They are taken from the
                        // values (not the keys), are not capped, and are not stored in
                        // m_dicRelItems. The type check on ItemType2 ignores case.
                        if (null != dicAll && dicAll.Count > 0)
                        {
                            foreach (KeyValuePair<string, string> kvp in dicAll)
                            {
                                Dorneno.EvdaBex.DornenoGlobal.AddStringToList(ref sItemKeys, kvp.Value, "|");
                            }
                        }
                    }

                    // Fetches the audit trail for the pipe-separated list built above: the own
                    // key, the capped related keys and any chapter keys.
                    xmlDoc = Common.DornenoApp.Audit.GetItemAuditData(sItemKeys);
                }

                if (null != xmlDoc)
                {
                    // A new XmlDataSource with a unique ID from DornenoGetUID. It is built per
                    // request from the document's XML text rather than declared in markup.
                    XmlDataSource datasource = new XmlDataSource();
                    datasource.ID = Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID();
                    datasource.Data = xmlDoc.OuterXml;
                    // Each AUDIT_RECORD element under the DORNENO_AUDITTRAIL root becomes one
                    // repeater row. Its attributes are read with XPathBinder.Eval in
                    // OnAuditDataBound.
                    datasource.XPath = "DORNENO_AUDITTRAIL/AUDIT_RECORD";
                    repAuditData.DataSource = datasource;
                    // DataBind raises OnAuditDataBound once per row in XML order. The hiding of
                    // repeated dates and times depends on that order, because it compares each row
                    // with the one bound just before it.
                    repAuditData.DataBind();
                }
            }
        }

        /// <summary>
        /// OnAuditDataBound
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnAuditDataBound(Object sender, RepeaterItemEventArgs e)
        {
            // An exception in one row is traced and the row keeps whatever was set before the
            // failure. The other rows still bind.
            try
            {
                // Header, footer and separator templates have no data item, so only Item and
                // AlternatingItem rows are formatted.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    // @DATE_TIME is parsed with XmlConvert in Unspecified mode, so no time zone
                    // conversion is applied. A missing attribute gives an empty string, which
                    // XmlConvert rejects. The catch below handles that.
                    EvdaBex.DornenoDate d = new EvdaBex.DornenoDate(XmlConvert.ToDateTime(System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@DATE_TIME",""), XmlDateTimeSerializationMode.Unspecified));						

                    DornenoAuditDateDisplay df = e.Item.FindControl("daDate") as DornenoAuditDateDisplay;
                    Label lblTime = e.Item.FindControl("lblTime") as Label;
                    if (null != lblTime)
                    {
                        // 24-hour time, for example 14:05 for five past two in the afternoon.
                        lblTime.Text = d.Value.ToString("HH:mm");
                    }

                    if (null != df)
                    {
                        // Worked case: the previous row was 10:15 on the same day. A row at 10:40
                        // hides its date cell and shows the time. A row at 10:15 hides both, and
                        // the top borders of both cells are removed so they merge with the row
                        // above.
                        df.DateTime = d.Value;

                        // when previous date is same as current date, do not display the date again for beauty!
                        if (DateTime.Compare(d.Value.Date, m_dtPrevDate.Date) == 0 )
                        {
                            df.Visible = false;
                            // Dropping the top border makes the date cell read as a continuation
                            // of the cell above, since the date is not repeated.
                            HtmlTableCell hOuter = e.Item.FindControl("tdDate") as HtmlTableCell;
                            if (null != hOuter)
                                hOuter.Style.Add("border-top", "0px;");
                            // Hour and minute are only compared when the calendar date already
                            // matched, so identical clock times on different days still show their
                            // time.
                            if(d.Value.Hour == m_dtPrevDate.Hour && d.Value.Minute == m_dtPrevDate.Minute)
                            {
                                lblTime.Visible = false;
                                hOuter = e.Item.FindControl("tdTime") as HtmlTableCell;
                                if (null != hOuter)
                                    hOuter.Style.Add("border-top", "0px;");
                            }
                        }
                    }
                    // Updated for every data row, even when the daDate control is absent, so the
                    // next row always compares against the row just bound.
                    m_dtPrevDate = d.Value;	
                    
                    // Filled from the part of @USER_EMAIL before ';', then passed to
                    // ParseAuditRecordContent, which appends it to view, add and print messages.
                    string sApplicationId = string.Empty;

                    Label lblUser = e.Item.FindControl("lblUserName") as Label;
                    if (null != lblUser)
                    {
                        // The display name is looked up from the stored user name. If the lookup
                        // gives an empty result, the name is lowercased and passed through
                        // FirstUpper instead.
                        string sUser = System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@USER", "");
                        // Make sure the name is readible. Otherwise take first letter upcase and rest lowcase of user name (incl dots ('.') and underscores ('_'))
                        lblUser.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(Common.DornenoApp.Item.GetFullNameFromUserName(sUser));
                       
                        if (String.IsNullOrEmpty(lblUser.Text))
                        {
                            lblUser.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(Dorneno.EvdaBex.DornenoGlobal.FirstUpper(sUser.ToLower()));
                        }

                        // This check runs on the resolved and encoded text. It ignores case, and a
                        // match replaces the whole label with the localized auto-resume user name.
                        if (string.Compare(lblUser.Text, "POSTPONEMENTAUTORESUME", true) == 0)
                        {
                            lblUser.Text = m_di.Application.LoadString("HISTORY_POSTPONMENT_AUTO_RESUME_USERNAME");
                        }

                        // @USER_EMAIL may hold an application id and an address separated by ';'.
                        // For "X ; Y", the id becomes "X" and the email "Y". A ';' at position 0
                        // is not treated as a separator, so the whole string stays as the email.
                        string sUserEmail = System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@USER_EMAIL", "");
                        if (!string.IsNullOrEmpty(sUserEmail))
                        {
                            int iPosEmailSeparater = sUserEmail.IndexOf(';');
                            if (iPosEmailSeparater > 0)
                            {
                                sApplicationId = sUserEmail.Substring(0, iPosEmailSeparater).Trim();
                                sUserEmail = sUserEmail.Substring(iPosEmailSeparater + 1).Trim();
                            }
                            if (!string.IsNullOrEmpty(sUserEmail))
                            {
                                // The email is shown in square brackets after the user's name.
                                // Nothing is appended when the part after ';' is empty.
                                lblUser.Text += string.Format(" [{0}]",sUserEmail);
                            }
                        }
                    }
                    // Raw attributes of the record. A missing attribute yields an empty string, so
                    // the parser below gets no nulls from Eval.
                    Literal lit = e.Item.FindControl("litAuditContents") as Literal;
                    string sAuditType = System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@AUDIT_TYPE", "");
                    string sAuditChanges = System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@CHANGES", "");
                    string sTableName = System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@TABLE_NAME", "");
                    string sKeyRef = System.Web.UI.XPathBinder.Eval(e.Item.DataItem, "@KEY", "");

                    // The event args are passed along so the parser can hide the row when it
                    // produces no text.
                    ParseAuditRecordContent(sAuditType, sTableName, sKeyRef, sAuditChanges, lit, e, sApplicationId);
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced. The page keeps rendering the remaining rows.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// ParseAuditRecordContent
        /// </summary>
        ///<param name="sAuditType"></param>
        ///<param name="sTableName"></param>
        ///<param name="sKeyRef"></param>
        ///<param name="sAuditChanges"></param>
        ///<param name="lit"></param>
        ///<param name="e"></param>
        ///<param name="sAppId"></param>
        /// <returns>void</returns>
        private void ParseAuditRecordContent(string sAuditType, 
                                             string sTableName,
                                             string sKeyRef,
                                             string sAuditChanges,
                                             Literal lit,
                                             RepeaterItemEventArgs e,
                                             string sAppId)
        {
            // Formats one audit record as HTML in lit. If lit is still empty at the end, the row
            // is hidden. Only keys listed in the switch get formatting when a message template
            // exists. Connect and collaboration records are handled by the fallback branches. Any
            // exception is traced and the row keeps its current state.
            try
            {
                // Retrieve audit history message to be displayed
                string sHistoryKey = sAuditType.Replace("AUDIT_", "") + "_" + sTableName;
                // The history key drops every "AUDIT_" from the type and adds the table name. For
                // example, AUDIT_MODIFY on table ITEM gives MODIFY_ITEM, which loads the resource
                // AUDIT_MESSAGE_MODIFY_ITEM. An empty template sends control to the fallback
                // branches below instead of the switch.
                string sMessage = EvdaBex.DornenoGlobal.HtmlEncode(m_di.Application.LoadString("AUDIT_MESSAGE_" + sHistoryKey));

                StringBuilder sb = new StringBuilder();

                // Construct audit message depending on audit type
                if (sMessage.Length > 0)
                {
                    // Keys not listed here fall to default. Their literal stays empty, so the row
                    // ends up hidden.
                    switch (sHistoryKey)
                    {
                            
                        case "VIEW_ITEM":
                        case "ADD_ITEM":
                        case "PRINT_ITEM":
                            // For view, add and print, the application id split off @USER_EMAIL is
                            // appended in parentheses to the template text.
                            if(!string.IsNullOrEmpty(sAppId))
                            {
                                sMessage = sMessage + " (" + EvdaBex.DornenoGlobal.HtmlEncode(sAppId) + ")";
                            }
                            lit.Text = sMessage;

                            // Split returns at least one element, so index 0 exists even for an
                            // empty change string. Only this first entry is examined.
                            string sSingleValue = sAuditChanges.Split('\u0001')[0];
                            string[] arrNameValPair = GetFieldValuePair(sSingleValue);
                            if (arrNameValPair != null)
                            {
                                // When the first entry is a COMMENT (ignoring case), the whole
                                // message is replaced by the localized "Add comment" label in a
                                // highlighted span, followed by the encoded comment text.
                                string fieldName = arrNameValPair[0].Trim();
                                string fieldValue = arrNameValPair[1].Trim();

                                if (string.Compare(fieldName, "COMMENT", true) == 0)
                                {
                                    fieldValue = EvdaBex.DornenoGlobal.HtmlEncode(fieldValue);

                                    if (string.Compare(fieldName, "COMMENT", true) == 0)
                                    {
                                        sb.AppendFormat("{0} : {1}",
                                            "<span class=\"auditcontenthighlight\">" + EvdaBex.DornenoGlobal.FirstUpper(m_di.Application.LoadString("ADDCOMMENT").ToLower()) + " </span>",                                      
                                            fieldValue);
                                        
                                        lit.Text = sb.ToString();
                                    }
                                }                                                                
                            }
                            break;

                        // Delete has three paths, tried in order. The folder tab flow shows the
                        // tab's type and title. A record whose key is a known relation shows the
                        // related item. Otherwise the plain template is shown, but only when there
                        // are change details.
                        case "DELETE_ITEM":
                          
                            // This is the case when document chapter tab is deleted, 
                            // We need to show document chapter tab title in audit history
                            if (IsFolderTabHistory == true)
                            {
                                // Template with {0} for the tab's item type description and {1}
                                // for its TEXT1 title. Both are filled by GetTabDescriptionValue.
                                string sMessageFolderTab = EvdaBex.DornenoGlobal.HtmlEncode(m_di.Application.LoadString("AUDIT_MESSAGE_DELETE_FOLDER_TAB"));
                                
                                if (sAuditChanges.Length > 0)
                                {
                                    string sItemDescription = string.Empty;
                                    string sTabValue = string.Empty;
                                    string sItemTypeTab = m_di.Application.Item.GetItemType(sKeyRef);

                                    GetTabDescriptionValue(sKeyRef, sAuditChanges, sItemTypeTab, ref sItemDescription, ref sTabValue);

                                    sb.AppendFormat(sMessageFolderTab,
                                                    "<span class=\"auditcontenthighlight\">" + sItemDescription + "</span>",
                                                    "<span class=\"auditcontenthighlight\">" + sTabValue + "</span>");

                                    lit.Text = sb.ToString();
                                }
                                // This break ends the case even when the change string is empty.
                                // In that case the text stays empty and the row is hidden.
                                break;
                            }

                            // File is relinked to folder. hence add file reltype audit
                            if (null != m_dicRelItems && m_dicRelItems.ContainsKey(sKeyRef))
                            {
                                // The related item key is read from the dictionary value. Only
                                // BLOB-type items switch to the file deletion template, which
                                // GetAuditMessage fills with the type description and a link.
                                // Other types keep the base message.
                                string sItemKeyToDel = m_dicRelItems[sKeyRef];
                                string sItemTypeToDel = m_di.Application.Item.GetItemType(sItemKeyToDel);
                                if (string.Compare(sItemTypeToDel, "BLOB", true) == 0)
                                {
                                    sMessage = EvdaBex.DornenoGlobal.HtmlEncode(m_di.Application.LoadString("AUDIT_MESSAGE_DELETE_FILE"));
                                    sMessage = GetAuditMessage(sMessage, sItemKeyToDel, sItemTypeToDel);
                                }
                                lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sMessage);
                                break;
                            }

                            // In this case, just display the audit message, the details will be appended below
                            if (sAuditChanges.Length > 0)
                            {
                                lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sMessage);
                            }
                            break;

                        case "ADD_ITEMREL":
                        case "DELETE_ITEMREL":
                         
                            // Relation rows are shown only when the record key is in
                            // m_dicRelItems. In the normal flow with MaxLinkedHistoryItems at 0 or
                            // less, the dictionary is null, so these rows are hidden.
                            if (null != m_dicRelItems && m_dicRelItems.ContainsKey(sKeyRef))
                            {
                                string sItemKeyAddDel = m_dicRelItems[sKeyRef];
                                string sItemTypeAddDel = m_di.Application.Item.GetItemType(sItemKeyAddDel);
                                // GetAuditMessage fills {0} with the related item's type
                                // description and {1} with its reference, linked when the item
                                // exists.
                                sMessage = GetAuditMessage(sMessage, sItemKeyAddDel, sItemTypeAddDel);

                                lit.Text = sMessage;
                            }
                            break;

                        case "DELETE_ANSWERITEM":
                            // No details are added; only the encoded template is shown.
                            lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sMessage);
                            break;

                        case "MODIFY_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                // This is the case when document chapter tab is modified,
                                // We need to skip MEMO and 
                                // We need to show document chapter tab title in audit history      
                                if (IsFolderTabHistory == true)
                                {
                                    // Tab history gets its own modify format from
                                    // ModifiedFolderTabs, which reports tab creation or a tab
                                    // title change instead of listing fields.
                                    ModifiedFolderTabs(sAuditType, sTableName, sKeyRef, sAuditChanges, lit);
                                    break;
                                }
                                else
                                {
                                    // Collects entries that have no usable '=' so that they are
                                    // kept in the output, hidden, rather than dropped.
                                    StringBuilder sbLeftOver = new StringBuilder();

                                    // Each entry is one "FIELD = value" change and produces one
                                    // template line. Lines are separated by <br/>.
                                    string[] fieldValPair = sAuditChanges.Split('\u0001');
                                    foreach (string fieldVal in fieldValPair)
                                    {
                                        if (fieldVal.Length > 0)
                                        {
                                            string[] results = GetFieldValuePair(fieldVal);
                                            if (results != null)
                                            {
                                                string sFieldName = results[0].Trim();
                                                string sPrefixDesc = string.Empty;
                                                // Pipe-delimited list used as a membership test:
                                                // searching for "|" + ItemType + "|" matches only
                                                // the exact types FOLDER or DOCUMENT, and the match
                                                // is case-sensitive.
                                                string sLookupListItemType = "|FOLDER|DOCUMENT|";

                                                // The value is encoded here, before any of the
                                                // branches below replace it.
                                                string sFieldValue = EvdaBex.DornenoGlobal.HtmlEncode(results[1].Trim());

                                                if (string.Compare(sFieldName, "MEMO", true) == 0)
                                                {
                                                    // The memo field is labelled with the form's memo
                                                    // field description, and its value is followed by an
                                                    // ellipsis.
                                                    sFieldName = EvdaBex.DornenoGlobal.HtmlEncode(m_di.FormFields.MemoField.Description);
                                                    if (fieldValPair.Length != 0)
                                                    {
                                                        sFieldValue += "...";
                                                    }

                                                    // This code block will handle the case when the Memo field changed for the dmDocument chapters
                                                    // We'll change the display to show the Chapter description instead (this is what the folder tab says)
                                                    if (string.Compare(m_di.ItemType2, "DMDOCUMENT", true) == 0 &&
                                                        string.Compare(m_di.ItemKey, sKeyRef, true) != 0)
                                                    {
                                                        // For a DMDOCUMENT whose memo change belongs to
                                                        // another key (a chapter), the label becomes the
                                                        // localized chapter word plus that item's TEXT1,
                                                        // when the cached item implements the decision
                                                        // chapter interface.
                                                        Dorneno.GaltaNia.IGaltaNia tempItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sKeyRef, m_di.Application, null);
                                                        if (null != tempItem &&
                                                            tempItem is Dorneno.GaltaNia.IGaltaNiaDecisionChapter)
                                                        {
                                                            // this uses the actual chaptertab string, the CaseMgmt specialized string (IGaltaNiaChapter.ChapterTabDescription) isn't accessible through the factory
                                                            sPrefixDesc = m_di.Application.LoadString("DM_CHAPTER") + " ";
                                                            // TEXT1 is read from the chapter item's data row,
                                                            // converted from null and trimmed, then encoded.
                                                            sFieldName = EvdaBex.DornenoGlobal.HtmlEncode(EvdaBex.DornenoGlobal.ConvertNullAndTrim(tempItem.ItemDataRow["TEXT1"]));
                                                        }
                                                    }
                                                }
                                                else if (string.Compare(sFieldName, "URL", true) == 0 &&
                                                   sLookupListItemType.IndexOf("|" + m_di.ItemType + "|") >= 0)
                                                {
                                                    Dorneno.GaltaNia.IGaltaNiaContainer parentContainer = null;
                                                    // For a DOCUMENT, the partner check uses the
                                                    // container of its exclusive parent folder, and only
                                                    // when the document is exclusive. For a FOLDER, it
                                                    // uses the folder's own container. Other cases leave
                                                    // parentContainer null, and the field keeps its raw
                                                    // name.
                                                    if (string.Compare(m_di.ItemType, "DOCUMENT") == 0)
                                                    {
                                                        if (m_di is Dorneno.GaltaNia.IGaltaNiaDocument &&
                                                            ((Dorneno.GaltaNia.IGaltaNiaDocument)m_di).IsExclusiveDocumentItem == true)
                                                        {
                                                            parentContainer = ((Dorneno.GaltaNia.IGaltaNia)((Dorneno.GaltaNia.IGaltaNiaDocument)m_di).ExclusiveParentFolderItem).Container;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        parentContainer = m_di.Container;
                                                    }

                                                    if (null != parentContainer &&
                                                        (parentContainer.IsDirectingPartner == true || parentContainer.IsContractingPartner == true))
                                                    {
                                                        // For directing or contracting partner containers, a
                                                        // URL change is shown as an "initiated by" label
                                                        // with the partner customer name that corresponds to
                                                        // the raw URL value.
                                                        sFieldName = EvdaBex.DornenoGlobal.HtmlEncode(Common.DornenoApp.LoadString("EDITFORM_INITIATEDBY_LABELTEXT"));
                                                        sFieldValue = EvdaBex.DornenoGlobal.HtmlEncode(parentContainer.GetPartnerCustomerName(results[1].Trim()));
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other field uses its form field description
                                                    // when the form knows the field name. Otherwise the
                                                    // raw field name stays as the label.
                                                    sFieldName = m_di.FormFields[sFieldName, true] != null
                                                        ? EvdaBex.DornenoGlobal.HtmlEncode(m_di.FormFields[sFieldName, true].Description)
                                                        : sFieldName;
                                                }

                                                if (sb.Length > 0)
                                                {
                                                    sb.Append("<br/>");
                                                }

                                                // Template {0} gets the optional chapter prefix plus
                                                // the highlighted label, and {1} gets the
                                                // highlighted value. For "STATUS = Open", {1}
                                                // becomes Open inside a highlight span.
                                                sb.AppendFormat(sMessage, sPrefixDesc + "<span class=\"auditcontenthighlight\">" + sFieldName + "</span>",
                                                    "<span class=\"auditcontenthighlight\">" + sFieldValue + "</span>");
                                            }
                                            else
                                            {
                                                // AppendLine puts each unparsed entry on its own
                                                // line inside the hidden block below.
                                                sbLeftOver.AppendLine(fieldVal);
                                            }
                                        }
                                    }
                                    
                                    if (sbLeftOver.Length > 0)
                                    {
                                        // Leftover entries are attribute-encoded and wrapped in a
                                        // display:none span, so they appear in the page source but
                                        // not on screen.
                                        sb.AppendFormat("<span style='display:none'>\r\n{0}\r\n</span>", System.Web.HttpUtility.HtmlAttributeEncode(sbLeftOver.ToString()));
                                    }
                                    
                                    // If every entry was empty and nothing was left over, this
                                    // sets an empty text and the row is hidden.
                                    lit.Text = sb.ToString();
                                }
                            }
                            break;

                        case "ADD_NOTE":
                        case "DELETE_NOTE":
                        case "MODIFY_NOTE":
                            if (sAuditChanges.Length > 0)
                            {
                                // The two-character sequence \n in the template closes the
                                // highlight span and breaks the line. The span opened in the
                                // format string below therefore covers only the first line.
                                sMessage = sMessage.Replace("\\n", "</span><br/>");

                                // Always four strings, padded as needed: the note name first, then
                                // up to the first three parsed values. This guarantees that
                                // indices 0 to 3 exist for the format call.
                                List<string> auditParams = ListNoteAuditChanges(sAuditChanges);

                                lit.Text = string.Format("<span class=\"auditcontenthighlight\">" + sMessage, 
                                    auditParams[0], auditParams[1], auditParams[2], auditParams[3]);
                            }

                            break;

                        // Only the FROM and TO entries are used, matched case-sensitively. Their
                        // values are encoded and highlighted, and a missing side becomes an empty
                        // string in the template.
                        case "MOVE_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                string[] fieldValPair = sAuditChanges.Split('\u0001');

                                string sFromValue = string.Empty;
                                string sToValue = string.Empty;

                                foreach (string fieldVal in fieldValPair)
                                {
                                    if (fieldVal.Length > 0)
                                    {
                                        string[] results = GetFieldValuePair(fieldVal);
                                        if (results != null)
                                        {
                                            string sFieldVal = "<span class=\"auditcontenthighlight\">" + HttpUtility.HtmlEncode(results[1]) + "</span>";
                                            switch (results[0])
                                            {
                                                case "FROM":
                                                    sFromValue = sFieldVal;
                                                    break;
                                                case "TO":
                                                    sToValue = sFieldVal;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                                // Template {0} is the source location and {1} the destination.
                                lit.Text = string.Format(sMessage, sFromValue, sToValue);
                            }
                            break;

                        case "CHAINPUSH_ITEM":
                            lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sMessage);
                            break;

                        // Every parsable entry overwrites the text, so the last one decides the
                        // message.
                        case "CHAINSYNC_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                string[] fieldValPair = sAuditChanges.Split('\u0001');
                                foreach (string fieldVal in fieldValPair)
                                {
                                    if (fieldVal.Length > 0)
                                    {
                                        string[] results = GetFieldValuePair(fieldVal);
                                        if (results != null)
                                        {
                                            lit.Text = string.Format(sMessage, EvdaBex.DornenoGlobal.HtmlEncode(results[1]));
                                        }
                                    }
                                }
                            }
                            break;

                        case "CHAINUPDATED_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                string[] fieldValPair = sAuditChanges.Split('\u0001');
                                foreach (string fieldVal in fieldValPair)
                                {
                                    if (fieldVal.Length > 0)
                                    {
                                        string[] results = GetFieldValuePair(fieldVal);
                                        if (results != null)
                                        {
                                            // A CASEUPDATEMSGID entry adds a greyed line to the
                                            // text already set. Any other entry replaces the text,
                                            // so an id entry that comes before a regular entry is
                                            // lost.
                                            if (string.Compare(results[0], "CASEUPDATEMSGID", true) == 0)
                                                lit.Text += string.Format("<br/> <span class=\"auditcontentgaryout\"> Case update message Id : {0}</span>", EvdaBex.DornenoGlobal.HtmlEncode(results[1]));
                                            else
                                                lit.Text = string.Format(sMessage, EvdaBex.DornenoGlobal.HtmlEncode(results[1]));
                                        }
                                    }
                                }
                            }
                            break;
                        // The first entry's value is the file name. A second entry whose value is
                        // not "Open" picks an alternative template. For "X = Edit" the key is
                        // AUDIT_MESSAGE_EDITFILE_ITEM; if that string is empty, the default
                        // template is kept.
                        case "OPENFILE_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                string[] fieldValPair = sAuditChanges.Split('\u0001');
                                if (fieldValPair.Length == 0)
                                    break;
                                string[] results = GetFieldValuePair(fieldValPair[0]);
                                if (results.Length <= 1)
                                    break;
                                if (fieldValPair.Length > 1)
                                {
                                    string[] results1 = GetFieldValuePair(fieldValPair[1]);
                                    if (results1.Length > 1 && string.Compare(results1[1], "Open", true) != 0)
                                    {
                                        string strMsg = string.Format("AUDIT_MESSAGE_{0}FILE_ITEM", results1[1].ToUpper());
                                        string strConstant = m_di.Application.LoadString(strMsg);
                                        if (!string.IsNullOrEmpty(strConstant))
                                        {
                                            sMessage = strConstant;
                                        }
                                    }
                                }

                                // {0} receives the encoded file name from the first entry.
                                lit.Text = string.Format(sMessage, EvdaBex.DornenoGlobal.HtmlEncode(results[1]));
                            }
                            break;

                        case "MODIFYFILE_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                string[] fieldValPair = sAuditChanges.Split('\u0001');
                                if (fieldValPair.Length < 1)
                                    break;
                                string[] results = GetFieldValuePair(fieldValPair[0]);
                                if (results.Length == 0)
                                    break;

                                // {0} receives the encoded value of the first entry.
                                lit.Text = string.Format(sMessage, EvdaBex.DornenoGlobal.HtmlEncode(results[1]));
                            }
                            break;

                        // Reads the zipfilename and zippedfiles entries, matching names without
                        // regard to case. Nothing is shown unless a zip file name was found.
                        case "FILEDOWNLOAD_ITEM":
                            if (sAuditChanges.Length > 0)
                            {
                                string[] fieldValPair = sAuditChanges.Split('\u0001');
                                string sFileName = string.Empty;
                                string sFileList = string.Empty;

                                foreach (string fieldVal in fieldValPair)
                                {
                                    if (fieldVal.Length > 0)
                                    {
                                        string[] results = GetFieldValuePair(fieldVal);
                                        if (string.Compare(results[0], "zipfilename", true) == 0)
                                        {
                                            sFileName = results[1];
                                        }

                                        if (string.Compare(results[0], "zippedfiles", true) == 0)
                                        {
                                            sFileList = results[1];
                                        }
                                    }
                                }

                                if (sFileName.Length > 0)
                                {
                                    // The comma-separated list becomes an HTML bullet list, with
                                    // overflow beyond three names, from GetFileListDescription.
                                    sFileList = GetFileListDescription(sFileList);

                                    sFileName = string.Format("<strong>{0}</strong>", EvdaBex.DornenoGlobal.HtmlEncode(sFileName));
                                    // The template is encoded before formatting, so the bold file
                                    // name and list HTML passed as {0} and {1} stay as markup.
                                    lit.Text = string.Format(EvdaBex.DornenoGlobal.HtmlEncode(sMessage), sFileName, sFileList);
                                }
                            }
                            break;

                        case "FILTER_ITEM":
                            if (sAuditChanges.Length > 0)
                            {	
                                // This will show like this : "View events" or "View processes"
                                string[] filterValPair = sAuditChanges.Split('\u0001');
                                // The first entry is an action phrase. Every case-sensitive
                                // "filter" in it is replaced by the template text followed by the
                                // lowercased item type word from the second entry.
                                string sAction = filterValPair[0].Trim();
                                string sEventFilter = string.Empty;
                                if (filterValPair.Length > 1)
                                {
                                    string[] arrFilterEventType = GetFieldValuePair(filterValPair[1].Trim());
                                    sEventFilter = (arrFilterEventType != null && arrFilterEventType.Length > 1) ? arrFilterEventType[1] : string.Empty;
                                    if (!string.IsNullOrEmpty(sEventFilter))
                                    {
                                        char[] valueFilter = { '&' };
                                        // The singular item type text for the second entry's
                                        // value, with '&' stripped and the first letter
                                        // upper-cased.
                                        sEventFilter = EvdaBex.DornenoGlobal.FirstUpper(EvdaBex.DornenoGlobal.StripChars(m_di.Application.GetDornenoStringFromTable("ITEMTYPE", sEventFilter, "SINGULAR"), valueFilter, string.Empty));

                                    }

                                }
                                string sAuditMessage = sAction.Replace("filter", sMessage + sEventFilter.ToLower());
                                // The final phrase is encoded as a whole, so no highlight markup
                                // is used for filter rows.
                                lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sAuditMessage);
                            }

                            break;

                        case "DELETE_WFLINKINSTANCE":
                            if (sAuditChanges.Length > 0)
                            {
                                // Header line: the encoded template in a highlight span. Each
                                // parsable entry value then follows on its own line.
                                sb.AppendFormat("<span class=\"auditcontenthighlight\">" + System.Web.HttpUtility.HtmlEncode(sMessage) + "</span><br/>");

                                string[] fieldValPair = sAuditChanges.Split('\u0001');

                                foreach (string fieldVal in fieldValPair)
                                {
                                    string[] sArr = GetFieldValuePair(fieldVal);
                                    if (sArr != null)
                                    {
                                        sb.AppendFormat("<span>" + System.Web.HttpUtility.HtmlEncode(sArr[1]) + "</span><br/>");
                                    }
                                }
                                lit.Text = sb.ToString();
                            }
                            break;

                        // Document Restored
                        case "RESTORE_ITEM":
                        case "EMAIL_ITEM":
                        case "CHECKIN_ITEM":
                        case "CHECKOUT_ITEM":
                            // These types need no details. The encoded template alone is the
                            // message.
                            lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sMessage);
                            break;

                        case "SIGN_ITEM":
                            // Signing builds its text from its own resource key and ignores
                            // sMessage.
                            FormatSignItemAudit(sAuditChanges, lit);
                            break;

                        case "SENDDIGITALLY_ITEM":
                            // The template carries {0} for the sending date, {1} for the
                            // recipients and {2} for the files.
                            FormatSendDigitallyItemAudit(sMessage, sAuditChanges, lit);
                            break;

                        default:
                            break;
                    }
                }
                else if (sMessage.Length == 0 && lit.Text.Length == 0
                    && "|AUDIT_CONNECT|".IndexOf(sAuditType) != -1)  
                {   
                        lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(sAuditChanges.Split('\u0001')[0]);
                }
                else if("|AUDIT_COLLABORATION|".IndexOf(sAuditType) > -1)
                {
                    // Reached only when no template exists for the key. Collaboration text comes
                    // entirely from the change data.
                    lit.Text = GetCollaborationAuditMessage(sAuditChanges);
                }

                // There is nothing to display from audit history log, hide it from repeater list
                if (string.IsNullOrEmpty(lit.Text))
                {
                    // Hiding the row drops records that produced no text, such as unknown types or
                    // records with missing details.
                    e.Item.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Traced only. The caller continues with the next row.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// The first entry's value holds '|'-separated sub-pairs: sessionid, sessionname,
        /// sessiontype and pdf. For example, "D =
        /// sessionid=12|sessionname=Review|sessiontype=sessionstart" gives the START template with
        /// {0} as a highlighted 12 and {1} as Review. An empty string is returned when no session
        /// type is present or an error occurs.
        /// </summary>
        private string GetCollaborationAuditMessage(string sAuditChanges)
        {
            string sMessage = string.Empty;
            string sSessionId = string.Empty;
            string sSessionName = string.Empty;
            string sCollaborationType = string.Empty;
            string sPdfKey = string.Empty;

            try
            {
                string[] fieldValPair = sAuditChanges.Split('\u0001');
                string[] results = GetFieldValuePair(fieldValPair[0]);

                if (results != null && results.Length > 0)
                {
                    // Everything after the first '=' of the first entry is the sub-pair list,
                    // since GetFieldValuePair splits only at the first '='.
                    string[] data = results[1].Split('|');
                    if (data != null)
                    {
                        foreach (string field in data)
                        {
                            string[] dataPair = GetFieldValuePair(field);

                            if (dataPair != null && dataPair.Length > 1)
                            {
                                // Sub-pair names are lowercased before matching. Unknown names are
                                // ignored.
                                switch (dataPair[0].ToLower())
                                {
                                    case "sessionid":
                                        sSessionId = string.Format("<span class=\"auditcontenthighlight\">{0}</span>",
                                            EvdaBex.DornenoGlobal.HtmlEncode(dataPair[1]));
                                        break;
                                    case "sessionname":
                                        sSessionName = EvdaBex.DornenoGlobal.HtmlEncode(dataPair[1]);
                                        break;
                                    case "sessiontype":
                                        sCollaborationType = dataPair[1];
                                        break;
                                    case "pdf":
                                        sPdfKey = dataPair[1];
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(sCollaborationType))
                        {
                            // An "endsessionpdf" type with a pdf key produces the end-with-PDF
                            // template, filled through GetAuditMessage with the BLOB type
                            // description and a link to that key.
                            if (string.Compare(sCollaborationType, "endsessionpdf", true) == 0 && !string.IsNullOrEmpty(sPdfKey))
                            {
                                sPdfKey = sPdfKey.Replace(Environment.NewLine, string.Empty);
                                sMessage = GetAuditMessage(m_di.Application.LoadString("AUDIT_MESSAGE_COLLABORATION_END_WITH_PDF"), sPdfKey, "BLOB");
                            }
                            else
                            {
                                sCollaborationType = sCollaborationType.Replace("\r\n", string.Empty);
                                // Any session type other than sessionstart, after line breaks are
                                // removed, uses the end template.
                                string sConstLabel = string.Compare(sCollaborationType, "sessionstart", true) == 0 ? "AUDIT_MESSAGE_COLLABORATION_START" : "AUDIT_MESSAGE_COLLABORATION_END";
                                sConstLabel = m_di.Application.LoadString(sConstLabel);

                                sMessage = string.Format(sConstLabel, sSessionId, sSessionName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return sMessage;
        }

        /// <summary>
        /// Entries of three characters or fewer (for example "A=B") are skipped. The first longer
        /// entry supplies both the resource key (its name) and {0} (its value, with [AND] replaced
        /// by the localized word). An "ON" entry supplies {1} as a date. If the first entry is
        /// skipped, no text is set and the row is hidden.
        /// </summary>
        private void FormatSignItemAudit(string sAuditChanges, Literal lit)
        {
            string[] fieldValPair = sAuditChanges.Split('\u0001');

            string keyForMessage = null;
            string value = null;
            string sdtValue = string.Empty;

            for (int iPairIndex = 0; iPairIndex < fieldValPair.Length; iPairIndex++)
            {
                if (fieldValPair[iPairIndex].Length > 3)
                {
                    string[] sKeyAndValueArray = GetFieldValuePair(fieldValPair[iPairIndex]);
                    if (iPairIndex == 0)
                    {
                        keyForMessage = sKeyAndValueArray[0];
                        value = sKeyAndValueArray[1].Replace("[AND]", m_di.Application.LoadString("AND"));
                    }

                    if (sKeyAndValueArray[0] == "ON")
                    {
                        // The ON timestamp is converted to a date and formatted in the current
                        // user's language.
                        sdtValue = EvdaBex.DornenoDate.DateFormat(EvdaBex.DornenoGlobal.TimestampToDate(sKeyAndValueArray[1]), true, true, m_di.Application.User.Language, false);
                    }
                }
            }

            if (keyForMessage != null)
            {
                // The resource text for the entry name is formatted and then encoded as a whole,
                // so the output has no markup.
                lit.Text = EvdaBex.DornenoGlobal.HtmlEncode(string.Format(m_di.Application.LoadString(keyForMessage), value, sdtValue));
            }
        }

        /// <summary>
        /// Collects SD_ADDRESSES and SD_FILES (names matched without regard to case) and an ON
        /// timestamp (case-sensitive). It fills the template with {0} as the date, {1} as bold
        /// recipients and {2} as bold files. Empty entries are skipped, and an empty change string
        /// leaves lit untouched.
        /// </summary>
        private void FormatSendDigitallyItemAudit(string sMessage, string sAuditChanges, Literal lit)
        {
            if (sAuditChanges.Length > 0)
            {
                string[] fieldValPairs = sAuditChanges.Split('\u0001');
                string sdRecipients = string.Empty;
                string sdFiles = string.Empty;
                string sdSending = string.Empty;

                foreach (string fieldValPair in fieldValPairs)
                {
                    if (fieldValPair.Length <= 0)
                        continue;

                    string[] results = GetFieldValuePair(fieldValPair);

                    if (string.Compare(results[0], "SD_ADDRESSES", true) == 0)
                    {
                        // [AND] markers in the address list become the localized word, so a list
                        // reads naturally.
                        sdRecipients = results[1].Replace("[AND]", m_di.Application.LoadString("AND"));
                    }


                    if (string.Compare(results[0], "SD_FILES", true) == 0)
                    {
                        sdFiles = results[1].Replace("[AND]", m_di.Application.LoadString("AND"));
                    }


                    if (results[0] == "ON")
                    {
                        sdSending = EvdaBex.DornenoDate.DateFormat(EvdaBex.DornenoGlobal.TimestampToDate(results[1]), true, true, m_di.Application.User.Language, false);
                    }
                }

                sdRecipients = string.Format("<strong>{0}</strong>", EvdaBex.DornenoGlobal.HtmlEncode(sdRecipients));
                sdFiles = string.Format("<strong>{0}</strong>", EvdaBex.DornenoGlobal.HtmlEncode(sdFiles));

                // The template is encoded before formatting, so the <strong> wrappers on the
                // arguments stay as markup.
                lit.Text = string.Format(EvdaBex.DornenoGlobal.HtmlEncode(sMessage), sdSending, sdRecipients, sdFiles);
            }

        }

        /// <summary>
        /// GetAuditMessage
        /// </summary>
        /// <param name="sMessage"></param>
        /// <param name="sItemKey"></param>
        /// <param name="sItemType"></param>
        /// <returns>string</returns>
        private string GetAuditMessage(string sMessage, string sItemKey, string sItemType)
        {
            // Fills {0} with the item type's singular description (with '&' stripped and the first
            // letter upper-cased) and {1} with the item's reference. The reference is linked only
            // when the item exists. If any step throws, the template is returned as passed in.
            try
            {
                char[] valueTrim = { '&' };
                string sItemTypeDesc = EvdaBex.DornenoGlobal.HtmlEncode(EvdaBex.DornenoGlobal.FirstUpper(EvdaBex.DornenoGlobal.StripChars(m_di.Application.GetDornenoStringFromTable("ITEMTYPE", sItemType, "SINGULAR"), valueTrim, string.Empty)));

                Dorneno.GaltaNia.IGaltaNia tempItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, m_di.Application, sItemType);
                // AllowDeleted is set to true only around the reference lookup and reset before
                // Exists is read.
                tempItem.AllowDeleted = true;
                
                string sItemValue = EvdaBex.DornenoGlobal.HtmlEncode(tempItem.GetActItemReferenceWithoutBookName());

                tempItem.AllowDeleted = false;
                if (tempItem.Exists)
                {
                    // handle the case when the related item is a workflow link instance item
                    string sParameterString = "'item.aspx?I=" + sItemKey + "'";
                    // Workflow instance items link to their main item with TAB=WORKFLOWINSTANCE.
                    // Other items link to item.aspx with their own key. Either link opens in a new
                    // window.
                    if (tempItem is Dorneno.GaltaNia.IGaltaNiaWFInstance)
                    {
                        sParameterString = "'item.aspx?I=" + ((Dorneno.GaltaNia.IGaltaNiaWFInstance)tempItem).MainItemKey + "&TAB=WORKFLOWINSTANCE'";
                    }                        
                    sItemValue = "<a class=\"auditcontents\" onclick=\"javascript:window.open(" + sParameterString + ");\">" + sItemValue + "</a>";
                }

                // {0} is the type description and {1} the reference, plain or linked.
                sMessage = string.Format(sMessage, sItemTypeDesc, sItemValue);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return sMessage;
        }

        /// <summary>
        /// Modified Audit Message for Folder Tabs
        /// </summary>
        /// <param name="sAuditType"></param>
        /// <param name="sTableName"></param>
        /// <param name="sKeyRef"></param>
        /// <param name="sAuditChanges"></param>
        /// <param name="lit"></param>
        private void ModifiedFolderTabs(string sAuditType,
                                string sTableName,
                                string sKeyRef,
                                string sAuditChanges,
                                Literal lit)
        {
            // Builds tab history text for MODIFY_ITEM. Changes starting with ITEM_CREATED use the
            // add-tab template. Other changes show a rename, with the previous TEXT1 from an
            // earlier audit record next to the new value, and only when a previous value is found.
            // Otherwise lit stays empty and the row is hidden.
            try
            {

                string sMessage = string.Empty;

                StringBuilder sb = new StringBuilder();

                if (sAuditChanges.Length > 0)
                {
                    string sItemDescription = string.Empty;
                    string sTabValue = string.Empty;
                    string sItemTypeTab = m_di.Application.Item.GetItemType(sKeyRef);

                    GetTabDescriptionValue(sKeyRef, sAuditChanges, sItemTypeTab, ref sItemDescription, ref sTabValue);

                    // If the tab item cannot be loaded, nothing is written and the row is hidden.
                    Dorneno.GaltaNia.IGaltaNia tempItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKeyRef, m_di.Application, sItemTypeTab);

                    if (tempItem != null)
                    {
                        // This means tab is added
                        if (sAuditChanges.StartsWith("ITEM_CREATED"))
                        {
                            // {0} gets the tab's type description and {1} its title. When the tab
                            // item exists, the title is wrapped once more in a sky-blue span.
                            sMessage = EvdaBex.DornenoGlobal.HtmlEncode(m_di.Application.LoadString("AUDIT_MESSAGE_ADD_FOLDER_TAB"));

                            // When respective item has not saved yet
                            if (tempItem.Exists)
                            {
                                sTabValue = "<span class=\"auditcontenthighlight\" style=\"color : skyblue;\" >" + sTabValue + "</span>";
                            }

                            sb.AppendFormat(sMessage,
                                                "<span class=\"auditcontenthighlight\">" + sItemDescription + "</span>",
                                                "<span class=\"auditcontenthighlight\">" + sTabValue + "</span>");

                            lit.Text = sb.ToString();
                        }
                        else
                        {
                            string sFieldValue = "TEXT1 =";

                            sMessage = EvdaBex.DornenoGlobal.HtmlEncode(m_di.Application.LoadString("AUDIT_MESSAGE_MODIFY_ITEM"));

                            // Fetches the earlier audit data for this tab, so the old title can be
                            // shown beside the new one.
                            string sPreviousAuditData = Common.DornenoApp.Audit.GetPreviousAuditDataFolderTab(sKeyRef, sAuditChanges);

                            string sPreviousTabValue = string.Empty;
                            int iPrevPos = string.IsNullOrEmpty(sPreviousAuditData) ? -1 : sPreviousAuditData.IndexOf(sFieldValue);
                            if (iPrevPos >= 0)
                            {
                                sPreviousTabValue = sPreviousAuditData.Substring(iPrevPos + sFieldValue.Length).Split('\u0001')[0].Trim();
                            }

                            //Duplicate Tab name only would be captured as modified
                            if (!string.IsNullOrEmpty(sPreviousTabValue) && !string.IsNullOrEmpty(sPreviousAuditData))
                            {
                                // When respective item has not saved yet
                                if (tempItem.Exists)
                                {
                                    // Same sky-blue marking as for an added tab, applied to the
                                    // new title when the tab item exists.
                                    sTabValue = "<span class=\"auditcontenthighlight\" style=\"color : skyblue;\">" + sTabValue + "</span>";
                                }
                                // {0} gets the type description followed by the encoded old title,
                                // and {1} the new title.
                                sb.AppendFormat(sMessage,
                                                    "<span class=\"auditcontenthighlight\">" + sItemDescription + " " + EvdaBex.DornenoGlobal.HtmlEncode(sPreviousTabValue) + "</span>",
                                                    "<span class=\"auditcontenthighlight\">" + sTabValue + "</span>");

                                lit.Text = sb.ToString();
                            }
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
        /// Get TabDescription based on audit data
        /// 1) Primarily intend to get Folder TabDescription
        /// 2) Later this can be extended for other itemtype TabDescription
        /// </summary>
        /// <param name="sKeyRef"></param>
        /// <param name="sAuditChanges"></param>
        /// <param name="sItemTypeTab"></param>
        /// <param name="sItemTypeDesc"></param>
        /// <param name="sTabValue"></param>
        private void GetTabDescriptionValue(string sKeyRef, string sAuditChanges, string sItemTypeTab, ref string sItemTypeDesc, ref string sTabValue)
        {
            try
            {
                string sFieldValue = "TEXT1 =";

                char[] valueTrim = { '&' };
                sItemTypeDesc = EvdaBex.DornenoGlobal.HtmlEncode(EvdaBex.DornenoGlobal.FirstUpper(EvdaBex.DornenoGlobal.StripChars(m_di.Application.GetDornenoStringFromTable("ITEMTYPE", sItemTypeTab, "SINGULAR"), valueTrim, string.Empty)));

                sTabValue = sAuditChanges.Substring(sAuditChanges.IndexOf(sFieldValue) + sFieldValue.Length).Split('\u0001')[0].Trim();
                sTabValue = EvdaBex.DornenoGlobal.HtmlEncode(sTabValue);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// GetFileListDescription
        /// </summary>
        /// <param name="sFileList"></param>
        /// <returns></returns>
        private string GetFileListDescription(string sFileList)
        {
            // Turns a comma-separated file list into an HTML bullet list. An empty or null list
            // returns an empty string.
            string sRtn = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sFileList))
                {
                    StringBuilder sb = new StringBuilder();
                    string[] filenameArray = sFileList.Split(',');
                    // Overflow applies at OVERFLOWFILECOUNT + 2 files or more. With 6 files, three
                    // are listed and %1 in the overflow text becomes 3. With 4 files, all four are
                    // listed in full.
                    int iMaxCount = filenameArray.Length;

                    // When the count exceeds OVERFLOWFILECOUNT, ouput 3 lines followed by overflow message.
                    if (iMaxCount > OVERFLOWFILECOUNT + 1)
                    {
                        sb.AppendLine("<ul style='margin-left:21px;list-style-type: disc;'>");
                        for (int i = 0; i < OVERFLOWFILECOUNT; i++)
                        {
                            // Inside of file list, the 4th line has to be the break followed by overflow message with full stop end of the sentence  
                            if(i==OVERFLOWFILECOUNT-1)
                            {
                                // The last listed name ends with a line break, so the overflow
                                // message starts on its own line inside the same list.
                                sb.AppendFormat("<li>{0}<br/>", EvdaBex.DornenoGlobal.HtmlEncode(filenameArray[i]));
                            }
                            else
                            {
                                sb.AppendFormat("<li>{0}", EvdaBex.DornenoGlobal.HtmlEncode(filenameArray[i]));
                            }
                        }

                        // %1 is the count of names that were not listed: the total minus
                        // OVERFLOWFILECOUNT.
                        string sHistoryOverflowMessage = m_di.Application.LoadString("HISTORYOVERFLOWTEXT").Replace("%1", EvdaBex.DornenoGlobal.ConvertNumToStr((iMaxCount - OVERFLOWFILECOUNT)));

                        // Construct the line of overflow message
                        sb.AppendFormat("{0}{1}", EvdaBex.DornenoGlobal.HtmlEncode(sHistoryOverflowMessage),"</ul>");

                        // Assign whole (OVERFLOWFILECOUNT + overflow message) string for rendering
                        sRtn = sb.ToString();

                    }
                    else
                    {
                        // The whole list is encoded first, and then each comma becomes a list item
                        // tag, so the inserted tags stay as markup.
                        sRtn = EvdaBex.DornenoGlobal.HtmlEncode(sFileList).Replace(",", "<li>");
                        sRtn = string.Format("<ul style='margin-left:21px;list-style-type: disc;'><li>{0}</ul>", sRtn);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return sRtn;
        }

        /// <summary>
        /// GetFieldValuePair
        /// </summary>
        /// <param name="sChange"></param>
        /// <returns>string[]</returns>
        private string [] GetFieldValuePair(string sChange)
        {
            // Splits at the first '=' only. For "TEXT1 = a=b" it returns "TEXT1" and "a=b", with
            // the name trimmed at the end and the value trimmed at the start. Returns null when
            // there is no '=' or when '=' is the first character.
            int pos = sChange.IndexOf('=');
            if (pos > 0)
            {
                return new string[] {
					sChange.Substring(0, pos).TrimEnd(), 
					sChange.Substring(pos + 1).TrimStart()};
            }
            return null;
        }

        /// <summary>
        /// ListNoteAuditChanges
        /// </summary>
        /// <param name="sAuditChanges"></param>
        /// <returns>List of strings</returns>
        private List<string> ListNoteAuditChanges(string sAuditChanges)
        {
            List<string> listNoteData = new List<string>(4);
            // The actual name (add,update,delete year function) will not be saved
            // It will just be saved as "NOTE"
            // So Audit will always have to decorate the string for a "name/description".
            listNoteData.Add(m_di.Application.LoadString("AUDIT_NOTE_NAME"));
            string [] arrAuditChanges = sAuditChanges.Split('\u0001');
            foreach (string sChange in arrAuditChanges)
            {
                int pos = sChange.IndexOf('=');
                if (pos > 0)
                {
                    string sField = sChange.Substring(0, pos).TrimEnd();
                    string sValue = sChange.Substring(pos + 1).TrimStart();
                    // Only a field named exactly DATE (case-sensitive) is converted from a
                    // timestamp. Every other value is HTML-encoded.
                    if(sField == "DATE")
                    {
                        sValue = new Dorneno.EvdaBex.DornenoDate(EvdaBex.DornenoGlobal.TimestampToDate(sValue)).ToString(m_di.Application.User.Language, true);
                    }
                    else
                    {
                        sValue = EvdaBex.DornenoGlobal.HtmlEncode(sValue);
                    }

                    listNoteData.Add(sValue);
                }
            }

            // Pads with empty strings so that a note with fewer than three values still formats
            // without an index error.
            while (listNoteData.Count < 4)
            {
                listNoteData.Add(string.Empty);
            }

            return listNoteData;
        }
    }
}
