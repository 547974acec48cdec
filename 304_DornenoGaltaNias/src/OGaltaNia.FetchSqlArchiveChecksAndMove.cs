/*
 * Loads an item's database row and exposes cached properties built on it: the row itself, its XML,
 * rights, display context, external identifier and signing eligibility. It also decides whether an
 * item may be archived, resets cached state, and moves an item under a new parent. Most cached
 * values use a "not computed" marker, which is an empty string, null or -1. The first read fills
 * the value and Reset puts the marker back. MoveItem first adjusts sequence locks on the old and
 * new parents, then updates and commits the item row and rewrites the ITEMREL link. It then writes
 * an audit record and, for hierarchical books, applies default and linked field values from the
 * new container's profile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : IGaltaNia
    {
        /// <summary>
        /// Sets Sequence on the passed item and returns that same instance, so the argument itself
        /// is changed rather than a copy.
        /// </summary>
        private Dorneno.EvdaBex.Orm.Model.Item JoinItemRelSequence(Dorneno.EvdaBex.Orm.Model.Item i, int iSequence)
        {
            i.Sequence = iSequence;

            return i;
        }

        /// <summary>
        /// Builds a parameterized SELECT of the configured item fields for ItemKey and fills the
        /// "ITEM" table of ds. In two cases it joins ITEMREL so the sequence comes from the
        /// relation row instead of the item row. Exceptions are traced and swallowed, so on failure
        /// ds can stay without an ITEM table.
        /// </summary>
        private void FetchItemDataUsingSql(DataSet ds)
        {
            try
            {
                CommandParameterCollection cmdParams = new CommandParameterCollection();
                // The text ends with WHERE so that the next call can append the ITEM_KEY condition
                // and add its value to cmdParams.
                string sSql = "SELECT " + m_App.Item.ItemFields + " FROM ITEM WHERE";
                m_App.DataConn.AddParamToSqlStatement(ref sSql, ref cmdParams, "ITEM_KEY", string.Empty, "ITEM", ItemKey);

                Index indexHint = Index.DEFAULT;
                string sTableAlias = string.Empty;
                // The type list is searched with surrounding pipes, so only whole names match:
                // "ACTIVITY" is found, but a fragment like "ACTIV" is not, because "|ACTIV|" does
                // not occur. The join also requires a parent key beginning with "AB_".
                if (m_sItemType != null && "|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + m_sItemType + "|") >= 0 && m_sParentItem.StartsWith("AB_"))
                {
                    // Aliasing the relation's SEQUENCE as IT_SEQUENCE keeps the result column name
                    // unchanged, so code reading row["IT_SEQUENCE"] gets the relation's value
                    // without changes.
                    sSql = sSql.Replace("IT_SEQUENCE", "R.SEQUENCE AS IT_SEQUENCE");
                    // The join conditions are appended after the ITEM_KEY condition. Only
                    // relations whose parent type is CONTAINER are kept.
                    sSql = sSql.Replace(" FROM ITEM WHERE ", " FROM ITEM, ITEMREL R WHERE ") + " AND R.CHILD_KEY=ITEM_KEY AND R.PARENT_TYPE='CONTAINER'";
                    m_App.DataConn.AddParamToSqlStatement(ref sSql, ref cmdParams, SqlOp.Equal, "PARENT_KEY"
                        , "R", "ITEMREL", m_sParentItem);
                    sSql += " AND R.ITEMREL_DELETED IS NULL";
                    // The index hint and the alias "R" go to SqlQuery together with the SQL, so
                    // the query layer knows the joined relation table.
                    indexHint = Index.ITEMREL_ITEMKEY_IDX;
                    sTableAlias = "R";
                }

                // Second join case: a CONTACT shown in a window whose main item is its parent. The
                // relation is then restricted to that main item's key and type. DisplayContext
                // creates itself on first read, so these indexer checks never run against a null
                // context.
                if (DisplayContext["WindowName"] != null
                    && DisplayContext["MainItemKey"] != null
                    && DisplayContext["MainItemIsParent"] != null
                    && string.Compare(ItemType, "CONTACT", true) == 0
                    && DornenoGlobal.ConvertNullToBool(DisplayContext["MainItemIsParent"]))
                {
                    // This is a direct cast, so a non-string value raises InvalidCastException,
                    // which the catch below traces, and no query runs.
                    string sMainItemKey = (string)DisplayContext["MainItemKey"];
                    string sParentItemType = Application.Item.GetItemType(sMainItemKey);

                    sSql = sSql.Replace("IT_SEQUENCE", "R.SEQUENCE AS IT_SEQUENCE");
                    sSql = sSql.Replace(" FROM ITEM WHERE ", " FROM ITEM, ITEMREL R WHERE ") + " AND R.CHILD_KEY=ITEM_KEY";
                    m_App.DataConn.AddParamToSqlStatement(ref sSql, ref cmdParams, SqlOp.Equal, "PARENT_TYPE"
                        , "R", "ITEMREL", sParentItemType);
                    m_App.DataConn.AddParamToSqlStatement(ref sSql, ref cmdParams, SqlOp.Equal, "PARENT_KEY"
                        , "R", "ITEMREL", sMainItemKey);

                    sSql += " AND R.ITEMREL_DELETED IS NULL";
                    indexHint = Index.ITEMREL_ITEMKEY_IDX;
                    sTableAlias = "R";
                }

                // GetDataConn picks the read-only connection when the display context is flagged
                // ReadOnly. AddStatementToCache asks the connection to cache this statement.
                GetDataConn().SqlQuery(ds, "ITEM", new SqlCommandParam { Sql = sSql, IndexHint = indexHint, TableAlias = sTableAlias, CmdParams = cmdParams, AddStatementToCache = true });
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Returns the normal connection when there is no display context or its ReadOnly entry
        /// converts to false, which includes a missing entry. Only an explicit true selects
        /// ReadOnlyDataConn.
        /// </summary>
        protected IDornenoDataConn GetDataConn()
        {
            if (DisplayContext == null || DornenoGlobal.ConvertNullToBool(DisplayContext["ReadOnly"]) == false)
            {
                return m_App.DataConn;
            }

            return m_App.ReadOnlyDataConn;
        }

        public DataRow ItemDataRow
        {
            get
            {
                // The expected column count is one lower when SelectableAddressDetails is on. For
                // example, with 40 configured item fields and the feature on, a cached row with 39
                // columns is accepted without a reload.
                int iItemFieldsCount = m_App.Item.ItemFieldsCount - (m_App.Config.FeatureEnabled(Feature.SelectableAddressDetails) ? 1 : 0);

                // A row with too few columns is treated like a missing one and reloaded. The
                // returned value is whatever m_drItem holds afterwards, which can still be null.
                if (m_drItem == null || m_drItem.Table.Columns.Count < iItemFieldsCount)
                {
                    FetchItemData();
                }

                return m_drItem;
            }
        }

        public string ItemXml
        {
            get
            {
                // An empty string means "not serialized yet", so m_sItemXml must never be null
                // when read here.
                if (m_sItemXml.Length == 0)
                {
                    if (m_dsItem == null)
                    {
                        FetchItemData();
                    }

                    // The whole cached dataset is written, every table in it, not only the current
                    // row.
                    StringWriter oSw = new StringWriter();
                    m_dsItem.WriteXml(oSw);
                    m_sItemXml = oSw.ToString();
                }

                return m_sItemXml;
            }
        }

        /// <summary>
        /// Built on first read for the current application user and then reused until Reset sets it
        /// back to null.
        /// </summary>
        public virtual DornenoRights Rights
        {
            get
            {
                if (m_Rights == null)
                {
                    m_Rights = new DornenoRights(m_App, this, m_App.User);
                }

                return m_Rights;
            }
        }

        public string OrderByItemRelExtensionField
        {
            get { return m_sOrderByItemRelExtensionField; }
            set { m_sOrderByItemRelExtensionField = value; }
        }

        public virtual bool UseStrictFilterCondition
        {
            // This is not cached: every read searches the pipe-delimited MainItemTypes for the
            // whole type name and queries the parent's BOL4 field. Both must hold for true.
            get { return Application.MainItemTypes.IndexOf("|" + this.ItemType + "|") >= 0 && DornenoGlobal.ConvertNullToBool(Application.Item.QueryField("BOL4", this.ParentItem)); }
        }

        /// <summary>
        /// This never returns null. Reset clears the context and drops it, and the next read
        /// creates an empty one.
        /// </summary>
        public IGaltaNiaDisplayContext DisplayContext
        {
            get
            {
                if (m_dcDisplayContext == null)
                {
                    m_dcDisplayContext = new OGaltaNiaDisplayContext();
                }

                return m_dcDisplayContext;
            }
        }

        public string RefCopySkipItemTypes
        {
            get { return m_sRefCopySkipItemTypes; }
            // The value is trimmed on assignment, so a null value throws here.
            set { m_sRefCopySkipItemTypes = value.Trim(); }
        }

        public bool AddBookFields
        {
            get { return m_bAddBookFields; }
            set { m_bAddBookFields = value; }
        }

        public Dorneno.DornenoApp.Item.ProgressChanged onLinkItemProgressChanged
        {
            get
            {
                return m_evtOnLinkItemProgressChanged;
            }
            set
            {
                m_evtOnLinkItemProgressChanged = value;
            }
        }

        public string ExternalIdentifier
        {
            get
            {
                // An empty value means "not loaded". GetExternalIdentifier fills both this value
                // and ExternalIdentifierType. If nothing is found, the value stays empty and every
                // later read tries the lookup again.
                if (m_sExternalIdentifier.Length == 0)
                {
                    GetExternalIdentifier();
                }

                return m_sExternalIdentifier;
            }
            set
            {
                m_sExternalIdentifier = value;
            }
        }

        public string ExternalIdentifierType
        {
            get
            {
                if (m_sExternalIdentifierType.Length == 0)
                {
                    GetExternalIdentifier();
                }

                return m_sExternalIdentifierType;
            }
            set
            {
                m_sExternalIdentifierType = value;
            }
        }

        /// <summary>
        /// Splits the IT_EXTID column at its first underscore: the part before becomes the type and
        /// the part after becomes the identifier. For example, "ABC_123_X" gives type "ABC" and
        /// identifier "123_X". Without an underscore, or when the column is not configured, both
        /// stay as they were.
        /// </summary>
        private void GetExternalIdentifier()
        {
            try
            {
                if (ItemDataRow != null && m_App.Config.ExternalIdColumnExists)
                {
                    string sExternalIdFull = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_EXTID"]);
                    int iIndex = sExternalIdFull.IndexOf("_");

                    // With a leading underscore, as in "_5", the type becomes empty and the
                    // identifier "5". An empty type makes the type getter run this lookup again on
                    // each read.
                    if (iIndex > -1)
                    {
                        ExternalIdentifier = sExternalIdFull.Substring(iIndex + 1);// everything after index
                        ExternalIdentifierType = sExternalIdFull.Substring(0, iIndex); // everything before index - 1
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        public bool InheritFolderItemType
        {
            get
            {
                // InheritFolderItemTypes is searched as plain text without delimiters, so any
                // occurrence of the type name inside that list counts as a match.
                return m_App.Item.IsCustomItemType(ItemType) && m_App.Config.InheritFolderItemTypes.IndexOf(ItemType) >= 0;
            }
        }

        public bool CanSign
        {
            get
            {
                try
                {
                    // m_iCanSign is -1 for "not computed", 0 for no and 1 for yes. It is set to 0
                    // before the checks, so any branch that does not reach a yes caches a no.
                    if (m_iCanSign < 0)
                    {
                        m_iCanSign = 0;
                        bool bIsUser = this is IGaltaNiaUser;
                        // Calculate if the current item (CONTACT or USER) can sign a document
                        if (bIsUser || this is IGaltaNiaContact)
                        {
                            // A signer must have lastname and email address
                            if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SURNAME"])) && Dorneno.ADFS.DornenoAppEmail.IsValidEmailAddress(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"])))
                            {
                                // Also mobile phone is required if setting SigningServiceMobilePhoneRequired is enabled
                                if (Application.Config.SigningServiceMobilePhoneRequired)
                                {
                                    // The configured field name differs for users and contacts.
                                    // The value read from that column is normalized before the
                                    // mobile-number check.
                                    string sMobilePhone = bIsUser ? Application.Config.SigningServiceMobilePhoneFieldUser : Application.Config.SigningServiceMobilePhoneFieldContact;

                                    if (SigningService.Client.Validation.PossibleMobileNumber(SigningService.Client.Validation.NormalizePhoneNumber(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sMobilePhone]))))
                                    {
                                        m_iCanSign = 1;
                                    }
                                }
                                else
                                {
                                    m_iCanSign = 1;
                                }
                            }
                        }
                    }

                    // The result is cached until Reset. If an exception occurs after the 0 was
                    // stored, later reads return the cached false without retrying.
                    return m_iCanSign > 0;
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }

                return false;
            }
        }

        public bool CanBeSigned
        {
            get
            {
                try
                {
                    // Uses the same three-state cache as CanSign. Which test applies depends on
                    // whether the item is a blob, a file main item type, a folder or a workflow
                    // link instance.
                    if (m_iCanBeSigned < 0)
                    {
                        m_iCanBeSigned = 0;
                        IGaltaNiaBlob currentBlob = this as IGaltaNiaBlob;
                        // Calculate if the current item (BLOB, FOLDER or WORKFLOWLINKINSTANCE->MAIN_ITEM) can be signed
                        if (currentBlob != null)
                        {
                            // A BLOB can be signed when it isn't already signed and if the extension is allowed
                            if (!currentBlob.IsSignedPDF && Array.IndexOf(Signing.DefaultSavePdfExtensions, currentBlob.Extension) >= 0)
                            {
                                m_iCanBeSigned = 1;
                            }
                        }
                        else
                        {
                            // For file main item types, the item is eligible if at least one
                            // undeleted child BLOB row has a SUBJECT2 value whose extension is
                            // allowed and which is not already signed.
                            if (m_App.FileMainItemTypes.IndexOf("|" + ItemType + "|") >= 0)
                            {
                                using (DataSet ds = new DataSet())
                                {
                                    Application.DataConn.SqlQuery(string.Format("SELECT {0} FROM ITEM WHERE IT_PARENT_KEY={1} AND ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL AND SUBJECT2 IS NOT NULL",
                                        "SUBJECT2", Application.DataConn.SqlEncode(ItemKey)), ds, "ITEM", Index.ITEM_PARENT_KEY_IDX);

                                    if (ds.Tables.Count > 0)
                                    {
                                        foreach (DataRow dr in ds.Tables[0].Rows)
                                        {
                                            // SUBJECT2 is used as a file name. Path.GetExtension
                                            // keeps the dot, so "report.pdf" gives ".PDF" after
                                            // upper-casing.
                                            string sExtension = Path.GetExtension(DornenoGlobal.ConvertNullAndTrim(dr[0])).ToUpper();

                                            if (Array.IndexOf(Signing.DefaultSavePdfExtensions, sExtension) >= 0 && !Application.Blob.IsSignedBlobItemDataRow(dr, true))
                                            {
                                                m_iCanBeSigned = 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this is IGaltaNiaFolder)
                            {
                                // Loop through related documents, check if one of them can be signed
                                string[] sKeys = GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true);

                                // Each related document is loaded and asked for its own
                                // CanBeSigned, which runs that document's own checks. The loop
                                // stops at the first yes.
                                if (sKeys != null)
                                {
                                    foreach (string sDocumentKey in sKeys)
                                    {
                                        if (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, Application, "DOCUMENT") is IGaltaNiaDocument oDocument && oDocument.CanBeSigned)
                                        {
                                            m_iCanBeSigned = 1;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (this is IGaltaNiaWFLinkInstance)
                            {
                                // Check if the main item can be signed
                                IGaltaNia main = ((IGaltaNiaWFLinkInstance)this).MainItem;
                                // A workflow link instance takes its answer from its main item. A
                                // missing main item means no.
                                if (main != null && main.CanBeSigned)
                                {
                                    m_iCanBeSigned = 1;
                                }
                            }
                        }
                    }

                    return m_iCanBeSigned > 0;
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }

                return false;
            }
        }

        public virtual CanArchiveStatusCode CanArchive()
        {
            // The result starts as NO_RIGHTS and is returned unchanged if the right check fails,
            // if a workflow link is active, or if an exception is raised.
            CanArchiveStatusCode eCanArchive = CanArchiveStatusCode.NO_RIGHTS;

            try
            {
                if (Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Archive) && Application.WorkFlow.HasActiveWorkflowLinks(ItemKey) == false)
                {
                    // The item counts as ready when it is processed, or when its profile cannot
                    // record a processed state because there are no form fields, no profile table
                    // or no PROCESSED column.
                    if (IsProcessed || FormFields == null || FormFields.ProfileDataTable == null || FormFields.ProfileDataTable.Columns.Contains("PROCESSED") == false)
                    {
                        eCanArchive = CanArchiveStatusCode.CAN_ARCHIVE;
                        // This comparison is case-sensitive, so only exactly "FOLDER" or a custom
                        // type that inherits folder behaviour takes the linked-documents check.
                        if (string.Compare(ItemType, "FOLDER") == 0 || InheritFolderItemType)
                        {
                            eCanArchive = CanArchiveWithLinkedDocuments();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return eCanArchive;
        }

        /// <summary>
        /// Decides archivability from the folder's exclusive DOCUMENT children. With no children
        /// the result is CAN_ARCHIVE. If any child returns anything other than CAN_ARCHIVE,
        /// including NO_RIGHTS, the result is CAN_NOT_ARCHIVE. An exception leaves NO_RIGHTS.
        /// </summary>
        private CanArchiveStatusCode CanArchiveWithLinkedDocuments()
        {
            CanArchiveStatusCode eCanArchive = CanArchiveStatusCode.NO_RIGHTS;

            try
            {
                // Scan the related Docuemnts and check archive status for each document
                string sRelField = string.Empty;

                // For a type that is neither FOLDER nor custom, the relation field stays empty and
                // is passed as such.
                if (string.Compare(ItemType, "FOLDER", true) == 0)
                {
                    sRelField = "FOLDERDOC1";
                }
                else if (Application.Item.IsCustomItemType(ItemType))
                {
                    // user may override folder type in custom items
                    sRelField = Application.Item.GetRelType(ItemType, "DOCUMENT");
                }

                string sChildren = ExclusiveChildren("DOCUMENT", sRelField);

                if (sChildren.Length > 0)
                {
                    // One DOCUMENT object is reused for every child, and Application and ItemKey
                    // are reassigned on each pass.
                    IGaltaNia oChild = Dorneno.GaltaNia.GaltaNia.GetItemFromType("DOCUMENT");
                    bool bFail = false;
                    string[] sChild = sChildren.Split(new char[] { ',' });

                    for (int i = 0; i < sChild.Length; i++)
                    {
                        if (sChild[i].Length > 0)
                        {
                            // Children arrive as a comma-separated, quoted list. For example,
                            // "'K1','K2'" yields the keys K1 and K2 after the quotes are stripped.
                            // Empty entries are skipped.
                            sChild[i] = sChild[i].Replace("'", string.Empty);
                            oChild.Application = Application;
                            oChild.ItemKey = sChild[i];

                            // A single child that cannot be archived makes the result
                            // CAN_NOT_ARCHIVE. Otherwise the folder gets CAN_ARCHIVE.
                            if (oChild.CanArchive() != CanArchiveStatusCode.CAN_ARCHIVE)
                            {
                                bFail = true;
                                break;
                            }
                        }
                    }

                    if (bFail)
                    {
                        eCanArchive = CanArchiveStatusCode.CAN_NOT_ARCHIVE;
                    }
                    else
                    {
                        eCanArchive = CanArchiveStatusCode.CAN_ARCHIVE;
                    }
                }
                else
                {
                    eCanArchive = CanArchiveStatusCode.CAN_ARCHIVE;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return eCanArchive;
        }

        /// <summary>
        /// Returns every cached value to its "not loaded" marker: empty strings, -1 for the
        /// three-state flags and counts, and null for loaded objects. The next property reads then
        /// query again.
        /// </summary>
        public virtual void Reset()
        {
            m_sItemType = string.Empty;
            m_sParentItem = string.Empty;
            m_sItemProfileKey = string.Empty;
            m_sParentItemProfileKey = string.Empty;
            m_sActItemReference = string.Empty;
            m_sDeleted = string.Empty;
            m_iHasWorkflow = -1;
            m_sHasWorkflow = null;
            m_iHasManualWorkflow = -1;
            m_iExists = -1;
            m_iExistsOrDeleted = -1;
            m_dsItem = null;
            m_drItem = null;
            m_Rights = null;
            m_sChildType = string.Empty;
            m_sItemType2 = string.Empty;
            m_FormFields = null;
            m_ListFields = null;
            m_sCheckOutUser = null;
            m_sStringKey = null;
            m_sRelItemType = null;
            m_sFirstLinkedItemKey = string.Empty;
            m_sFolderTab = string.Empty;
            m_htPreviousMultiLevelTableValues = null;
            m_iUnfilteredRecordCount = -1;
            m_sCountSql = string.Empty;

            // The context is cleared before it is dropped, so any other holder of the same
            // reference also sees it emptied.
            if (m_dcDisplayContext != null)
            {
                m_dcDisplayContext.Clear();
                m_dcDisplayContext = null;
            }

            m_bpBookProperties = App.BookProperty.Invalid;

            m_diParent = null;
            m_iCanSign = -1;
            m_iCanBeSigned = -1;
            m_sXmlData = null;
        }

        /// <summary>
        /// Passes a false renumber flag, so the item keeps its current sequence number under the
        /// new parent.
        /// </summary>
        public virtual bool MoveItem(string sNewParentkey, string sParentType, string sChildType)
        {
            bool bDummy = false;
            return MoveItem(sNewParentkey, sParentType, sChildType, ref bDummy);
        }

        /// <summary>
        /// Uses an empty parent type, so the later ITEMREL update is not filtered by PARENT_TYPE.
        /// The item's own type serves as the child type.
        /// </summary>
        public virtual bool MoveItem(string sNewParentKey, ref bool bRenumber)
        {
            return this.MoveItem(sNewParentKey, string.Empty, this.ItemType, ref bRenumber);
        }

        /// <summary>
        /// Moves the item under sNewParentKey. It returns true only when the ITEMREL update changes
        /// at least one row. A new key equal to the current parent, compared case-insensitively
        /// after trimming, does nothing and returns false.
        /// </summary>
        public virtual bool MoveItem(string sNewParentKey, string sParentType, string sChildType, ref bool bRenumber)
        {
            bool bRetVal = false;

            try
            {
                string sSql = string.Empty;
                // The sequence is read before anything changes. It is the old number, kept as
                // iCurrSequence for releasing locks and for the audit text.
                long iSequence = DornenoGlobal.ConvertNullToInt64(ItemDataRow["IT_SEQUENCE"]);
                bool bUpdateItemSequence = false;

                sNewParentKey = sNewParentKey.Trim();
                string sCurrParentKey = this.ParentItem;
                if (string.Compare(sNewParentKey, sCurrParentKey, true) != 0)
                {
                    // If sequence column was populated for the given item, decrement the current lock on current parent
                    string sCurrParentItemProfileKey = this.ItemProfileKey;

                    long iCurrSequence = iSequence;
                    // The item's number is released on the old parent before one is taken on the
                    // new parent.
                    m_App.Lock.DecrementLockValue(this.ParentItem, this.ItemType, "", iCurrSequence);

                    // With bRenumber the new parent hands out a fresh sequence. Otherwise the same
                    // number is reserved on the new parent.
                    if (bRenumber)
                    {
                        iSequence = m_App.Lock.GetNewSequence(sNewParentKey, sChildType, m_App.User.UserName);
                    }
                    else
                    {
                        m_App.Lock.UpdateLockOnItemUndelete(sNewParentKey, sChildType, string.Empty, m_App.User.UserName, iSequence);
                    }

                    IGaltaNiaContainer oNewParent = null;

                    // If the given item is moved from the hierarchical book to its own virtual DocumentBook or vise versa,
                    // ensure that the folder gets renumbered apropriately.
                    if (this.Container != null && string.Compare(this.Container.ItemType, "CONTAINER", true) == 0 && string.Compare(sCurrParentKey, this.Container.ItemKey) == 0)
                    {
                        string sCurrRootBookKey = string.Empty;
                        string sNewRootBookKey = string.Empty;

                        IGaltaNiaContainer oCurrParent = this.Container;

                        // When multi-container books are not allowed, a contact keeps its old
                        // container as the "new" parent. Both root book keys then come out equal,
                        // so the same-structure path is taken.
                        if (m_App.Config.AllowMultiConBook == false && string.Compare(ItemType, "CONTACT", true) == 0)
                        {
                            oNewParent = oCurrParent;
                        }
                        else
                        {
                            oNewParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sNewParentKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                        }

                        if (oCurrParent.IsHierarchicalBook)
                        {
                            sCurrRootBookKey = oCurrParent.HierarchicalRootBookKey;
                        }

                        if (oNewParent.IsHierarchicalBook)
                        {
                            sNewRootBookKey = oNewParent.HierarchicalRootBookKey;
                        }

                        // The ELEVATERIGHTSFORDOC flag is copied to the new parent's context
                        // before its Rights are read just below.
                        oNewParent.DisplayContext["ELEVATERIGHTSFORDOC"] = DornenoGlobal.ConvertNullToBool(DisplayContext["ELEVATERIGHTSFORDOC"]);

                        // This is the only early return inside the move. It comes after the parent
                        // lock was decremented and the new sequence taken, so both are given back.
                        if (oNewParent.IsExclusiveDocumentBook && oNewParent.Rights.MayEdit == false)
                        {
                            Trace.WriteLine(string.Format("Insufficient rights to change ExclusiveDocumentBook, User: {0} container key: {1}", m_App.User.UserName, sNewParentKey), "WARNING");
                            // Gives back the sequence taken on the new parent and reserves the old
                            // number on the old parent again. ParentItem still holds the old key
                            // at this point.
                            m_App.Lock.DecrementLockValue(sNewParentKey, sChildType, "", iSequence);
                            m_App.Lock.UpdateLockOnItemUndelete(this.ParentItem, this.ItemType, string.Empty, m_App.User.UserName, iCurrSequence);
                            return false;
                        }

                        // Renumbering is not necessary when TGV structure is not changed at all
                        if (string.Compare(sCurrRootBookKey, sNewRootBookKey, true) == 0)
                        {
                            if (this is IGaltaNiaFolder oCurrFolder)
                            {
                                // Fastdoc and Fastcase should be able to sync with document if related by manual link.
                                // Only when two bookstructure are the same and original parent is using Exclusive documentbook.
                                string[] sKeys = oCurrParent.GetRelItemKeys("CONTAINER", "FOLDEXCLDOCBOOK", true);

                                if (sKeys != null && sKeys.Length > 0)
                                {
                                    // Only repositioning folders is supported for now
                                    string[] sDocKeys = GetRelItemKeys("DOCUMENT", "FOLDERDOC1", true);

                                    if (sDocKeys != null && sDocKeys.Length > 0)
                                    {
                                        // The old parent's root exclusive document book serves as
                                        // a fallback target. Documents already in that book are
                                        // left where they are.
                                        string orRootExclusiveDocBookKey = oCurrParent.RootExclusiveDocumentBook == null ? string.Empty : oCurrParent.RootExclusiveDocumentBook.ItemKey;
                                        string[] destDocBookKeys = oNewParent.GetRelItemKeys("CONTAINER", "FOLDEXCLDOCBOOK", true);

                                        // When destination doesn't have AUTO-FOLDDOC, document maybe moved to original bookstructure like old chain
                                        if (destDocBookKeys == null || destDocBookKeys.Length == 0) destDocBookKeys = new string[] { orRootExclusiveDocBookKey };

                                        // The query text ends with "=", and each lookup appends
                                        // the encoded, upper-cased book name to find a destination
                                        // book whose TEXT1 matches.
                                        string sSqlWithDestBook = "SELECT ITEM_KEY FROM ITEM WHERE " + DornenoGlobal.GetFilterQueryFromKeyBatch(new List<string>(destDocBookKeys), m_App.DataConn.DbType, true, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.Or, string.Empty) + " AND " + m_App.DataConn.UpperWhenNeeded("TEXT1") + "=";
                                        // Maps each upper-cased book name to the key that was
                                        // found, so each distinct name is queried only once. A
                                        // name with no match maps to the root exclusive book key.
                                        Dictionary<string, string> htBookName2Key = new Dictionary<string, string>();

                                        foreach (string key in sDocKeys)
                                        {
                                            IGaltaNiaDocument currDoc = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(key, m_App, "DOCUMENT") as IGaltaNiaDocument;

                                            int idx = Array.IndexOf(sKeys, currDoc.ContainerItemKey);

                                            if (idx >= 0)
                                            {
                                                string destination = sKeys[idx];

                                                if (destination != orRootExclusiveDocBookKey)
                                                {
                                                    string currDestBookName = m_App.Item.BookName(destination).ToUpper();
                                                    string destBookKey;

                                                    if (!htBookName2Key.TryGetValue(currDestBookName, out destBookKey))
                                                    {
                                                        destBookKey = m_App.DataConn.SqlFirstString(sSqlWithDestBook + m_App.DataConn.SqlEncode(currDestBookName));
                                                        if (destBookKey.Length == 0) destBookKey = orRootExclusiveDocBookKey;
                                                        htBookName2Key.Add(currDestBookName, destBookKey);
                                                    }

                                                    // A document is moved only when a target was found
                                                    // and differs from its current book. The recursive
                                                    // MoveItem keeps the document's own sequence.
                                                    if (destBookKey.Length > 0 && destBookKey != destination)
                                                    {
                                                        bool bRenumberDoc = false;
                                                        currDoc.MoveItem(destBookKey, "CONTAINER", "DOCUMENT", ref bRenumberDoc);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // When renumbering inside the same root book, a GLOBALNUM lock is
                                // released with sequence 0 and a new global number replaces
                                // iSequence. This step applies only to folders.
                                if (bRenumber)
                                {
                                    if (sCurrRootBookKey.Length > 0)
                                    {
                                        m_App.Lock.DecrementLockValue(sCurrRootBookKey, "GLOBALNUM", string.Empty, 0);
                                    }

                                    if (sNewRootBookKey.Length > 0)
                                    {
                                        iSequence = m_App.Lock.GetNewSequence(sNewRootBookKey, "GLOBALNUM", m_App.User.UserName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the root book changes, the old global number is released using
                            // the old sequence. A number on the new root is then either freshly
                            // taken or reserved, depending on bRenumber.
                            if (sCurrRootBookKey.Length > 0)
                            {
                                m_App.Lock.DecrementLockValue(sCurrRootBookKey, "GLOBALNUM", "", iCurrSequence);
                            }

                            if (sNewRootBookKey.Length > 0)
                            {
                                if (bRenumber)
                                {
                                    iSequence = m_App.Lock.GetNewSequence(sNewRootBookKey, "GLOBALNUM", m_App.User.UserName);
                                }
                                else
                                {
                                    m_App.Lock.UpdateLockOnItemUndelete(sNewRootBookKey, "GLOBALNUM", string.Empty, m_App.User.UserName, iSequence);
                                }
                            }
                        }

                        // The ITEMREL sequence is rewritten only on this container path with
                        // renumbering. On other paths only the item row's sequence changes.
                        bUpdateItemSequence = bRenumber;
                    }

                    // If the display context's ParentKey differs from the current parent,
                    // ParentItem is set before Commit. Otherwise it is set right after Commit.
                    bool bNewSubCaseNeedToCopyFields = string.Compare(DornenoGlobal.ConvertNullAndTrim(DisplayContext["ParentKey"]), ParentItem, true) != 0;
                    if (bNewSubCaseNeedToCopyFields)
                    {
                        ParentItem = sNewParentKey;
                    }

                    ItemDataRow["IT_PARENT_KEY"] = sNewParentKey;
                    ItemDataRow["IT_SEQUENCE"] = iSequence;
                    ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString();
                    // Auditing is switched off across the commit and switched back on after the
                    // ITEMREL update. The move is recorded by the AuditRecord call below.
                    ShouldAudit = false;

                    // These flags are set before Commit and are not reset within this method.
                    DisplayContext["MOVEITEM"] = true;
                    DoNotUpdateItemCreatedNullValue = true;

                    if (m_App.Config.UnlinkOldWorkflowOnMoveItem)
                    {
                        // If workflows are linked to the item, unlink them
                        m_App.WorkFlow.UnlinkWorkflowsFromMainItem(this);
                    }

                    // Fields of the new container's profile are split into those absent from and
                    // those present in the old parent's profile key.
                    DornenoStringList dslNewFields = new DornenoStringList(false, true, '|');
                    DornenoStringList dslFoundFields = new DornenoStringList(false, true, '|');
                    DornenoProfile profile = null;

                    // Based on the book profile, check if there are any default field values
                    if (Container.IsHierarchicalBook && Container.ItemProfileKey.Length > 0 && Application.AppId.StartsWith(CONNECT_))
                    {
                        string[] sFields = Container.ItemProfileKey.Split('|');

                        foreach (string sField in sFields)
                        {
                            // This is a substring test, so a field name that appears inside any
                            // longer name in the old key counts as found.
                            if (sCurrParentItemProfileKey.IndexOf(sField) < 0)
                            {
                                dslNewFields.AddStringToList(sField);
                            }
                            else
                            {
                                dslFoundFields.AddStringToList(sField);
                            }
                        }

                        if (dslNewFields.HasValues)
                        {
                            profile = new DornenoProfile(Application, dslNewFields.ToString(), DornenoProfile.ProfileType.ItemFields);
                            profile.Load();

                            if (profile.Contains("BOL1"))
                            {
                                ItemDataRow["BOL1"] = profile["BOL1", true].DefaultValue;
                            }
                        }
                    }

                    Commit();
                    if (!bNewSubCaseNeedToCopyFields)
                    {
                        ParentItem = sNewParentKey;
                    }

                    String sItemParentKeyCacheKey = ItemKey + ".ITEMPARENT";
                    // The in-memory parent entry is updated whether or not the ITEMREL update
                    // below succeeds.
                    m_App.Cache.InMemoryCache[sItemParentKeyCacheKey] = ParentItem;

                    // Receives the old parent key, because ParentItem already holds the new one at
                    // this point.
                    UpdateBlobScanBookReferences(sCurrParentKey);

                    // The resulting SQL has the form "UPDATE ITEMREL SET
                    // PARENT_KEY=new[,SEQUENCE=n] WHERE PARENT_KEY=old AND CHILD_KEY=item[ AND
                    // PARENT_TYPE=type] AND ITEMREL_DELETED IS NULL".
                    sSql = "UPDATE ITEMREL SET PARENT_KEY=" + m_App.DataConn.SqlEncode(sNewParentKey);

                    if (bUpdateItemSequence)
                    {
                        sSql += ",SEQUENCE=" + iSequence.ToString();
                    }

                    sSql += " WHERE PARENT_KEY=" + m_App.DataConn.SqlEncode(sCurrParentKey) + " AND CHILD_KEY=" + m_App.DataConn.SqlEncode(ItemKey);

                    if (sParentType.Length > 0)
                    {
                        sSql += " AND PARENT_TYPE=" + m_App.DataConn.SqlEncode(sParentType);
                    }
                    sSql += " AND ITEMREL_DELETED IS NULL";

                    // Any affected row counts as success. The item row was already committed
                    // above, whatever this result is.
                    if (m_App.DataConn.SqlExec(sSql) > 0)
                    {
                        bRetVal = true;
                    }

                    if (bRetVal)
                    {
                        // The moved-from key and the MOVEITEMPARENT cache flag are recorded only
                        // when the relation was actually rewritten.
                        DisplayContext["ITEMMOVEDFROMPARENTKEY"] = sCurrParentKey;
                        sItemParentKeyCacheKey = ItemKey + ".MOVEITEMPARENT";
                        m_App.Cache.InMemoryCache[sItemParentKeyCacheKey] = true;
                    }

                    string sParentItemCacheKey = "GetParentContFromKey|" + ItemKey + "|" + ItemType;

                    // The parent cache entry is set to the new key even when the relation update
                    // changed no rows.
                    Application.Item.DataCache.Add(sParentItemCacheKey, sNewParentKey);
                    ShouldAudit = true;

                    // Book names supplied in the display context take precedence; otherwise the
                    // names are looked up from the parent keys. Both are cast directly, so a
                    // non-string value throws.
                    string sMoveFrom = (string)DisplayContext["MoveFrom"];
                    if (string.IsNullOrEmpty(sMoveFrom))
                    {
                        sMoveFrom = Application.Item.BookName(sCurrParentKey);
                    }

                    string sMoveTo = (string)DisplayContext["MoveTo"];
                    if (string.IsNullOrEmpty(sMoveTo))
                    {
                        sMoveTo = Application.Item.BookName(sNewParentKey);
                    }

                    // Produces, for example, "<FROM>Old book/3</FROM>" and "<TO>New book/7</TO>",
                    // using the old sequence and the final one, which may equal the old number
                    // when no renumbering took place.
                    string sAuditData = "<MOVE>" + Environment.NewLine +
                        "<FROM>" + sMoveFrom + "/" + iCurrSequence.ToString() + "</FROM>" + Environment.NewLine +
                        "<TO>" + sMoveTo + "/" + iSequence.ToString() + "</TO>" + Environment.NewLine +
                        "</MOVE>";

                    Application.AuditRecord("ITEM", ItemKey, App.AuditType.ReorganizeItems, string.Empty, Index.DEFAULT, sAuditData, true);

                    // The cached parent is replaced only when the container path resolved a new
                    // parent object.
                    if (oNewParent != null)
                    {
                        m_diParent = oNewParent;
                    }

                    // After the commit, default values are applied from fields that the new
                    // container's profile has but the old parent's profile key lacks. Unlike the
                    // earlier step, this one runs for every application ID.
                    if (Container.IsHierarchicalBook && Container.ItemProfileKey.Length > 0)
                    {
                        // Based on the book profile, check if there are any default field values
                        string[] sFields = Container.ItemProfileKey.Split('|');
                        dslNewFields = new DornenoStringList(false, true, '|');
                        dslFoundFields = new DornenoStringList(false, true, '|');

                        foreach (string sField in sFields)
                        {
                            if (sCurrParentItemProfileKey.IndexOf(sField) < 0)
                            {
                                dslNewFields.AddStringToList(sField);
                            }
                            else
                            {
                                dslFoundFields.AddStringToList(sField);
                            }
                        }

                        if (dslNewFields.HasValues)
                        {
                            profile = new DornenoProfile(Application, dslNewFields.ToString(), DornenoProfile.ProfileType.ItemFields);
                            profile.Load();

                            // Fields already known from the old profile are removed by name, so
                            // their current values are not overwritten with defaults.
                            if (dslFoundFields.HasValues)
                            {
                                DornenoProfile oKeepFields = new DornenoProfile(Application, dslFoundFields.ToString(), DornenoProfile.ProfileType.ItemFields);
                                oKeepFields.Load();

                                foreach (DornenoField field in oKeepFields)
                                {
                                    int index = profile.IndexOf(field.Field);
                                    if (index >= 0)
                                    {
                                        profile.RemoveAt(index);
                                    }
                                }
                            }

                            if (Application.AppId.StartsWith(CONNECT_))
                            {
                                // The loop runs backwards, so RemoveAt does not shift entries that
                                // have not been visited yet.
                                for (int index = profile.Count - 1; index >= 0; index--)
                                {
                                    DornenoField field = profile[index];

                                    // Don't update the default values if they are already exists.
                                    if (field.DefaultValue.Length > 0 && DornenoGlobal.ConvertNullAndTrim(ItemDataRow[field.Field]).Length > 0)
                                    {
                                        profile.RemoveAt(index);
                                    }
                                }
                            }

                            // Update the default values
                            string emptyStr = "";
                            // The string passed by reference is a throwaway local whose value is
                            // not used afterwards.
                            UpdateDefaultFields(ref emptyStr, sNewParentKey, false, profile);

                            DisplayContext["DEFAULTFIELDSUPDATED"] = true;
                            DisplayContext["UPDATEWFMACROS"] = true;
                            // The cached instance is dropped, so later lookups of this key load
                            // the moved item again.
                            Dorneno.GaltaNia.GaltaNia.RemoveIGaltaNiaFromExpiringCache(ItemKey, m_App);
                            UpdateLinkedWFMacros();

                            string sLinkedAddressKey = GetLinkedItemKeyFromFieldValue("ADDRESS");
                            string sLinkedContactKey = GetLinkedItemKeyFromFieldValue("CONTACT");
                            string sLinkedMainCaseKey = GetLinkedItemKeyFromFieldValue("FOLDER");

                            // For a new sub-case, the parent main case named in the display
                            // context copies its fields into this item, which is cast to a folder.
                            if (DornenoGlobal.ConvertNullToBool(DisplayContext["IsNewSubCase"]))
                            {
                                var sParentMainCaseKey = DornenoGlobal.ConvertNullAndTrim(DisplayContext["ParentMainCase"]);
                                if (!string.IsNullOrEmpty(sParentMainCaseKey))
                                {
                                    if (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentMainCaseKey, Application, "FOLDER") is IGaltaNiaFolder oParentMainCase)
                                    {
                                        oParentMainCase.CopyFieldsFromMainCase((IGaltaNiaFolder)this);
                                    }
                                }
                            }

                            bool bFoundLinkedMainCase = false;
                            // A document in an exclusive document book with no linked FOLDER field
                            // uses its only related folder, through FOLDERDOC1, as its main case.
                            // Zero or several related folders leave it unset.
                            if (sLinkedMainCaseKey.Length == 0 && string.Compare(ItemType, "DOCUMENT", true) == 0 && Container.IsExclusiveDocumentBook)
                            {
                                string[] keys = GetRelItemKeys("FOLDER", "FOLDERDOC1", false);

                                if (keys != null && keys.Length == 1)
                                {
                                    sLinkedMainCaseKey = keys[0];
                                    bFoundLinkedMainCase = true;
                                    profile.SetMainItem(this);
                                }
                            }

                            // A fresh, default relation-type object is passed to every
                            // CopyLinkFields call below.
                            Dorneno.GaltaNia.GaltaNia.RelTypeInfo oDummyRelTypeInfo = new Dorneno.GaltaNia.GaltaNia.RelTypeInfo();
                            if (sLinkedAddressKey.Length > 0)
                            {
                                CopyLinkFields(sLinkedAddressKey, false, false, oDummyRelTypeInfo, profile);
                            }

                            if (sLinkedContactKey.Length > 0)
                            {
                                CopyLinkFields(sLinkedContactKey, false, false, oDummyRelTypeInfo, profile);
                            }

                            if (sLinkedMainCaseKey.Length > 0)
                            {
                                // bFoundLinkedMainCase tells CopyLinkFields whether the folder key
                                // came from the relation lookup above rather than from a field
                                // value.
                                CopyLinkFields(sLinkedMainCaseKey, false, bFoundLinkedMainCase, oDummyRelTypeInfo, profile);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are traced and swallowed. Steps already done, such as lock changes or
                // the commit, are not undone here, and the method returns whatever bRetVal held at
                // that point.
                Trace.WriteLine(e);
            }

            return bRetVal;
        }
    }
}
