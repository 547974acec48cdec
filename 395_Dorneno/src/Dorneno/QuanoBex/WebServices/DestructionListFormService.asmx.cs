/*
 * Serves a browser form that creates, loads, edits, copies, approves and exports destruction
 * lists. Each web method except GetToken first passes the caller's token to InitAndAuthorizeApp,
 * which fills m_App. Only after that does it create or load a destruction-list object and point it
 * at an item key. SaveDestructionListData is the main edit path: it parses posted XML and hands
 * each top-level section to a private save method, which changes the list or its report query
 * tree. The changes are saved once, inside an audit transaction. Sub-queries are addressed by
 * pipe-separated key paths, which GetQuery, GetSubQueries and FindQuery walk. Those web methods
 * catch exceptions, write them to Trace and return a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Configuration;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using System.Diagnostics;
using System.Data.OleDb;
using Dorneno.DornenoRpt;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Data;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.dorneno.nl/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    public class DestructionListFormService : System.Web.Services.WebService
    {
        /// <summary>
        /// Passed by ref to QuanoBexGlobal.InitAndAuthorizeApp, which sets it. Methods use it only
        /// after that call has returned true.
        /// </summary>
        private DornenoApp.App m_App;
        /// <summary>
        /// Created on demand by the methods that edit one list. Each of them sets ItemKey or calls
        /// NewItem before use, so a reused object is pointed at the list of the current call.
        /// </summary>
        private IGaltaNiaDestructionList m_DestructionList;

        public DestructionListFormService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            // Derives the token from the caller's remote IP address. No authorization check runs
            // here, unlike every other web method.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(base.Context));
        }

        [WebMethod]
        public object[] GetDestructionListGeneralInfo(string sToken, string sDestructionListItemKey)
        {
            // Five slots: [0] item data as XML, [1] the item-type label, [2] allowed item field
            // names, [3] the memo, [4] whether a portal URL is set. If authorization fails, all
            // slots stay null. If an exception is thrown partway, the slots filled so far are
            // returned.
            object[] retVal = new object[5];

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    if (m_DestructionList == null)
                    {
                        // The factory builds an empty destruction-list object by type name. It
                        // gets the application before any key or property is touched.
                        m_DestructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                        m_DestructionList.Application = m_App;
                    }

                    m_DestructionList.ItemKey = sDestructionListItemKey;

                    // The whole DataTable that owns the item's row is serialized, not just the
                    // single row.
                    System.Data.DataTable tItemData = m_DestructionList.ItemDataRow.Table;
                    retVal[0] = QuanoBexGlobal.DataTableToXml(tItemData);

                    retVal[1] = Resources.LoadString("OVERVIEW_ITEMTYPES");
                    retVal[2] = this.GetItemFields();
                    retVal[3] = m_DestructionList.Memo;
                    // True when PortalUrl has at least one character.
                    retVal[4] = m_App.Config.PortalUrl.Length > 0;
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return retVal;            
        }

        [WebMethod]
        public object[] GetDataForNewDestructionList(string sToken)
        {
            // Stays null when authorization fails. Once allocated, an exception leaves a partly
            // filled two-slot array that is still returned.
            object[] retVal = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return null;
                }

                retVal = new object[2];

                ListDataService listDataSvc = new ListDataService();
                // Admin containers are fetched through ListDataService with the same token and the
                // same container type string that NewDestructionList uses when it files a new
                // list.
                retVal[0] = listDataSvc.GetAdminContainers(sToken, "DISPOSALLIST|TEMPLATE");
                retVal[1] = QuanoBexGlobal.DataTableToXml(GetDisposalListTypesTable());
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return retVal;
        }

        private DataTable GetDisposalListTypesTable()
        {
            // Stays null when the label is empty or anything throws, so callers receive a null
            // table.
            DataTable retVal = null;
            try
            {
                //Haal items uit labelfile.
                string sTypes = Resources.LoadString("DISPOSALLIST_ITEMTYPES");
                // The label holds entries "Text:Value" joined by '|'. For example,
                // "Book:B|Archive:A" becomes the rows (Archive, A) and (Book, B) after sorting.
                if (sTypes.Length > 0)
                {
                    //Zet label om in datatable.
                    retVal = new DataTable("REPORTTYPE");
                    retVal.Columns.Add("TEXT", typeof(string));
                    retVal.Columns.Add("VALUE", typeof(string));
                    DataRow oDataRow = null;
                    string[] arrSubMenu = null;
                    string[] arrMenu = sTypes.Split('|');
                    foreach (string subMenu in arrMenu)
                    {
                        arrSubMenu = subMenu.Split(':');
                        // An entry without a colon is skipped. Parts after the second colon are
                        // ignored, so "X:Y:Z" gives TEXT X and VALUE Y.
                        if (arrSubMenu.Length < 2)
                        {
                            continue;
                        }
                        oDataRow = retVal.NewRow();
                        oDataRow["TEXT"] = DornenoGlobal.ConvertNullAndTrim(arrSubMenu[0]);
                        oDataRow["VALUE"] = DornenoGlobal.ConvertNullAndTrim(arrSubMenu[1]);
                        retVal.Rows.Add(oDataRow);
                    }
                    retVal.AcceptChanges();
                    retVal.DefaultView.Sort = "TEXT";
                    // ToTable copies the rows in view order, so the returned table itself is
                    // sorted by TEXT rather than only its view.
                    retVal = retVal.DefaultView.ToTable();
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return retVal;
        }

        [WebMethod]
        public string NewDestructionList(string sToken, string sParentKey, string sDestructionListItemType, string sDestructionListName, string sAdminContainerId)
        {
            // Returns the new item key, or an empty string when authorization fails, NewItem fails
            // or an exception is thrown.
            string retVal = string.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }

                // A blank or whitespace-only name falls back to the localized default label in the
                // user's language. Either name then gets its first letter uppercased.
                if (DornenoGlobal.ConvertNullAndTrim(sDestructionListName).Length == 0)
                {
                    sDestructionListName = Resources.LoadString("OVERVIEW_NEW_DISPOSALLIST", QuanoBexGlobal.Application.User.Language);
                }
                sDestructionListName = DornenoGlobal.FirstUpper(sDestructionListName);

                // The audit transaction is opened before the item exists. Its item key is attached
                // only after creation, just before the commit.
                m_App.Audit.Data.StartAuditTransaction("NEWDESTRUCTIONLIST", "ITEM");

                if (m_DestructionList == null)
                {
                    m_DestructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                    m_DestructionList.Application = m_App;
                }
                // NewItem creates the list under sParentKey. All initial values below are applied
                // and saved only when it succeeds; otherwise the audit still commits with an empty
                // key.
                if (m_DestructionList.NewItem(sParentKey, "DESTRUCTIONLIST"))
                {
                    m_DestructionList.ListName = sDestructionListName;
                    m_DestructionList.SelectionType = sDestructionListItemType;
                    // A new list starts in status New, with approval by all approvers, and a
                    // list-type report.
                    m_DestructionList.SetStatus((int)ListStatus.New);
                    m_DestructionList.ApproveMethod = ApprovalMethod.All;
                    // The report is loaded for the new key. Its query book type is then set to the
                    // chosen selection type, so the query selects the item type the list was
                    // created for.
                    m_DestructionList.Report.FromKey(m_DestructionList.ItemKey);
                    m_DestructionList.Report.Query.BookType = m_DestructionList.SelectionType;
                    m_DestructionList.Report.Layout.LayoutType = DornenoRptLayout.DornenoLayoutType.List;
                    m_DestructionList.SaveToItem();
                    retVal = m_DestructionList.ItemKey;

                    if (!string.IsNullOrEmpty(sAdminContainerId))
                    {
                        ListDataService listDataSvc = new ListDataService();
                        // Files the new list in the chosen admin container, passing a one-item XML
                        // fragment that carries the new key.
                        listDataSvc.AddItemsToAdminContainer(sToken, sAdminContainerId, "<root><item key=\"" + retVal + "\"/></root>", "DISPOSALLIST|TEMPLATE");
                    }
                }

                //Sluit auditinforegel.
                m_App.Audit.Data.SetTransactionItemKey(retVal);
                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return retVal;
        }

        [WebMethod]
        public object[] SaveDestructionListData(string sToken, string sItemKey, string sXML)
        {
            // Default result [false, null]. Slot 0 becomes the result of SaveToItem and slot 1 the
            // memo, but only when some section reported a change.
            object[] retVal = new object[2];
            retVal[0] = false;
            retVal[1] = null;

            try
            {
                bool bChanges = false;
                if (!InitAndAuthorizeApp(sToken))
                {
                    return retVal;
                }

                // A null document means the posted XML could not be turned into a document. The
                // save then stops with the default result.
                XmlDocument oDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (oDoc == null)
                {
                    Trace.WriteLine("SaveDestructionListData:XML is null.");
                    return retVal;
                }

                if (m_DestructionList == null)
                {
                    m_DestructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                    m_DestructionList.Application = m_App;
                }
                m_DestructionList.ItemKey = sItemKey;
                m_DestructionList.Report.FromKey(sItemKey);
                // Case-insensitive check. It realigns the report's book type with the list's
                // selection type before any section is applied.
                if (string.Compare(m_DestructionList.Report.Query.BookType, m_DestructionList.SelectionType, true) != 0)
                {
                    m_DestructionList.Report.Query.BookType = m_DestructionList.SelectionType;
                }

                // Walks the children of the document's first node, which is expected to be the
                // root element. Section names match case-insensitively, and unknown sections are
                // ignored.
                foreach (XmlNode xn in oDoc.ChildNodes[0].ChildNodes)
                {
                    switch (xn.Name.ToUpper())
                    {
                        case "MAIN":
                            // Once any section returns true, bChanges stays true.
                            // SaveDestructionListBookInfo returns true even when its section is
                            // unchanged, and SaveDestructionListQueryInfo always returns true, so
                            // a BOOKS or QUERYDEFINITION section alone always triggers a save.
                            bChanges = this.SaveDestructionListGeneralInfo(xn) | bChanges;
                            break;

                        case "BOOKS":
                            bChanges = this.SaveDestructionListBookInfo(xn) | bChanges;
                            break;

                        case "QUERYDEFINITION":
                            bChanges = this.SaveDestructionListQueryInfo(xn) | bChanges;
                            break;

                        case "LAYOUT":
                            bChanges = this.SaveDestructionLayoutInfo(xn) | bChanges;
                            break;
                    }
                }

                if (bChanges)
                {
                    m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");

                    // Field sorting is derived from the display order before the list is written,
                    // so the saved query reflects the order set by DISPLAYORDER commands.
                    m_DestructionList.Report.Query.Fields.ApplySortingOnDisplayOrder();
                    retVal[0] = m_DestructionList.SaveToItem();
                    retVal[1] = m_DestructionList.Memo;

                    m_App.Audit.Data.CommitAuditTransaction(null);
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return retVal;
        }


        private bool SaveDestructionLayoutInfo(XmlNode LayoutNode)
        {
            // True only when the section is flagged changed="1" and every required value below was
            // read without an exception. A missing "changed" attribute throws and yields false.
            bool bRet = false;
            try
            {
                if (LayoutNode.Attributes["changed"].Value == "1")
                {
                    XPathNavigator xpn = LayoutNode.CreateNavigator();

                    // The "//LAYOUT/..." paths are searched from the root of the whole owner
                    // document, not only under LayoutNode. The first LAYOUT element in the
                    // document therefore supplies the values.
                    XPathNavigator valLanguage = xpn.SelectSingleNode("//LAYOUT/LANGUAGE");

                    if (string.Compare(m_DestructionList.Report.Layout.Language, valLanguage.Value, true) != 0)
                    {
                        m_DestructionList.Report.Layout.Language = valLanguage.Value;
                    }

                    // LANGUAGE, the four font elements, XMLTARGET and XSLFILE are read without
                    // null checks. If one is missing, the exception stops the remaining
                    // assignments and returns false, while assignments already made stay on the
                    // list.
                    XPathNavigator building = xpn.SelectSingleNode("//LAYOUT/MAIN_LABEL_FONT");
                    m_DestructionList.Report.Query.HeaderFont = QuanoBexGlobal.StringToFont(building.Value);
                    building = xpn.SelectSingleNode("//LAYOUT/MAIN_DATA_FONT");
                    m_DestructionList.Report.Query.BodyFont = QuanoBexGlobal.StringToFont(building.Value);

                    Dorneno.DornenoRpt.Font subLabelFont = QuanoBexGlobal.StringToFont(xpn.SelectSingleNode("//LAYOUT/SUB_LABEL_FONT").Value);
                    Dorneno.DornenoRpt.Font subDataFont = QuanoBexGlobal.StringToFont(xpn.SelectSingleNode("//LAYOUT/SUB_DATA_FONT").Value);
                    // The sub-label and sub-data fonts go to the direct sub-queries of the main
                    // query only. Deeper nested queries keep their fonts.
                    if (m_DestructionList.Report.Query.Queries != null)
                    {
                        for (int i = 0; i < m_DestructionList.Report.Query.Queries.Count; i++)
                        {
                            m_DestructionList.Report.Query.Queries[i].HeaderFont = subLabelFont;
                            m_DestructionList.Report.Query.Queries[i].BodyFont = subDataFont;
                        }
                    }

                    building = xpn.SelectSingleNode("//LAYOUT/XMLTARGET");
                    m_DestructionList.Report.Layout.PublicationXml.XmlTarget = building.Value;
                    building = xpn.SelectSingleNode("//LAYOUT/XSLFILE");
                    m_DestructionList.Report.Layout.PublicationXml.XSLTarget = building.Value;
                    building = xpn.SelectSingleNode("//LAYOUT/EXPORTOCRTEXT");
                    if (building != null)
                    {
                        // ValueAsBoolean accepts the XML Schema forms "true", "false", "1" and
                        // "0". Any other text throws and ends the layout update with false.
                        m_DestructionList.Report.Layout.PublicationXml.ExportOcrText = building.ValueAsBoolean;
                    }
                    building = xpn.SelectSingleNode("//LAYOUT/SEPARATEXMLFILES");
                    if (building != null)
                    {
                        m_DestructionList.Report.Layout.PublicationXml.SeparateXMLFiles = building.ValueAsBoolean;
                    }
                    building = xpn.SelectSingleNode("//LAYOUT/PUBDOCTOPDF");
                    if (building != null)
                    {
                        m_DestructionList.Report.Layout.PublicationXml.ConvertToPdf = building.ValueAsBoolean;
                    }

                    // The config flag can only switch this export option on. When the flag is off,
                    // an existing true value is left as it is.
                    if (m_App.Config.ExportInCaseStructureIsEnabled)
                    {
                        m_DestructionList.Report.Layout.PublicationXml.ExportInCaseStructure = true;
                    }

                    building = xpn.SelectSingleNode("//LAYOUT/METADATAFILEEXTENSION");
                    if (building != null)
                    {
                        m_DestructionList.Report.Layout.PublicationXml.MetaDataFileExtension = building.Value;
                    }
                    building = xpn.SelectSingleNode("//LAYOUT/EXPORTFORMAT");
                    if (building != null)
                    {
                        m_DestructionList.Report.Layout.PublicationXml.ExportFormat = building.Value;
                    }

                    bRet = true;
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return bRet;
        }

        private bool SaveDestructionListGeneralInfo(XmlNode DestructionListNode)
        {
            try
            {
                // Child element names are matched case-sensitively here, unlike the section
                // dispatch. Elements other than the two names are ignored.
                if (DestructionListNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode xn in DestructionListNode.ChildNodes)
                    {
                        switch (xn.Name)
                        {
                            case "DESTRUCTIONLISTNAME":
                                m_DestructionList.ListName = xn.InnerText;
                                break;

                            case "DESTRUCTIONLISTITEMTYPE":
                                m_DestructionList.SelectionType = xn.InnerText;
                                break;

                            default:
                                break;
                        }
                    }
                    return true;
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return false;
        }

        private bool SaveDestructionListBookInfo(XmlNode DestructionListNode)
        {
            try
            {
                // An unchanged section reports true, which still makes SaveDestructionListData
                // save.
                if (DestructionListNode.Attributes["changed"].Value != "1")
                {
                    return true;
                }

                XmlNodeList xnlBooks = DestructionListNode.SelectNodes("BOOK");
                List<string> bookKeys = new List<string>(xnlBooks.Count);
                List<string> childBooksKeys = new List<string>();

                // Every field's three filter conditions are cleared across the whole query tree
                // before the new book selection is applied.
                RemoveAllQueries();

                foreach (XmlNode xnDependency in xnlBooks)
                {
                    if (xnDependency.InnerText.Length <= 0)
                    {
                        continue;
                    }
                    // A book flagged IncludeAllChildBooks="1" is recorded with its unresolved
                    // text. bookKeys receives the prefix-stripped key, so "LI_123" is stored as
                    // "LI_123" here and as "123" in bookKeys.
                    if ((xnDependency.Attributes["IncludeAllChildBooks"] != null) && (xnDependency.Attributes["IncludeAllChildBooks"].Value == "1"))
                    {
                        childBooksKeys.Add(xnDependency.InnerText);
                    }
                    bookKeys.Add(this.ResolveBookKey(xnDependency.InnerText));
                }

                m_DestructionList.Report.Query.ItemKeys = bookKeys;
                m_DestructionList.Report.Query.BookKeysWithChildBooksSelected = childBooksKeys;

                // The default profile for the list's item type is filled in only when no profile
                // is set yet, so a chosen profile survives a book change.
                if (string.IsNullOrEmpty(m_DestructionList.Report.Query.ItemProfileKey))
                {
                    m_DestructionList.Report.Query.ItemProfileKey = DornenoProfile.GetDefaultProfileByType(m_DestructionList.ItemType2);
                }

                // Cached book paths for this list are stored under the list key plus a fixed
                // suffix, as a Hashtable keyed by book key.
                Hashtable oBookPathCache = (Hashtable)QuanoBexGlobal.ASPNETCache[m_DestructionList.ItemKey + "-DESTRUCTIONBOOKPATHCACHE"];
                List<string> oBooksToRemove = new List<string>();
                if (oBookPathCache != null)
                {
                    foreach (string sItemkey in oBookPathCache.Keys)
                    {
                        // The match is case-sensitive. Any cached book no longer in the new
                        // selection is queued for removal.
                        if (bookKeys.IndexOf(sItemkey) == -1)
                        {
                            oBooksToRemove.Add(sItemkey);
                        }
                    }
                }

                //Verwijder boeken uit cache die niet meer zijn geselecteerd.
                if (oBooksToRemove.Count > 0)
                {
                    QuanoBexGlobal.RemoveCachedBooksWithFullPath(oBooksToRemove, m_DestructionList.ItemKey, "DESTRUCTIONBOOKPATHCACHE");
                }

                XmlNode GroupResults = DestructionListNode.SelectSingleNode("GROUPRESULTS");
                if (GroupResults != null)
                {
                    // GROUPRESULTS and ALLCODES are optional. When present, their text is
                    // converted to an integer.
                    m_DestructionList.Report.Query.GroupByItem = DornenoGlobal.ConvertNullToInt32(GroupResults.InnerText);
                }

                XmlNode AllCodes = DestructionListNode.SelectSingleNode("ALLCODES");
                if (AllCodes != null)
                {
                    m_DestructionList.Report.Query.AllCodes = DornenoGlobal.ConvertNullToInt32(AllCodes.InnerText);
                }
                return true;
            }

            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return false;
        }

        bool SaveDestructionListQueryInfo(XmlNode xn)
        {
            // Commands run in document order. A RESETCONDITIONS node wipes the filter conditions
            // set by earlier FIELDVALUE commands, so its position matters. The method returns true
            // even after an exception, which leaves the remaining commands unapplied.
            try
            {
                foreach (XmlNode interestingNode in xn.ChildNodes)
                {
                    if (interestingNode.Name.ToUpper() == "RESETCONDITIONS")
                    {
                        RemoveAllQueries();
                        continue;
                    }

                    // Every command except RESETCONDITIONS must carry an itemKey child, even one
                    // with an unknown name. A missing itemKey throws and stops all commands after
                    // it.
                    string sKey = interestingNode.SelectSingleNode("itemKey").InnerText;

                    switch (interestingNode.Name.ToUpper())
                    {
                        case "CHG":     //Changing major information
                            string sProp = interestingNode.SelectSingleNode("property").InnerText;
                            string sNewVal = interestingNode.SelectSingleNode("val").InnerText;
                            this.UpdateQueryValue(sKey, sProp, sNewVal);
                            break;

                        case "FIELDRESET":
                            // FIELDRESET carries a complete fields XML document as text, which
                            // replaces the field setup of the addressed query.
                            string sSXML = interestingNode.SelectSingleNode("newxml").InnerText;
                            this.UpdateQueryFieldXml(sKey, sSXML);
                            break;

                        case "FIELDVALUE":      // If fields selected => set label, filter, conditions etc.
                            string sField = interestingNode.SelectSingleNode("field").InnerText;
                            string sProp0 = interestingNode.SelectSingleNode("property").InnerText;
                            string sNewVal0 = interestingNode.SelectSingleNode("val").InnerText;
                            this.UpdateQueryFieldValue(sKey, sField, sProp0, sNewVal0);
                            break;
                    }
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return true;
        }

        //Resolve bookkey from string.
        private string ResolveBookKey(string sKey)
        {
            // Each listed prefix is removed wherever it occurs, not only at the start. For
            // example, "DRAG_LI_42" becomes "42".
            try
            {
                sKey = sKey.Replace("LI_", string.Empty);
                sKey = sKey.Replace("NOBR_", string.Empty);
                sKey = sKey.Replace("PLUSMINUS_", string.Empty);
                sKey = sKey.Replace("DRAG_", string.Empty);
                sKey = sKey.Replace("IMG_", string.Empty);
                sKey = sKey.Replace("LINK_", string.Empty);
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return sKey;
        }


        /// <summary>
        /// Keys are pipe-separated pairs. The first pair addresses the main query, and each further
        /// pair descends one sub-query level, matched on the pair's second part. For example, "X|Y"
        /// returns the main query, while "X|Y|P|Q" returns the main query's sub-query "Q".
        /// </summary>
        DornenoRptQuery GetQuery(string sItemKey)
        {
            if (!(this.HasSubQueries(sItemKey)))
            {
                return m_DestructionList.Report.Query;
            }
            return this.FindQuery(m_DestructionList.Report.Query, this.GetSubQueries(sItemKey));
        }

        void UpdateQueryValue(string sItemKey, string sProperty, string sNewValue)
        {
            // Called outside the try. A key without a '|' makes the path walk throw into the
            // caller's catch, which stops the remaining commands.
            DornenoRptQuery oQuery = this.GetQuery(sItemKey);
            // The last '_' segment of the full key is used by PRIMARYCONDITION. For example,
            // "X|Y|P|BOOK_ABC" gives "ABC", and a key with no '_' gives the whole key.
            string[] m_sBookTypeKeys = sItemKey.Split(new char[] { '_' });

            try
            {
                switch (sProperty.ToUpper())
                {
                    // Property names match case-insensitively. An unknown property changes
                    // nothing.
                    case "ITEMPROFILEKEY":
                        oQuery.ItemProfileKey = sNewValue;
                        // Setting a profile explicitly marks it as custom.
                        oQuery.CustomProfile = true;
                        return;

                    case "SHOW":
                        oQuery.Show = DornenoGlobal.ConvertNullToInt32(sNewValue);
                        return;

                    case "INDENT":
                        oQuery.Indent = DornenoGlobal.ConvertNullToInt32(sNewValue);
                        return;

                    case "SHOWHEADER":
                        oQuery.ShowHeader = DornenoGlobal.ConvertNullToInt32(sNewValue);
                        return;

                    case "NOTINCLUDED":
                        oQuery.NotIncluded = DornenoGlobal.ConvertNullToInt32(sNewValue);
                        return;

                    case "PRIMARYCONDITION":
                        // A true value makes the parent query require this query's item type, and
                        // a false value clears that requirement.
                        if (DornenoGlobal.ConvertNullToBool(sNewValue))
                        {
                            oQuery.Parent.MandatoryItemType = m_sBookTypeKeys[(m_sBookTypeKeys.Length - 1)];
                            return;
                        }
                        oQuery.Parent.MandatoryItemType = string.Empty;
                        return;

                    case "XSDSCHEMA":
                        oQuery.XsdSchema = sNewValue;
                        return;

                    case "XMLDATAFILTER":
                        oQuery.XmlDataFilter = sNewValue;
                        return;
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
        }

        void UpdateQueryFieldValue(string sKey, string sField, string sProperty, string sNewVal)
        {
            // FindField adds a field when none matches, so a value sent for an unknown field name
            // creates that field with an uppercased name.
            DornenoRptQuery oQuery = this.GetQuery(sKey);
            DornenoRptField oField = this.FindField(oQuery, sField);

            try
            {
                if (oField != null)
                {
                    switch (sProperty.ToUpper())
                    {
                        case "FIELDNAME":
                            oField.Label = sNewVal;
                            return;

                        case "SORT":
                            oField.SortOrder = DornenoGlobal.ConvertNullToInt32(sNewVal);
                            return;

                        case "SORTDESC":
                            oField.SortDescending = DornenoGlobal.ConvertNullToInt32(sNewVal);
                            return;

                        case "FORMAT":
                            oField.Format = sNewVal;
                            return;

                        case "DISPLAYORDER":
                            oField.DisplayOrder = DornenoGlobal.ConvertNullToInt32(sNewVal);
                            return;

                        case "FILTERCOND1":
                            oField.QueryCond1 = sNewVal;
                            return;

                        case "FILTERCOND2":
                            oField.QueryCond2 = sNewVal;
                            return;

                        case "FILTERCOND3":
                            oField.QueryCond3 = sNewVal;
                            return;

                        case "SHOW":
                            oField.Show = DornenoGlobal.ConvertNullToInt32(sNewVal);
                            return;

                        case "DISPLAYWIDTH":
                            oField.DisplayWidth = DornenoGlobal.ConvertNullToInt32(sNewVal);
                            return;
                    }
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
        }

        DornenoRptField FindField(DornenoRptQuery qry, string sFieldName)
        {
            try
            {
                // Names are compared uppercased and trimmed. " title " matches an existing
                // "TITLE"; if nothing matches, a new field named "TITLE" is appended. Null is
                // returned only when an exception is thrown.
                sFieldName = sFieldName.ToUpper().Trim();
                foreach (DornenoRptField oThisField in qry.Fields)
                {
                    if (oThisField.Name.ToUpper().Trim() == sFieldName)
                    {
                        return oThisField;
                    }
                }

                DornenoRptField newField = new DornenoRptField();
                newField.Name = sFieldName;
                qry.Fields.Add(newField);

                return newField;
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return null;
        }

        private void RemoveAllQueries()
        {
            this.RemoveAllQueries(m_DestructionList.Report.Query);
        }

        /// <summary>
        /// Recursive: clears QueryCond1 to QueryCond3 on every field of this query and of all its
        /// sub-queries at any depth. The queries themselves are left in place.
        /// </summary>
        void RemoveAllQueries(DornenoRptQuery qry)
        {
            try
            {
                foreach (DornenoRptField oThisField in qry.Fields)
                {
                    oThisField.QueryCond1 = "";
                    oThisField.QueryCond2 = "";
                    oThisField.QueryCond3 = "";
                }
                foreach (DornenoRptQuery oSubQuery in qry.Queries)
                {
                    this.RemoveAllQueries(oSubQuery);
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
        }

        private string GetSubQueries(string sKey)
        {
            // Strips the first pair and its separator. "X|Y|P|Q" gives "P|Q", and "X|Y" gives an
            // empty string. A key without '|' throws on sSplitKey[1].
            string[] sSplitKey = sKey.Split(new char[] { '|' });

            sKey = sKey.Replace(sSplitKey[0] + "|" + sSplitKey[1], "");
            if (sKey.Length > 0)
            {
                sKey = sKey.Substring(1);
            }
            return sKey;
        }

        private bool HasSubQueries(string sKey)
        {
            // True when at least one pair follows the first one.
            return (GetSubQueries(sKey).Length > 0);
        }

        void UpdateQueryFieldXml(string sKey, string sXml)
        {
            DornenoRptQuery oQuery = GetQuery(sKey);

            XmlDocument oXmlDoc = new XmlDocument();
            // No try here. Malformed XML makes LoadXml throw XmlException into the caller's catch.
            oXmlDoc.LoadXml(sXml);
            oQuery.Fields.FromXml(oXmlDoc.DocumentElement);
            oXmlDoc = null;
        }

        private DornenoRptQuery FindQuery(DornenoRptQuery qryQuery, string sKeyPath)
        {
            // Uses the second part of the current pair as the sub-query key, then recurses on the
            // remaining pairs. "P|Q|R|S" finds "Q" and then "S" under it.
            string sCurrentKey = sKeyPath.Split(new char[] { '|' })[1];
            DornenoRptQuery foundQuery = qryQuery.FindQuery(sCurrentKey);
            if (this.HasSubQueries(sKeyPath))
            {
                return this.FindQuery(foundQuery, this.GetSubQueries(sKeyPath));
            }
            return foundQuery;
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Passes the field by ref so the shared helper can create or set m_App for this
            // request.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, base.Context);
        }

        private string[] GetItemFields()
        {
            // Accumulated as a comma string, then split back into an array for the response.
            string allowedFields = string.Empty;

            try
            {
                // Example: "IT_A, TITLE, CREATEDATE, MEMO, SUBJECT" yields ["TITLE", "SUBJECT"].
                // If no field passes, splitting the empty string returns one empty entry rather
                // than an empty array.
                string[] allFields = m_App.Item.ItemFields.Split(new char[] { ',' });
                for (int i = 0; i < allFields.Length; i++)
                {
                    string field = allFields[i].Trim();
                    // Excludes fields starting with IT or BOL, fields containing DATE, and MEMO,
                    // PROCESSED, STRING_KEY and BARCODE. A field shorter than two characters makes
                    // Substring throw, and the whole method returns null.
                    if ((!(field.Substring(0, 2) == "IT") && !field.StartsWith("BOL", StringComparison.Ordinal)) && ((field.IndexOf("DATE") == -1) && ("|MEMO|PROCESSED|STRING_KEY|BARCODE|".IndexOf("|" + field + "|") == -1)))
                    {
                        allowedFields = allowedFields + ((allowedFields.Length > 0) ? "," : "") + field;
                    }
                }

                return allowedFields.Split(new char[] { ',' });
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }

            return null;
        }

        [WebMethod]
        public string CopyDestructionList(string sToken, string sSourceDestructionListKey)
        {
            // Returns the key of the copy, or an empty string on failed authorization or an
            // exception.
            string destructionListKey = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The first audit transaction, on the source list, records CREATECOPY and is
                    // committed before any copying. The second wraps the copy itself and is tagged
                    // with the new key.
                    m_App.Audit.Data.StartAuditTransaction(sSourceDestructionListKey, "ITEM");
                    m_App.Audit.Data.AddAuditData("CREATECOPY", sSourceDestructionListKey, null, null);
                    m_App.Audit.Data.CommitAuditTransaction(null);

                    m_App.Audit.Data.StartAuditTransaction("COPYDESTRUCTIONLIST", "ITEM");
                    IGaltaNiaDestructionList sourceDestructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceDestructionListKey, m_App, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                    destructionListKey = sourceDestructionList.CopyDestructionList();

                    m_App.Audit.Data.SetTransactionItemKey(destructionListKey);
                    m_App.Audit.Data.CommitAuditTransaction(null);
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }

            return destructionListKey;
        }

        [WebMethod]
        public string CreatePdfQueue(string sToken, string sDestructionListKey)
        {
            string queueRoot = string.Empty;
            string sQueueName = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Returns this root on success and an empty string otherwise.
                    queueRoot = m_App.Config.DestructionListRoot;

                    // The queue file is named after the list key. "ABC" gives "ABC.pdf", while
                    // "a/b" gives "a/b.pdf", which is rejected below.
                    sQueueName = sDestructionListKey + ".pdf";

                    if (!IsPlainFileName(sQueueName))
                    {
                        Trace.WriteLine("CreatePdfQueue:invalid queue name.");
                        return string.Empty;
                    }

                    if (m_App.CreateSignINI(sDestructionListKey, queueRoot, sQueueName, true))
                    {
                        return queueRoot;
                    }
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }

            return string.Empty;
        }

        private static bool IsPlainFileName(string sFileName)
        {
            // Rejects null, empty, or any name containing a character the platform forbids in file
            // names.
            if (string.IsNullOrEmpty(sFileName) || sFileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            // Also requires the name to have no directory part, because GetFileName must return it
            // unchanged.
            return string.Equals(System.IO.Path.GetFileName(sFileName), sFileName, StringComparison.Ordinal);
        }

        [WebMethod]
        public void UpdateDestructionList(string sToken, string sDestructionListItemKey, string sItemKeys, string sStatus)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    IGaltaNiaDestructionList destructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDestructionListItemKey, m_App, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                    // The item keys string and the status are passed through unchanged. Failures
                    // are only traced, since the method returns nothing.
                    destructionList.UpdateDestructionList(sItemKeys, sStatus);
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
        }

        [WebMethod]
        public bool ApproveDestructionList(string sToken, string sDestructionListItemKey)
        {
            bool retVal = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    IGaltaNiaDestructionList destructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDestructionListItemKey, m_App, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                    // Returns the list's own approval result, or false on failed authorization or
                    // an exception.
                    retVal = destructionList.Approve();
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }

            return retVal;
        }

        [WebMethod]
        public bool ResetApprovals(string sToken, string sDestructionListItemKey)
        {
            bool retVal = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    IGaltaNiaDestructionList destructionList = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDestructionListItemKey, m_App, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                    // Returns the list's result, or false on failed authorization or an exception.
                    retVal = destructionList.ResetApprovals();
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }

            return retVal;
        }

        [WebMethod]
        public string GetDestructionListTimestamp(string sToken, string sDestructionListItemKey)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Reads the timestamp through the generic item API by key, without loading a
                    // destruction-list object.
                    return m_App.Item.GetItemTimeStamp(sDestructionListItemKey);
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine(err);
            }
            return string.Empty;
        }
    }
}
