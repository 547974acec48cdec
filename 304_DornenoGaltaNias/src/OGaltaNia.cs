/*
 * Wraps one stored item, identified by its key and reached through an application object, and
 * loads its properties lazily. Existence, type, string key, profile keys, parent, memo, XML data,
 * book properties and form fields are each read once, from the loaded data row when there is one
 * and from SQL, ORM or item-service calls when there is not, and then cached in the fields below.
 * Unloaded values are marked by empty strings, null or negative numbers. Several getters feed each
 * other: ItemProfileKey uses ItemType, ItemDataRow and ItemParentProfileKey, and FormFields uses
 * Exists and ItemProfileKey. Most members call through m_App, so Application must be set first.
 * XML data and note edits are only marked as changed until CommitMemo writes them.
 */
namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : Dorneno.GaltaNia.GaltaNia, Dorneno.GaltaNia.IGaltaNia
    {
        /// <summary>
        /// Null until the StringKey getter loads it. The StringKey setter writes through to
        /// ITEM.STRING_KEY, and to the data row when one is loaded.
        /// </summary>
        private string m_sStringKey;

        private string m_sHasWorkflow;

        /// <summary>
        /// When true, Exists returns ExistsOrDeleted instead of its own cached check, so
        /// soft-deleted items count as existing. ParentItem also reads the parent key when this is
        /// true.
        /// </summary>
        private bool m_bAllowDeleted;

        private bool m_bKeysOnly;

        private bool m_bAllFields;

        private bool m_bDisableMathMacros;

        private bool m_bDisableUpdateLinkedMathMacros;

        private bool m_bIncludeCharFilter;

        protected string m_sCheckOutUser;

        private int m_iTableLevel;

        private string m_sRelItemType;

        private OGaltaNiaDisplayContext m_dcDisplayContext;

        private Dorneno.DornenoApp.App.BookListTypes m_BookListType;


        /// <summary>
        /// Pipe-delimited with pipes at both ends, the same shape as the type lists this class
        /// searches with IndexOf("|" + type + "|"), so only a whole entry can match.
        /// </summary>
        private const string DONTAUDITRELTYPES = "|CHECKLISTCHECK|WFDECISIONLINK|WFHANDLEDITEM" +
            "|WFINSTANCELINK|WFINSTANCELINKACTION|WFLINK|WFLINKCHECKLIST|WFLINKDECISION|WFLINKD" +
            "ISTALGO|WFLINKINSTDISTEVERYONE|WFLINKORIGINAL|WFNEXTLINK|WFORIGINAL|WFORIGINALVERS" +
            "ION|WFOUTCOMETABLE|WFPENDINGITEM|RECENTITEM|";

        private Dorneno.GaltaNia.IGaltaNia m_diValSettings;

        protected Dorneno.EvdaBex.DornenoFilter m_Filter;

        protected Dorneno.EvdaBex.DornenoProfile m_FormFields;

        protected Dorneno.EvdaBex.DornenoProfile m_ListFields;
        //
        // * Keep track of edited item
        private System.Data.DataSet m_dsItem;

        private System.Data.DataSet m_dsDataSet;

        /// <summary>
        /// Together with m_dsItem this is the loaded item row. Exists, StringKey and
        /// GetDefaultItemType test these fields before reading ItemDataRow, and fall back to
        /// queries when they are null. ParentItem calls FetchItemData while this is null, and the
        /// ParentItem setter nulls it when the row's parent differs from the new one.
        /// </summary>
        private System.Data.DataRow m_drItem;
        //
        // * Cached string representation
        private string m_DornenoString;

        private Dorneno.DornenoApp.App m_App;

        private Dorneno.EvdaBex.DornenoRights m_Rights;

        private Dorneno.GaltaNia.IGaltaNiaXml m_Xml;

        private int m_iFolderTableField_CachedFieldCount;

        /// <summary>
        /// Set by the XmlData, XsdSchema and XslFileName setters when a value really changes.
        /// CommitMemo appends the XML data to the memo while this is true and clears it afterwards.
        /// </summary>
        private bool m_bXmldataForMemoChanged;

        /// <summary>
        /// Starts as null, which the XmlData getter reads as not yet loaded. An empty string means
        /// loaded and empty, or an item that does not exist.
        /// </summary>
        private string m_sXmlData;

        private bool m_bDetectMultiLevelTableKeys;

        private System.Collections.Hashtable m_htPreviousMultiLevelTableValues;

        private Dorneno.GaltaNia.IGaltaNiaContainer m_diParent;

        private bool m_bAddBookFields;

        private System.Collections.Hashtable m_htRefCopySelectedRoleLinkedItems;

        private System.Data.DataSet m_dsRoleDataSet;

        private bool m_bDoNotUpdateItemCreatedNullValue;

        private System.Collections.ArrayList m_oUpdateFields;

        private bool m_bIndexChildRecords;

        private System.ComponentModel.BindingList<Dorneno.GaltaNia.Note> m_LocalNotes;

        private System.ComponentModel.BindingList<Dorneno.GaltaNia.Note> m_AllNotes;

        private bool m_bPreviousEnableExternalNotes;

        private Dorneno.KCS.Client.IKcsService kcsService;

        private bool m_bNotesChanged;

        private bool m_bNotesConverted;


        private const string CONVASTART = "\u001A ";

        private const string CONVAEND = "\u001A/>";

        private const string CONVNOTEDATEFORMAT = "dd-MM-yyyy HH:mm";

        private System.Func<int, int, bool> m_dProgressCallback;

        private Dorneno.EvdaBex.Orm.Model.Item m_ItemUsingORM;

        public const string BULKMODIFIEDFIELDS = "BULKMODIFIEDFIELDS";

        private const string CONNECT_ = "CONNECT-";

        private Dorneno.GaltaNias.OGaltaNia.ContactTypeToCopy m_eContactTypeToCopy;


        private Dorneno.GaltaNia.IGaltaNiaRelExtension m_ItemRelExtension;

        /// <summary>
        /// Event that gets raised when the <see cref="Dorneno.GaltaNia.IGaltaNia.LinkItem(System.String,System.String,System.String,System.String)"/>
        /// method or its overloads is called and its progress has changed.
        /// </summary>
        private Dorneno.DornenoApp.Item.ProgressChanged m_evtOnLinkItemProgressChanged;

        private const string STRINGLISTCACHEPREFIX = "STRINGLIST_";


        private bool m_bTraceConnectSystemIsAllowedToStartWorkflow;


        private const string LINKINGWORKFLOW = "LinkingWorkflow";

        private const int WORKFLOWSINGLETONTIMEOUTSECONDS = 30;

        private bool m_bInsideSetItemAsProcessed;

        /// <summary>
        /// The setter keeps this non-null and free of trailing whitespace. Getters that check "key
        /// is empty" rely on that.
        /// </summary>
        private string m_sItemKey = string.Empty;
        /// <summary>
        /// Empty string implies brand new item. We need a special value
        /// to flag that an old item's memo has been queried.
        /// </summary>
        private string m_sItemXml = string.Empty;

        private string m_sItemType = string.Empty;

        private string m_sItemType2 = string.Empty;

        /// <summary>
        /// Empty means not yet read. The ParentItem getter fills it from IT_PARENT_KEY, and the
        /// setter stores an explicit value.
        /// </summary>
        protected string m_sParentItem = string.Empty;

        /// <summary>
        /// Used by <see cref="M:CheckUniqueFieldValues"/> to pass this value on to the query building step.
        /// Making the currently newly copied item never match itself.
        /// </summary>
        private string m_sRefCopySkipItemTypes = string.Empty;

        /// <summary>
        /// Empty means unresolved. The ItemProfileKey getter fills it once, and the ParentItem
        /// setter clears it so it resolves again against the new parent.
        /// </summary>
        protected string m_sItemProfileKey = string.Empty;

        private string m_sParentItemProfileKey = string.Empty;

        private string m_sDeleted = string.Empty;

        private string m_sOrderBy = string.Empty;

        private string m_sChildType = string.Empty;

        private string m_sRelType = string.Empty;

        private string m_sXmlResult = string.Empty;

        private string m_sAdminContainerKey = string.Empty;

        private string m_sActItemReference = string.Empty;

        private string m_sActItemReferenceWithoutBook = string.Empty;

        protected string m_sSqlFieldList = string.Empty;

        private int m_iHasWorkflow = -1;

        private int m_iHasManualWorkflow = -1;

        /// <summary>
        /// Tri-state cache for Exists: -1 not yet checked, 0 missing or deleted, 1 present.
        /// m_iExistsOrDeleted below uses the same scheme without the deletion test.
        /// </summary>
        private int m_iExists = -1;

        private int m_iExistsOrDeleted = -1;

        private string m_sFirstLinkedItemKey = string.Empty;

        private string m_sFolderTab = string.Empty;

        private string m_sFieldList = string.Empty;

        private Dorneno.DornenoApp.App.CheckInOutStatus m_MayCheckInOutItem = Dorneno.DornenoApp.App.CheckInOutStatus.Unknown;

        private int m_iCanSign = -1;

        private int m_iCanBeSigned = -1;

        private string m_sOrderByItemRelExtensionField = string.Empty;

        private string m_sFolderTableField_CachedItemKey = string.Empty;

        private string m_sFolderTableField_CachedField = string.Empty;

        private string m_sFolderTableField_CachedRelFolderField = string.Empty;

        private string m_sXsdSchema = string.Empty;

        private string m_sFieldsNotTobeCopied = string.Empty;

        private string m_sLastError = string.Empty;

        private string m_sXslFileName = string.Empty;

        private int m_iAllUserRights = -2;

        /// <summary>
        /// -1 is the not-loaded marker tested by GetBookProperties. That method stores 0 before it
        /// tries to load, so a failed load leaves 0 cached rather than retrying.
        /// </summary>
        private Dorneno.DornenoApp.App.BookProperty m_bpBookProperties = (Dorneno.DornenoApp.App.BookProperty)(-1);

        private int m_iUnfilteredRecordCount = -1;

        internal string m_sCountSql = string.Empty;

        internal string IndexHintUsed = string.Empty;

        protected bool m_bRaiseEvent = true;

        private bool m_bShouldAudit = true;

        private string m_sExternalIdentifier = string.Empty;

        private string m_sExternalIdentifierType = string.Empty;

        private int m_iFullDataSetRecordCount = -1;

        private int m_iSiblingMathMacros = -1;

        /// <summary>
        /// True when the display context holds a non-blank "SelectedHierarchicalSubBookKeys" entry
        /// after ConvertNullAndTrim. A blank or whitespace-only value gives false.
        /// </summary>
        private bool IsHeirarchicalSubBookFilterApplied
        {
            get
            {
                System.Collections.IDictionary idictionary = (System.Collections.IDictionary)DisplayContext;
                if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(idictionary["SelectedHierarchicalSubBookKeys"]).Length > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Each constructor forwards to the Init overload with the same arguments. Init can
        /// therefore later point an existing instance at another key with the same effect as
        /// constructing it.
        /// </summary>
        public OGaltaNia(string sItemKey, Dorneno.DornenoApp.App app)
        {
            Init(sItemKey, app);
        }

        public OGaltaNia(string sItemKey)
        {
            Init(sItemKey);
        }

        public OGaltaNia()
        {
            Init();
        }

        /// <summary>
        /// ItemKey is assigned before Application. The ItemKey setter runs WarnIfCached and Reset,
        /// while the Application setter only stores the reference.
        /// </summary>
        public void Init(string sItemKey, Dorneno.DornenoApp.App app)
        {
            ItemKey = sItemKey;
            Application = app;
        }

        public void Init(string sItemKey)
        {
            ItemKey = sItemKey;
        }

        public void Init()
        {
        }

        /// <summary>
        /// The getter calls TryUndispose on a disposed application before returning it, and returns
        /// the same instance even if that fails. Members that use m_App directly skip this step.
        /// </summary>
        public Dorneno.DornenoApp.App Application
        {
            get
            {
                if ((m_App != null) && (m_App.IsDisposed))
                {
                    m_App.TryUndispose();
                }
                return m_App;
            }
            set => m_App = value;
        }
        // * ItemKey
        public string ItemKey
        {
            get => m_sItemKey;
            set
            {
                WarnIfCached();
                // TrimEnd with an empty char array trims trailing white space. For example "ABC  "
                // is stored as "ABC", and null becomes the empty string.
                m_sItemKey = value == null ? string.Empty : value.TrimEnd(new char[0]);
                Reset();
            }
        }
        // * HRMW
        public string HRMW
        {
            // Builds a salutation from the user's language (NL, DE and FR, with English as the
            // fallback) and a gender code. The code comes from the SEX column, or failing that
            // from words found in the SALUTATION column. The first switch only sets a starting
            // value, and the second switch assigns result on every path.
            get
            {
                string result = string.Empty;
                string language = m_App.User.Language.ToUpper();
                switch (language)
                {
                    case "NL":
                        result = "de heer/mevrouw";
                        break;
                    default:
                        result = "Mr./Mrs";
                        break;
                    case "DE":
                        result = "Herr/Frau";
                        break;
                    case "FR":
                        result = "M./Mme";
                        break;
                }
                // The SALUTATION tests run in order and the first substring hit wins. That is why
                // "MRS" is tested before "MR": "MRS SMITH" contains both and must become "FM".
                // "FR" is a loose match, so "FRAU" and any other text containing it becomes "V".
                string sex = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SEX"]).ToUpper();
                if (sex.Length == 0)
                {
                    sex = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                        ItemDataRow["SALUTATION"]).ToUpper();
                    if (sex.IndexOf("HEER") >= 0)
                    {
                        sex = "M";
                    }
                    else if (sex.IndexOf("VROUW") >= 0)
                    {
                        sex = "V";
                    }
                    else if (sex.IndexOf("MISS") >= 0)
                    {
                        sex = "F";
                    }
                    else if (sex.IndexOf("MRS") >= 0)
                    {
                        sex = "FM";
                    }
                    else if (sex.IndexOf("MR") >= 0)
                    {
                        sex = "M";
                    }
                    else if (sex.IndexOf("HERR") >= 0)
                    {
                        sex = "M";
                    }
                    else if (sex.IndexOf("FR") >= 0)
                    {
                        sex = "V";
                    }
                    else if (sex.IndexOf("MONSIEUR") >= 0)
                    {
                        sex = "M";
                    }
                    else if (sex.IndexOf("MADAME") >= 0)
                    {
                        sex = "FM";
                    }
                    else if (sex.IndexOf("MME") >= 0)
                    {
                        sex = "FM";
                    }
                    else if (sex.IndexOf("MADEMOISELLE") >= 0)
                    {
                        sex = "F";
                    }
                    else if (sex.IndexOf("MLLE") >= 0)
                    {
                        sex = "F";
                    }
                }
                // M and its synonyms give the male form. V and F give the Miss form (Mlle,
                // mevrouw, Frau). FM gives the Mrs form. Anything else, including an empty code,
                // gives the combined form. Example: language "de", empty SEX, SALUTATION "Frau"
                // becomes "FRAU", which matches "FR", gives "V" and returns "Herr"/"Frau" branch
                // value "Frau".
                switch (sex)
                {
                    case "M":
                    case "MAN":
                    case "MALE":
                    case "M�NNLICH":
                        switch (language)
                        {
                            default:
                                result = "Mr.";
                                break;
                            case "NL":
                                result = "de heer";
                                break;
                            case "DE":
                                result = "Herr";
                                break;
                            case "FR":
                                result = "M.";
                                break;
                        }
                        break;
                    case "V":
                    case "F":
                    case "VROUW":
                    case "FEMALE":
                    case "WEI�L�CH":
                        switch (language)
                        {
                            default:
                                result = "Miss";
                                break;
                            case "NL":
                                result = "mevrouw";
                                break;
                            case "DE":
                                result = "Frau";
                                break;
                            case "FR":
                                result = "Mlle";
                                break;
                        }
                        break;
                    case "FM":
                        switch (language)
                        {
                            default:
                                result = "Mrs";
                                break;
                            case "NL":
                                result = "mevrouw";
                                break;
                            case "DE":
                                result = "Frau";
                                break;
                            case "FR":
                                result = "Mme";
                                break;
                        }
                        break;
                    default:
                        switch (language)
                        {
                            default:
                                result = "Mr./Miss";
                                break;
                            case "NL":
                                result = "de heer/mevrouw";
                                break;
                            case "DE":
                                result = "Herr/Frau";
                                break;
                            case "FR":
                                result = "M./Mme";
                                break;
                        }
                        break;
                }
                return result;
            }
        }
        // * Memo
        public string Memo
        {
            // Items that do not exist have an empty memo. Workflow link instances (type compared
            // case-insensitively) keep theirs in the NodeWfInstLinkMemo node of the memo XML. All
            // other types use GetItemMemo. Both reads pass Timestamp.
            get
            {
                if (!Exists)
                {
                    return string.Empty;
                }
                if (string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) != 0)
                {
                    return m_App.Item.GetItemMemo(ItemKey, Timestamp);
                }
                return m_App.Item.GetMemoDataFromXml(ItemKey,
                    Dorneno.DornenoApp.Item.MemoNode.NodeWfInstLinkMemo, Timestamp);
            }
            set
            {
                // Setting the memo of an item that does not exist does nothing. Otherwise leading
                // white space is trimmed, the memo is stored, and then the timestamp and external
                // search index are updated, in that order.
                if (!Exists)
                {
                    return;
                }
                if (value != null)
                {
                    value = value.TrimStart(new char[0]);
                }
                if (string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
                {
                    // For workflow link instances the current NodeWfInstLinkScript content is read
                    // and passed back together with the new memo text. SetMemoDataInXml receives
                    // both node values in one call.
                    m_App.Item.SetMemoDataInXml(ItemKey, value, m_App.Item.GetMemoDataFromXml(ItemKey,
                        Dorneno.DornenoApp.Item.MemoNode.NodeWfInstLinkScript, Timestamp));
                }
                else
                {
                    // The third argument is false only for scan items.
                    m_App.Item.SetItemMemo(ItemKey, value, !(this is Dorneno.GaltaNia.IGaltaNiaScan), this);
                }
                SetTimestamp();
                this.AddOrUpdateExternalSearchIndex();
            }
        }
        // * MergeMemo
        public string MergeMemo => Dorneno.EvdaBex.DornenoGlobal.HTMLToText(
            m_App.Item.GetMemoDataFromXml(ItemKey,
                Dorneno.DornenoApp.Item.MemoNode.NodeMailMergeMemo, Timestamp), true);
        // * Add Memo from item with key "sKey"
        protected void AddMemoFromItem(string sKey)
        {
            // Appends another item's memo to this one on a new line. When the other memo is empty
            // nothing happens. When this memo is empty it is simply replaced. For example "A" plus
            // "B" becomes "A" + NewLine + "B". Each assignment goes through the Memo setter, so
            // the result is stored at once.
            string itemMemo = Application.Item.GetItemMemo(sKey);
            if ((itemMemo != null) && (itemMemo.Length > 0))
            {
                // * The memo has to be appended
                string currentMemo = Memo;
                if (Memo.Length > 0)
                {
                    Memo = currentMemo + System.Environment.NewLine + itemMemo;
                    return;
                }
                Memo = itemMemo;
            }
        }
        // * XmlData
        public string XmlData
        {
            get
            {
                // When the display context asks for "inner" XML and the cached value is still
                // wrapped in its xmldata root, it is unwrapped on read. LoadXml throws on
                // malformed text, and this branch does not catch it.
                if (((string)DisplayContext["XmlData"]) == "inner" && m_sXmlData != null && m_sXmlData.StartsWith("<xmldata "))
                {
                    SetInnerXml();
                }
                // Loading only happens while m_sXmlData is null. After the first read the cached
                // string is returned even if stored data changes.
                if (m_sXmlData == null)
                {
                    if (!Exists)
                    {
                        m_sXmlData = string.Empty;
                    }
                    else
                    {
                        m_sXmlData = Application.Item.GetMemoDataFromXml(ItemKey, Dorneno.DornenoApp.Item.MemoNode.NodeXmlData, Timestamp);
                        try
                        {
                            // Only a value wrapped in its <xmldata ...> root is unwrapped, as above; the engine
                            // (468) keeps an item's XML data unwrapped, its schema and stylesheet beside it.
                            if (DisplayContext["XmlData"] != null && m_sXmlData.StartsWith("<xmldata "))
                            {
                                // Example: a stored "<xmldata template="a.xsd"
                                // stylesheet="b.xsl"><x/></xmldata>" leaves m_sXmlData as "<x/>",
                                // m_sXsdSchema as "a.xsd" and m_sXslFileName as "b.xsl". A missing
                                // attribute gives an empty string.
                                System.Xml.XmlDocument doc = SetInnerXml();
                                System.Xml.XmlAttribute Att = doc.DocumentElement.Attributes["template"];
                                if (Att != null)
                                {
                                    m_sXsdSchema = Att.Value;
                                }
                                else
                                {
                                    m_sXsdSchema = string.Empty;
                                }
                                Att = doc.DocumentElement.Attributes["stylesheet"];
                                if (Att != null)
                                {
                                    m_sXslFileName = Att.Value;
                                }
                                else
                                {
                                    m_sXslFileName = string.Empty;
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            // A parse failure is only traced. Because SetInnerXml assigns only
                            // after LoadXml succeeds, m_sXmlData keeps the raw loaded text in that
                            // case.
                            System.Diagnostics.Trace.Write(e);
                        }
                    }
                }
                return m_sXmlData;
            }
            set
            {
                // * Backward compatibility 
                // * Replacing with same original value should not do anything
                if (m_sXmlData != value)
                {
                    // Assigning "" while nothing has been loaded yet (null) is ignored. The lazy
                    // load still happens and nothing is marked changed. The inequality test uses
                    // the untrimmed value, so " x " over a cached "x" still sets the changed flag.
                    if (!(m_sXmlData == null && value != null && value.Length == 0))
                    {
                        m_sXmlData = value == null ? string.Empty : value.Trim();
                        m_bXmldataForMemoChanged = true;
                    }
                }
            }
        }

        private System.Xml.XmlDocument SetInnerXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // A null resolver stops LoadXml from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(m_sXmlData);
            // * Replace the complete string representation of all xml data with
            // * its content
            m_sXmlData = doc.DocumentElement.InnerXml;
            return doc;
        }
        // * XmlDataChanged
        public bool XmlDataChanged => m_bXmldataForMemoChanged;
        // * XmlDataXsdSchema
        public string XsdSchema
        {
            get
            {
                // An empty result is not cached separately, so an item with no schema repeats the
                // GetXsdSchemaFromXmldata call on every read. Without an application, a key or an
                // existing item, the getter returns "" without querying.
                if (string.IsNullOrEmpty(m_sXsdSchema))
                {
                    if (((Application == null) || string.IsNullOrEmpty(ItemKey)))
                    {
                        return string.Empty;
                    }
                    if (!Exists)
                    {
                        return string.Empty;
                    }
                    m_sXsdSchema = Application.Item.GetXsdSchemaFromXmldata(ItemKey);
                }
                return m_sXsdSchema;
            }
            set
            {
                // Compared case-insensitively, so "A.xsd" replacing "a.xsd" neither changes the
                // value nor marks the XML data as changed.
                if (string.Compare(m_sXsdSchema, value, true) != 0)
                {
                    m_sXsdSchema = value;
                    m_bXmldataForMemoChanged = true;
                }
            }
        }
        // * XmlDataXslFileName
        public string XslFileName
        {
            get
            {
                // Whitespace-only counts as unloaded here. Unlike XsdSchema, this getter calls
                // Application without a null test.
                if (string.IsNullOrWhiteSpace(m_sXslFileName))
                {
                    if (!Exists)
                    {
                        return string.Empty;
                    }
                    m_sXslFileName = Application.Item.GetXslFileNameFromXmldata(ItemKey);
                }
                return m_sXslFileName;
            }
            set
            {
                if (string.Compare(m_sXslFileName, value, true) != 0)
                {
                    m_sXslFileName = value;
                    m_bXmldataForMemoChanged = true;
                }
            }
        }

        /// <summary>
        /// Notes are written before XML data, and each write sets the timestamp. The XML append
        /// passes the raw m_sXsdSchema and m_sXslFileName fields, not the lazy properties. Any
        /// exception is only traced, and because the flags are cleared inside the try after their
        /// writes, a failed write leaves its flag set.
        /// </summary>
        public void CommitMemo()
        {
            try
            {
                if (LocalItemNotesChanged)
                {
                    StoreNotesInMemo(LocalItemNotes);
                    SetTimestamp();
                    LocalItemNotesChanged = false;
                }
                if (XmlDataChanged)
                {
                    Application.Item.AppendXmlDataInToMemo(ItemKey, XmlData, m_sXsdSchema, m_sXslFileName);
                    SetTimestamp();
                }
                m_bXmldataForMemoChanged = false;
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Created on first read with the application and this item. Assigning null makes the next
        /// read create a new one.
        /// </summary>
        public virtual Dorneno.EvdaBex.DornenoFilter Filter
        {
            get
            {
                if (m_Filter == null)
                {
                    m_Filter = new Dorneno.EvdaBex.DornenoFilter(m_App, this);
                }
                return m_Filter;
            }
            set => m_Filter = value;
        }

        public int TableLevel
        {
            get => m_iTableLevel;
            set => m_iTableLevel = value;
        }

        public string ItemType
        {
            get
            {
                // Once resolved, the type is cached, and the setter can override it. If the
                // default path yields an empty string, the next read resolves again.
                if ((m_sItemType != null) && (m_sItemType.Length > 0))
                {
                    return m_sItemType;
                }
                // The item type is derived from the runtime class name when it has not been set.
                // For example, "OGaltaNiaDocument" becomes "GaltaNiaDocument", which maps to
                // "DOCUMENT".
                string text = GetType().Name;
                if (text.StartsWith("OGaltaNia"))
                {
                    text = text.Substring(1);
                }
                // Every class name that starts with "GaltaNia" and ends with "LinkInstance" maps
                // to the workflow link instance type.
                if ((text.EndsWith("LinkInstance") && text.StartsWith("GaltaNia")))
                {
                    text = "GaltaNiaWFLinkInstance";
                }
                switch (text)
                {
                    case "GaltaNiaDocument":
                        m_sItemType = "DOCUMENT";
                        break;
                    case "GaltaNiaAddress":
                        m_sItemType = "ADDRESS";
                        break;
                    case "GaltaNiaContact":
                        m_sItemType = "CONTACT";
                        break;
                    case "GaltaNiaContainer":
                        m_sItemType = "CONTAINER";
                        break;
                    case "GaltaNiaTable":
                        // A table class becomes TABLECON, kept in the stored casing, only when the
                        // stored type matches that case-insensitively. Otherwise it becomes
                        // CONTAINER.
                        string defaultItemType = GetDefaultItemType();
                        if (string.Compare(defaultItemType, "TABLECON", true) == 0)
                        {
                            m_sItemType = defaultItemType;
                            break;
                        }
                        m_sItemType = "CONTAINER";
                        break;
                    case "GaltaNiaEmail":
                        m_sItemType = "EMAIL";
                        break;
                    case "GaltaNiaFolder":
                        m_sItemType = "FOLDER";
                        break;
                    case "GaltaNiaBlob":
                    case "GaltaNiaTemplate":
                        m_sItemType = "BLOB";
                        break;
                    case "GaltaNiaScan":
                        m_sItemType = "SCAN";
                        break;
                    case "GaltaNiaUser":
                        m_sItemType = "USRINFO";
                        break;
                    case "GaltaNiaWFInstance":
                        m_sItemType = "WORKFLOWINSTANCE";
                        break;
                    case "GaltaNiaWFLinkInstance":
                        m_sItemType = "WORKFLOWLINKINSTANCE";
                        break;
                    case "GaltaNiaFastMenuBlock":
                        m_sItemType = "FASTMENUBLOCK";
                        break;
                    case "GaltaNiaRelExtension":
                        m_sItemType = "ITEMREL_EXTENSION";
                        break;
                    case "GaltaNiaGeoMapLayer":
                        m_sItemType = "GEOMAPLAYER";
                        break;
                    default:
                        {
                            m_sItemType = GetDefaultItemType();
                            break;
                        }
                }
                return m_sItemType;
            }
            set => m_sItemType = value;
        }

        public bool DoNotUpdateItemCreatedNullValue
        {
            get => m_bDoNotUpdateItemCreatedNullValue;
            set => m_bDoNotUpdateItemCreatedNullValue = value;
        }

        /// <summary>
        /// Returns "" for an empty key. It prefers ITEMTYPE_KEY from the loaded row and ignores any
        /// error reading it. It falls back to GetItemType when that gives nothing. Outer errors are
        /// traced and yield whatever was found, often "".
        /// </summary>
        private string GetDefaultItemType()
        {
            string result = string.Empty;
            try
            {
                if ((m_sItemKey != null) && (m_sItemKey.Length > 0))
                {
                    try
                    {
                        if ((m_dsItem != null) && (m_drItem != null))
                        {
                            result = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                                ItemDataRow["ITEMTYPE_KEY"]);
                        }
                    }
                    catch
                    {
                    }
                    if ((result == null) || (result.Length == 0))
                    {
                        result = Application.Item.GetItemType(ItemKey);
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return result;
        }

        public bool AreHandledItemsReadOnly()
        {
            Dorneno.DornenoApp.App.BookProperty bookProperty = GetBookProperties();
            return AreHandledItemsReadOnly(bookProperty);
        }

        /// <summary>
        /// Bit 8 forces read-only and bit 16 forces editable, and bit 8 wins when both are set. For
        /// example 24 gives true, 16 gives false, and 0 falls back to the MakeHandledReadOnly
        /// setting.
        /// </summary>
        protected bool AreHandledItemsReadOnly(Dorneno.DornenoApp.App.BookProperty bp)
        {
            bool result;
            if ((((int)bp) & 8) == 8)
            {
                result = true;
            }
            else if ((((int)bp) & 16) == 16)
            {
                result = false;
            }
            else
            {
                result = m_App.Config.MakeHandledReadOnly;
            }
            return result;
        }

        /// <summary>
        /// A container's properties come from its own NUM1 column. Types in MainItemTypes take
        /// those of their parent book. Any other type, or a failure, keeps 0. Wrapping the type in
        /// pipes makes only a whole list entry match.
        /// </summary>
        private Dorneno.DornenoApp.App.BookProperty GetBookProperties()
        {
            if (m_bpBookProperties == ((Dorneno.DornenoApp.App.BookProperty)(-1)))
            {
                m_bpBookProperties = ((Dorneno.DornenoApp.App.BookProperty)0);
                try
                {
                    if ((string.Compare(ItemType, "CONTAINER", true) == 0 &&
                        ItemDataRow != null))
                    {
                        m_bpBookProperties = (Dorneno.DornenoApp.App.BookProperty)
                            Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]);
                    }
                    else if (Application.MainItemTypes.IndexOf("|" + ItemType + "|") >= 0)
                    {
                        m_bpBookProperties = Application.Item.BookProperties(ParentItem);
                    }
                }
                catch (System.Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
            return m_bpBookProperties;
        }
        // * StringKey
        public string StringKey
        {
            // Returns "" for items that do not exist, without caching. A loaded row supplies
            // STRING_KEY, except that blob items whose BOL7 is above 0 get "". Without a row the
            // value comes from a query, with trailing white space trimmed.
            get
            {
                if (!Exists)
                {
                    return string.Empty;
                }
                if (m_sStringKey == null)
                {
                    if (m_dsItem != null)
                    {
                        m_sStringKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["STRING_KEY"]);
                        if (this is Dorneno.GaltaNia.IGaltaNiaBlob)
                        {
                            if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(ItemDataRow["BOL7"]) > 0)
                            {
                                m_sStringKey = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        string sSql = "SELECT STRING_KEY FROM ITEM WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(ItemKey);
                        m_sStringKey = Application.DataConn.SqlFirstString(sSql).TrimEnd(new char[0]);
                    }
                }
                return m_sStringKey;
            }
            // The setter does not check Exists. It updates the field, the ITEM table and, if
            // loaded, the row.
            set
            {
                m_sStringKey = value;
                string sSql = "UPDATE ITEM SET STRING_KEY=" + m_App.DataConn.SqlEncode(
                    value) + " WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(ItemKey);
                m_App.DataConn.SqlExec(sSql);
                if (m_dsItem != null)
                {
                    ItemDataRow["STRING_KEY"] = m_sStringKey;
                }
            }
        }
        // * ItemType2
        public string ItemType2
        {
            // The value is read from the row before the Exists check, so it may be cached for a
            // missing item while "" is returned. An empty column value means the row is read again
            // next time.
            get
            {
                if (((m_sItemType2.Length == 0) && (ItemDataRow != null)))
                {
                    m_sItemType2 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                        ItemDataRow["ITEMTYPE_KEY2"]);
                }
                if (!Exists)
                {
                    return string.Empty;
                }
                return m_sItemType2;
            }
            // Needs a loaded row, because ItemDataRow is written before the UPDATE statement runs.
            set
            {
                m_sItemType2 = value;
                string sSql = "UPDATE ITEM SET ITEMTYPE_KEY2=" + m_App.DataConn.SqlEncode(
                    value) + " WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(ItemKey);
                ItemDataRow["ITEMTYPE_KEY2"] = value;
                m_App.DataConn.SqlExec(sSql);
            }
        }
        // * ItemProfileKey
        public virtual string ItemProfileKey
        {
            // Resolved once per key, in this order. ADMINDATA items take the default profile.
            // Containers and e-mail documents take ITEMPROFILE_KEY2. An empty value or exactly
            // "EMAIL" (case-sensitive) is replaced by the parent's profile. An e-mail document
            // still left empty gets "EMAILDOC". A missing item returns "" but keeps what was
            // cached.
            get
            {
                if (((m_sItemProfileKey.Length == 0) &&
                    ((m_sItemKey != null) && (m_sItemKey.Length > 0))))
                {
                    if (string.Compare(ItemType, "ADMINDATA", true) == 0)
                    {
                        m_sItemProfileKey = m_App.Item.DefaultProfile(this);
                    }
                    // An e-mail document is one whose ITEMPROFILE_KEY2 equals EMAIL, compared
                    // case-insensitively.
                    bool isEmailDoc = (ItemDataRow != null) && (string.Compare(
                        Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMPROFILE_KEY2"]),
                        "EMAIL", true) == 0);
                    if (((string.Compare(ItemType, "CONTAINER", true) == 0) &&
                        (ItemDataRow != null)) || isEmailDoc)
                    {
                        m_sItemProfileKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                            ItemDataRow["ITEMPROFILE_KEY2"]);
                    }
                    if ((m_sItemProfileKey.Length == 0) || (string.Compare(
                        m_sItemProfileKey, "EMAIL") == 0))
                    {
                        m_sItemProfileKey = ItemParentProfileKey;
                    }
                    if ((m_sItemProfileKey.Length == 0 && isEmailDoc))
                    {
                        m_sItemProfileKey = "EMAILDOC";
                    }
                    if (!Exists)
                    {
                        return string.Empty;
                    }
                }
                return m_sItemProfileKey;
            }
        }
        // * ItemParentProfileKey
        public string ItemParentProfileKey
        {
            // Root item types take the profile of Container, except contacts when multi-contact
            // books are disabled, which get CONTACTDEF. Other types read ITEMPROFILE_KEY2 of their
            // parent, and only when that parent is a CONTAINER. An empty result falls back to the
            // default profile. Only a non-empty result stops the getter from resolving again.
            get
            {
                if (m_sParentItemProfileKey.Length == 0)
                {
                    if (m_App.Item.RootItemTypes.IndexOf("|" + ItemType + "|") >= 0)
                    {
                        if (!Application.Config.AllowMultiConBook && string.Compare(ItemType, "CONTACT", true) == 0)
                        {
                            m_sParentItemProfileKey = "CONTACTDEF";
                        }
                        else
                        {
                            m_sParentItemProfileKey = Container.ItemProfileKey;
                        }
                    }
                    else
                    {
                        string parentKey = ParentItem;
                        // A workflow link instance shown in a list body takes its parent from the
                        // display context's ParentKey. Both entries must be present and
                        // ShownInListBody must be true, otherwise ParentItem is used.
                        if (string.Compare(ItemType, "WORKFLOWLINKINSTANCE", true) == 0 &&
                            DisplayContext.Contains("ShownInListBody") &&
                            DisplayContext.Contains("ParentKey") &&
                            Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(DisplayContext[
                                "ShownInListBody"]))
                        {
                            parentKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                                DisplayContext["ParentKey"]);
                        }
                        string sSql = "SELECT ITEMPROFILE_KEY2 FROM ITEM WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(
                            parentKey) + " AND ITEMTYPE_KEY='CONTAINER'";
                        // Scan items skip the query and end up with the default profile.
                        m_sParentItemProfileKey = this is
                            Dorneno.GaltaNia.IGaltaNiaScan ?
                            string.Empty : Application.DataConn.SqlFirstString(sSql).TrimEnd(new char[0]);
                        m_sParentItemProfileKey = this is
                            Dorneno.GaltaNia.IGaltaNiaScan ?
                            string.Empty : Application.DataConn.SqlFirstString(sSql).TrimEnd(new char[0]);
                        if (m_sParentItemProfileKey.Length == 0)
                        {
                            m_sParentItemProfileKey = m_App.Item.DefaultProfile(this);
                        }
                    }
                }
                return m_sParentItemProfileKey;
            }
        }
        // * ParentItem
        public virtual string ParentItem
        {
            get
            {
                // Loads the row first if needed. IT_PARENT_KEY is read only for existing items, or
                // for deleted ones when AllowDeleted is set. Once non-empty, the parent stays
                // cached.
                if (m_drItem == null)
                {
                    FetchItemData();
                }
                if (m_sParentItem.Length == 0)
                {
                    if (AllowDeleted || Exists)
                    {
                        if (ItemDataRow != null)
                        {
                            m_sParentItem = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                                ItemDataRow["IT_PARENT_KEY"]);
                        }
                    }
                }
                return m_sParentItem;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                // Case-sensitive comparison, so setting the same value does nothing. On a change
                // the loaded row is dropped if its parent differs, and the form fields and both
                // profile keys are cleared so they resolve again against the new parent.
                if (string.Compare(value, m_sParentItem) != 0)
                {
                    m_sParentItem = value;
                    if (m_drItem != null)
                    {
                        if (string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                            m_drItem["IT_PARENT_KEY"]), value) != 0)
                        {
                            m_drItem = null;
                        }
                    }
                    m_FormFields = null;
                    m_sItemProfileKey = string.Empty;
                    m_sParentItemProfileKey = string.Empty;
                }
            }
        }
        // * Exists
        public bool Exists
        {
            get
            {
                // With AllowDeleted set the answer comes from ExistsOrDeleted and m_iExists is not
                // used.
                if (AllowDeleted)
                {
                    return ExistsOrDeleted;
                }
                if (m_iExists < 0)
                {
                    if ((m_sItemKey == null) || (m_sItemKey.Length == 0))
                    {
                        m_iExists = 0;
                    }
                    else if (m_dsItem == null)
                    {
                        // Without a loaded row, existence is checked either through the ORM, when
                        // that feature is on, or through a parameterised query cached by the data
                        // layer. Both count an item as existing only when it has no deletion date.
                        if (Application.Config.FeatureEnabled(Dorneno.DornenoApp.Feature.Orm, null))
                        {
                            m_iExists = 0;
                            var item = Application.DataConn.Orm.Item.GetById(m_sItemKey, false, false, false);
                            if (item != null)
                            {
                                if (!item.ItemDeleted.HasValue)
                                {
                                    m_iExists = 1;
                                }
                            }
                        }
                        else
                        {
                            Dorneno.DornenoApp.Db.CommandParameterCollection parCol = new
                                Dorneno.DornenoApp.Db.CommandParameterCollection();
                            string cmdText = "SELECT ITEM_KEY FROM ITEM WHERE ";
                            m_App.DataConn.AddParamToSqlStatement(ref cmdText, ref parCol,
                                "ITEM_KEY", string.Empty, "ITEM", ItemKey,
                                Dorneno.DornenoApp.Db.DbDataType.String);
                            cmdText += " AND ITEM_DELETED IS NULL";
                            if (m_App.DataConn.SqlFirstString(new Dorneno.DornenoApp.SqlCommandParam()
                            {
                                Sql = cmdText,
                                CmdParams = parCol,
                                AddStatementToCache = true
                            }).Length == 0)
                            {
                                m_iExists = 0;
                            }
                            else
                            {
                                m_iExists = 1;
                            }
                        }
                    }
                    else if (((ItemDataRow != null) &&
                        (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_KEY"]).Length > 0)) &&
                        (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_DELETED"]).Length == 0))
                    {
                        m_iExists = 1;
                    }
                    else
                    {
                        m_iExists = 0;
                    }
                }
                return m_iExists == 1;
            }
        }
        // * ExistsOrDeleted
        public bool ExistsOrDeleted
        {
            get
            {
                // Same tri-state cache as Exists but with no deletion filter. A key that matches
                // any ITEM row, deleted or not, gives true.
                if (m_iExistsOrDeleted < 0)
                {
                    if ((m_sItemKey == null) || (m_sItemKey.Length == 0))
                    {
                        m_iExistsOrDeleted = 0;
                    }
                    else
                    {
                        string sSql = "SELECT ITEM_KEY FROM ITEM WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey);
                        if (Application.DataConn.SqlFirstString(sSql).Trim().Length == 0)
                        {
                            m_iExistsOrDeleted = 0;
                        }
                        else
                        {
                            m_iExistsOrDeleted = 1;
                        }
                    }
                }
                return m_iExistsOrDeleted == 1;
            }
        }
        // * AllowDeleted
        public bool AllowDeleted
        {
            get => m_bAllowDeleted;
            set => m_bAllowDeleted = value;
        }
        // * FormFields
        public virtual Dorneno.EvdaBex.DornenoProfile FormFields
        {
            get
            {
                // Returns null for items that do not exist. The profile is rebuilt when missing or
                // when ItemProfileKey no longer matches it (case-sensitive). SetMainItem and
                // ShownInAdmin are set before Load runs.
                if (!Exists)
                {
                    return null;
                }
                if (((m_FormFields == null) ||
                    (string.Compare(m_FormFields.ProfileKey, ItemProfileKey, false) != 0)))
                {
                    m_FormFields = new Dorneno.EvdaBex.DornenoProfile(Application, ItemProfileKey,
                        Dorneno.EvdaBex.DornenoProfile.ProfileType.FormFields);
                    m_FormFields.SetMainItem(this);
                    m_FormFields.ShownInAdmin = Application.IsAdminApp;
                    m_FormFields.Load();
                }
                // Runs on every read whose TableLevel differs from the profile's, passing the
                // current row so the profile can adjust its fields to that level.
                if ((TableLevel != m_FormFields.TableLevel))
                {
                    m_FormFields.UpdateTableLevelFields(TableLevel, ItemDataRow);
                }
                return m_FormFields;
            }
        }
    }
}
