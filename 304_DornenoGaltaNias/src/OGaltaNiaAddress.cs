/*
 * Implements the address item type on top of OGaltaNia. Deleting an address marks as deleted the
 * children whose only primary parent it is, then deletes itself, and in single-book mode
 * re-parents or deletes each contact whose IT_PARENT_KEY points at it. MergeAddress folds other
 * addresses into this one: it moves their contacts, child links and memos across, repoints their
 * ITEMREL parent links, and then deletes them. The link and unlink overrides keep a contact's
 * IT_PARENT_KEY in step with its ADRCON1 links when Application.Config.AllowMultiConBook is off.
 * Commit refreshes the company lock value. A lazily cached query looks for sibling addresses with
 * identical fields. All data access goes through Application.DataConn using SQL strings built in
 * place.
 */
using System;
using System.Diagnostics;
using System.Data;

using global::Dorneno.DornenoApp;
using global::Dorneno.DornenoApp.Db;
using global::Dorneno.EvdaBex;
using global::Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Summary description for OGaltaNiaAddress.
    /// </summary>
    public partial class OGaltaNiaAddress : OGaltaNia, IGaltaNiaAddress
    {
        /// <summary>
        /// Cache for DuplicateAddressKey. While it is empty, every read of that property runs the
        /// lookup query again, so a query that finds nothing is never cached.
        /// </summary>
        private string m_sDuplicateAddressKey = string.Empty;

        public OGaltaNiaAddress()
        {
        }

        /// <summary>
        /// Passes a null App on to the two-argument constructor, which hands the key and App to the
        /// base.
        /// </summary>
        public OGaltaNiaAddress(string sItemKey)
            : this(sItemKey, null)
        {
        }

        public OGaltaNiaAddress(string sItemKey, Dorneno.DornenoApp.App app)
            : base(sItemKey, app)
        {
        }

        /// <summary>
        /// Delete the current item.  Cascade the delete operation to all items that this item
        /// is the primary parent of.  This will delete all contacts belonging to this address.
        /// </summary>
        public virtual void DeleteItem()
        {
            // One timestamp is taken for the whole cascade, so the children, their relations and
            // this item are all marked with the same deletion value by DeleteItem(string).
            string sTimeStamp = Application.DataConn.DateToSql(DateTime.Now, true);
            this.DeleteItem(sTimeStamp);
        }

        public virtual string ItemType
        {
            // Always reports ADDRESS; the empty setter discards anything assigned.
            get { return "ADDRESS"; }
            set { }
        }

        /// <summary>
        /// Delete this address item
        /// </summary>
        /// <param name="sTimeStamp"></param>
        public virtual void DeleteItem(string sTimeStamp)
        {
            // Order matters here: children are marked first, then this item through the base, and
            // only then are direct contacts relinked, since that last step looks up the contacts'
            // remaining address links.
            string sItemKeys = string.Empty;
            string sSql;
            string sChild;
            string sId;
            int iParentRelCount;
            DataSet dsPc;
            
            // An item that is not stored marks nothing and also skips the contact relinking at the
            // end.
            if (Exists == false)
                return;

            // find all items which this item is the primary parent of
            sItemKeys = PrimaryRelatedItems();

            // The key list is placed straight after IN below, so it must already be a
            // parenthesised list. A null or empty result skips the child cascade but still deletes
            // this item.
            if ((sItemKeys != null) && (sItemKeys.Length > 0))
            {
                // check each child to see if there are other primary parents for it....we don't
                // want to delete the child if this is the case.
                dsPc = new DataSet("CHILDREN");
                // Counts, for each child, its active primary parent relations. A count of 1 means
                // this item is that child's only primary parent.
                sSql = "SELECT COUNT(*) AS CNT, CHILD_KEY FROM ITEMREL WHERE CHILD_KEY IN " + sItemKeys;
                sSql = sSql + " AND PRIMARY_REL='1' AND ITEMREL_DELETED IS NULL GROUP BY CHILD_KEY";
                Application.DataConn.SqlQuery(sSql, dsPc, "ITEMREL");
                if (dsPc.Tables["ITEMREL"].Rows.Count > 0)
                {
                    // sItemKeys is reused to build a new parenthesised list holding only
                    // sole-parent children. For example, child A with count 1 and child B with
                    // count 2 yield a list containing only A.
                    sItemKeys = "(";
                    for (int i = 0; i < dsPc.Tables["ITEMREL"].Rows.Count; i++)
                    {
                        iParentRelCount = 0;
                        try
                        {
                            // A missing or non-numeric count stays 0, so that child is kept rather
                            // than deleted.
                            iParentRelCount = System.Convert.ToInt32(dsPc.Tables["ITEMREL"].Rows[i]["CNT"]);
                        }
                        catch {}

                        // if this child is only related to only this item then delete it...
                        // otherwise ignore it.
                        if (iParentRelCount == 1)
                        {
                            // Adds a separator before every key except the first, detected by the
                            // list still being just the opening bracket.
                            if (string.Compare(sItemKeys, "(") != 0)
                                sItemKeys = sItemKeys + ",";
                            sItemKeys = sItemKeys + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dsPc.Tables["ITEMREL"].Rows[i]["CHILD_KEY"]));
                        }
                    }
                    // If no child qualified, the list ends as "()" and the three updates below are
                    // skipped.
                    sItemKeys = sItemKeys + ")";

                    // if there are items to be deleted, then delete them.
                    if (string.Compare(sItemKeys, "()") != 0)
                    {
                        // delete the child items
                        sSql = "UPDATE ITEM SET ITEM_DELETED=" + sTimeStamp + " WHERE ITEM_KEY IN " + sItemKeys + " AND ITEM_DELETED IS NULL";
                        // The children are marked deleted first. Next come the relations where
                        // they are parents, then every relation pointing at them, which includes
                        // the link from this item.
                        Application.DataConn.SqlExec(sSql);

                        // delete the child item relations
                        sId = "UPDATE ITEMREL SET ITEMREL_DELETED=" + sTimeStamp + " WHERE PARENT_KEY IN " + sItemKeys + " AND ITEMREL_DELETED IS NULL";
                        Application.DataConn.SqlExec(sId);


                        // delete the item relations
                        sId = "UPDATE ITEMREL SET ITEMREL_DELETED=" + sTimeStamp + " WHERE CHILD_KEY IN " + sItemKeys + " AND ITEMREL_DELETED IS NULL";
                        Application.DataConn.SqlExec(sId);
                    }
                }
            }

            // delete yourself
            base.DeleteItem(sTimeStamp);

            // relink or delete the contacts that have this address as their direct parent
            if (!Application.Config.AllowMultiConBook)
            {
                // Contacts whose IT_PARENT_KEY is this address are handled only in single-book
                // mode, one at a time, after this item has already been marked deleted.
                DataSet dataset = GetDirectLinkedContacts();
                // Tables.Count guards the case where the query threw and no table was added to the
                // returned set.
                if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables["CONTACT_ITEMKEYS"].Rows.Count > 0)
                {
                    foreach (DataRow dr in dataset.Tables["CONTACT_ITEMKEYS"].Rows)
                    {
                        // An empty key is ignored by ModifyDirectContactParentKey.
                        string sContactKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        ModifyDirectContactParentKey(sContactKey);
                    }
                }
            }
        }

        /// <summary>
        /// Points the contact's IT_PARENT_KEY at the first of its active ADDRESS relations and
        /// commits it, or deletes the contact when it has none. Exceptions are traced and
        /// swallowed, so the loop in DeleteItem continues with the next contact.
        /// </summary>
        private void ModifyDirectContactParentKey(string sContactKey)
        {
            try
            {
                if (sContactKey != null && sContactKey.Length > 0)
                {
                    OGaltaNiaContact oContact = new OGaltaNiaContact(sContactKey, this.Application);
                    if (oContact != null)
                    {
                        Dorneno.GaltaNia.GaltaNia oContactItem = oContact;
                        // Only the contact's active relations to ADDRESS items are collected,
                        // using the fixed flag false and ItemRelIncludeRecords.ACTIVE.
                        string[] itemKeys = oContactItem.GetRelItemKeys("ADDRESS", false, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.ACTIVE);
                        if (itemKeys != null && itemKeys.Length > 0)  // link address contact to another address contact.
                        {
                            // When several addresses remain linked, only the first returned key
                            // becomes the new parent.
                            oContactItem.ItemDataRow["IT_PARENT_KEY"] = itemKeys[0];
                            oContactItem.Commit();
                        }
                        else
                        {
                            // if there is no address link, we are allowed to relink them, so just delete the contact.
                            oContact.DeleteItem();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only traced; the contact keeps whatever state it had reached.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the direct-link contacts 
        /// </summary>
        /// <returns></returns>
        internal DataSet GetDirectLinkedContacts()
        {
            // The DataSet is returned even when the query throws, possibly with no tables, so
            // callers must check Tables.Count before indexing.
            DataSet dataSetItem = new DataSet("CONTACT_ITEMKEYS");
            try
            {
                // Selects live CONTACT items whose IT_PARENT_KEY is this item. ITEMREL is not
                // consulted, so only the direct parent field counts.
                string sSqlQuery1 = "SELECT" +
                                   "\tITEM_KEY FROM" +
                                   "\tITEM WHERE ITEMTYPE_KEY = 'CONTACT'" +
                                   " AND IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) +
                                   " AND ITEM_DELETED IS NULL";

                Application.DataConn.SqlQuery(sSqlQuery1, dataSetItem, "CONTACT_ITEMKEYS", Index.CIDX);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return dataSetItem;
        }

        public DataSet GetContacts()
        {
            // Unlike GetDirectLinkedContacts, this joins through ITEMREL and lists live contacts
            // that have a live relation from this item. The rows land in table "ITEM", sorted by
            // surname then first name. Exceptions are not caught here.
            DataSet dataSetItem = new DataSet("ITEMS");
            string sSqlQuery1 = "SELECT\tITEM_KEY, FIRSTNAME, SURNAME, SALUTATION, INITIALS" +
                               " FROM\tITEM, ITEMREL" +
                               " WHERE ITEM.ITEMTYPE_KEY = 'CONTACT' AND" +
                               " ITEM.ITEM_KEY = ITEMREL.CHILD_KEY AND" +
                               " ITEMREL.PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) +
                               " AND ITEM.ITEM_DELETED IS NULL" +
                               " AND ITEMREL.ITEMREL_DELETED IS NULL" +
                               " ORDER BY SURNAME, FIRSTNAME ";

            Application.DataConn.SqlQuery(sSqlQuery1, dataSetItem, "ITEM");
            return dataSetItem;
        }

        /// <summary>
        /// sAdrKeys is a '|'-separated key list, and this item's own key is skipped wherever it
        /// appears. If an undo transaction is running, undo SQL is queued before each bulk update.
        /// Returns false only when an exception is caught.
        /// </summary>
        public bool MergeAddress(string sAdrKeys)
        {
            string sSql = string.Empty;
            string sAdrKeysWithQuota = string.Empty;

            try
            {
                // Can not merge no addresses
                if (sAdrKeys.Length == 0)
                    return true;

                // Get Address Keys With Qoute
                foreach (string key in sAdrKeys.Split('|'))
                {
                    // For example, "A|B|C" called on item B gives the encoded keys of A and C
                    // joined by a comma, for use inside IN (...).
                    if (key != ItemKey)
                    {
                        sAdrKeysWithQuota += ((sAdrKeysWithQuota.Length > 0) ? "," : "") + Application.DataConn.SqlEncode(key);
                    }
                }

                // Direct contacts, those whose IT_PARENT_KEY is a merged address, are moved to
                // this item only in single-book mode.
                if (!Application.Config.AllowMultiConBook)
                {
                    // Update all primary links to this item (and to be deleted Addresses)
                    sSql = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + "WHERE IT_PARENT_KEY IN (" +
                        sAdrKeysWithQuota + ") AND ITEMTYPE_KEY = 'CONTACT' AND ITEM_DELETED IS NULL";

                    // One undo UPDATE per affected contact, restoring its old IT_PARENT_KEY, is
                    // queued. This has to happen before the bulk update below overwrites those
                    // values.
                    if (Application.DataConn.UndoTransactionInProgress)
                    {
                        string sUndoSql = "SELECT ITEM_KEY, IT_PARENT_KEY FROM ITEM WHERE IT_PARENT_KEY IN (" + sAdrKeysWithQuota + ") AND ITEMTYPE_KEY = 'CONTACT' AND ITEM_DELETED IS NULL";
                        DataSet ds = new DataSet();
                        Application.DataConn.SqlQuery(sUndoSql, ds, "ITEM", Index.CIDX);
                        if (ds.Tables.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                sUndoSql = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["IT_PARENT_KEY"]));
                                sUndoSql += " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]));
                                Application.DataConn.AppendUndoTransaction(sUndoSql);

                            }
                        }
                    }
                    // Runs after the undo capture, re-parenting every live contact of the merged
                    // addresses in a single statement.
                    Application.DataConn.SqlExec(sSql, Index.CIDX);
                }

                // Remove links which would already be there after merge / update
                this.RemoveClashedLinks(sAdrKeys);

                // Runs after RemoveClashedLinks, then moves each merged address's CONTACT,
                // DOCUMENT, FOLDER, LBCATALOG and TABLECON children and its memo onto this item.
                foreach (string key in sAdrKeys.Split('|'))
                {
                    if (key != ItemKey)
                    {
                        // Move child items
                        MergeChildItemsPreserveSequence("CONTACT", key, true);
                        MergeChildItemsPreserveSequence("DOCUMENT", key, true);
                        MergeChildItemsPreserveSequence("FOLDER", key, true);
                        MergeChildItemsPreserveSequence("LBCATALOG", key, true);
                        MergeChildItemsPreserveSequence("TABLECON", key, false);

                        // Move memo to current item
                        AddMemoFromItem(key);
                    }
                }

                // Update Paramater in ITEMREL
                if (Application.DataConn.UndoTransactionInProgress)
                {
                    // Captures each live relation's current PARENT_KEY as an undo statement before
                    // the bulk repoint below changes it.
                    sSql = "SELECT ITEMREL_KEY, PARENT_KEY FROM ITEMREL WHERE PARENT_KEY IN (" + sAdrKeysWithQuota + ") AND ITEMREL_DELETED IS NULL";
                    DataSet ds = new DataSet();
                    Application.DataConn.SqlQuery(sSql, ds, "ITEMREL", Index.RIDX);
                    if (ds.Tables.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            string itemrelKey = Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_KEY"]), true);
                            string parentKey = Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["PARENT_KEY"]), true);
                            sSql = "UPDATE ITEMREL SET PARENT_KEY = " + parentKey + " WHERE ITEMREL_KEY = " + itemrelKey;
                            Application.DataConn.AppendUndoTransaction(sSql);

                        }
                    }
                }
                // Next is needed to change links to contact names (ADRCON1) 
                sSql = "UPDATE ITEMREL SET PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " WHERE PARENT_KEY IN (" +
                    sAdrKeysWithQuota + ") AND PARENT_TYPE = 'ADDRESS' AND ITEMREL_DELETED IS NULL";
                // Repoints any live relations still parented by a merged address, but only those
                // with PARENT_TYPE 'ADDRESS'.
                Application.DataConn.SqlExec(sSql, Index.RIDX);

                

                // Remove Addresses

                foreach (string key in sAdrKeys.Split('|'))
                {
                    if (key != ItemKey)
                    {
                        // Each merged address is deleted through a new item obtained for type
                        // ADDRESS. Application and ItemKey must be set before DeleteItem is
                        // called. By this point its contacts and relations already point at this
                        // item.
                        Dorneno.GaltaNia.GaltaNia item = Dorneno.GaltaNia.GaltaNia.GetItemFromType("ADDRESS");
                        item.Application = Application;
                        item.ItemKey = key;
                        item.DeleteItem();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Traces the key list and the message, then reports failure. Statements that
                // already ran are not reversed here.
                System.Diagnostics.Trace.WriteLine("Merge Address(" + sAdrKeys + ") - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlink the item(s) specified by the item keys passed in.
        /// </summary>
        /// <param name="sItemKeyToUnlink"></param>
        /// <param name="sRelType"></param>
        /// <param name="bWasParent"></param>
        public override void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent)
        {
            string sParentItemKey = string.Empty;
            long lSequence = 0;
            string sSql = string.Empty;

            try
            {
                // The base unlink always runs first. What follows only adjusts IT_PARENT_KEY, and
                // only for ADRCON1 unlinks in single-book mode where this address was the
                // contact's direct parent.
                base.UnlinkItemByKey(sItemKeyToUnlink, sRelType, bWasParent);

                // for direct contact basket.  If this contact is no longer related to this address
                // then make it a "direct contact"
                if (string.Compare(sRelType, "ADRCON1", true) == 0)
                {
                    if (!Application.Config.AllowMultiConBook)
                    {
                        // if we are unlinking a child direct link contact then assign it to the CONFILEUNDEF folder.
                        if (string.Compare(Application.Item.QueryField("IT_PARENT_KEY", sItemKeyToUnlink), ItemKey) == 0)
                        {
                            // find another address the contact is linked to with RELTYPE = ADRCON1.
                            sParentItemKey = Application.Item.FindParentItem(sItemKeyToUnlink, "ADDRESS", "ADRCON1", string.Empty);
                            // If no other ADRCON1 address is left, the contact falls back to the
                            // CONFILEUNDEF key.
                            if (sParentItemKey.Length == 0)
                                sParentItemKey = "CONFILEUNDEF";

                            // GetNewSequence
                            lSequence = Application.Lock.GetNewSequence(sParentItemKey, "CONTACT", (string.Compare("CONFILEUNDEF", sParentItemKey, true) == 0) ? string.Empty : "ADRCON1", Application.User.UserName);

                            // update ITEM.IT_PARENT_KEY for the item
                            sSql = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sParentItemKey);
                            // IT_SEQUENCE is written only for the CONFILEUNDEF fallback. When the
                            // contact moves to another address, only its parent key changes.
                            if (string.Compare(sParentItemKey, "CONFILEUNDEF", true) == 0)
                                sSql += " , IT_SEQUENCE = " + lSequence.ToString();
                            sSql += " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(sItemKeyToUnlink);
                            // The BCONTACT relation is created only when the ITEM update changed
                            // at least one row.
                            if (Application.DataConn.SqlExec(sSql) > 0)
                            {
                                // create a new itemrel record for the item if new item key is "CONFILEUNDEF"
                                if (string.Compare(sParentItemKey, "CONFILEUNDEF") == 0)
                                {
                                    // Inserts a primary BCONTACT relation from CONFILEUNDEF (type
                                    // CONTAINER) to the contact under a fresh UID, using the
                                    // sequence obtained above.
                                    sSql = "INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, SEQUENCE, RELTYPE_KEY, PRIMARY_REL)";
                                    sSql += " VALUES ('" + DornenoGlobal.DornenoGetUID() + "','CONFILEUNDEF'," + Application.DataConn.SqlEncode(sItemKeyToUnlink);
                                    sSql += ",'CONTAINER','CONTACT'," + lSequence.ToString() + ",'BCONTACT',1)";
                                    Application.DataConn.SqlExec(sSql);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        public override void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel)
        {
            // When a new link is made using ITEMREL.RELTYPE_KEY = ADRCON1
            // which is the type for address-contact links, check to see
            // if the ITEM.IT_PARENT_KEY is CONFILEUNDEF.  If it is then
            // change it to the real key.
            string sSql = string.Empty;

            try
            {
                // The base link runs first, so the new ADRCON1 relation exists before the contact
                // is taken out of CONFILEUNDEF.
                base.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel);

                // for direct contact basket and ADRCON1 relation type (Adres-Contact linking)
                if (string.Compare(sRelType, "ADRCON1", true) == 0)
                {
                    if (!Application.Config.AllowMultiConBook)
                    {
                        // Only contacts whose direct parent is currently CONFILEUNDEF are
                        // adjusted; a contact with any other parent keeps it.
                        if (string.Compare(Application.Item.QueryField("IT_PARENT_KEY", sItemKeyToLink), "CONFILEUNDEF") == 0)
                        {
                            // delete the ITEMREL with PARENT_KEY = CONFILEUNDEF, RELTYPE_KEY = BCONTACT and CHILD_KEY = key
                            sSql = "UPDATE ITEMREL SET ITEMREL_DELETED = " + Application.DataConn.DateToSql(DateTime.Now, true);
                            sSql += " WHERE PARENT_KEY = 'CONFILEUNDEF' AND ITEMREL_DELETED IS NULL";
                            sSql += " AND RELTYPE_KEY = 'BCONTACT' AND CHILD_KEY = " + Application.DataConn.SqlEncode(sItemKeyToLink);
                            // IT_PARENT_KEY moves to this address only if a live BCONTACT relation
                            // under CONFILEUNDEF was actually marked deleted.
                            if (Application.DataConn.SqlExec(sSql) > 0)
                            {
                                // update ITEM.IT_PARENT_KEY = ItemKey for item in question
                                sSql = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey);
                                sSql += " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(sItemKeyToLink);
                                Application.DataConn.SqlExec(sSql);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the base link or the updates are traced and not rethrown.
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Commit all changes to the underlying data store.
        /// </summary>
        public override void Commit()
        {
            string sOldCompany = string.Empty;
            string sNewCompany = string.Empty;

            try
            {
                // Compares COMPANY as loaded (DataRowVersion.Original) with its current value,
                // after trimming.
                sOldCompany = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY", DataRowVersion.Original]);
                sNewCompany = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]);

                // The lock value is updated only when the company differs ignoring case, and this
                // happens before the row itself is committed.
                if (string.Compare(sOldCompany, sNewCompany, true) != 0)
                    Application.Lock.UpdateCharFilterLockValue(ParentItem, ItemType, sOldCompany, sNewCompany, Application.User.UserName, ItemKey, DornenoGlobal.ConvertNullToInt64(ItemDataRow["IT_SEQUENCE"]));

                base.Commit();

                // The map location is refreshed only after a successful base.Commit and only when
                // ShowFolderMap is on.
                if (Application.Config.ShowFolderMap)
                    DornenoGMap.SetModifiedAddressLocation(this);
            }
            catch (Exception ex)
            {
                // Any exception, including one from base.Commit, is traced and swallowed, so
                // callers get no failure signal.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        public override string DornenoString(string sLanguage, string sStringType)
        {
            // Returns the trimmed COMPANY value, whatever language or string type is requested.
            return DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]);
        }

        public override string ItemDescription
        {
            get
            {
                // Joins COMPANY, MAILADDRESS and CITY, each followed by a space. For example,
                // values C, M and T give "C M T ". Empty fields still add their space, and a null
                // row gives an empty string.
                string sAddress = string.Empty;

                if(this.ItemDataRow != null)
                {
                    sAddress = sAddress + DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]) + " ";
                    sAddress = sAddress + DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["MAILADDRESS"]) + " ";
                    sAddress = sAddress + DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["CITY"]) + " ";
                }

                return sAddress;
            }
        }

        private bool IsDuplicateAddress
        {
            // True when the lookup in DuplicateAddressKey yields a non-empty key.
            get { return (DuplicateAddressKey.Length > 0); }
        }

        private string DuplicateAddressKey
        {
            get
            {
                try
                {
                    if (m_sDuplicateAddressKey.Length == 0)
                    {
                        // Looks for a live ADDRESS with the same ParentItem whose COMPANY, CITY,
                        // ZIPCODE, MAILADDRESS, EMAIL1, COUNTRY, FIRSTNAME, INITIALS and TEXT2 all
                        // equal this row's values, excluding this item itself.
                        string sSqlQuery = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY=" + Application.DataConn.SqlEncode(ParentItem);
                        sSqlQuery += " AND ITEMTYPE_KEY='ADDRESS'";
                        // Values are upper-cased in code, and UpperWhenNeeded supplies the column
                        // side, so the comparison ignores case.
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("COMPANY") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("CITY") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["CITY"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("ZIPCODE") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["ZIPCODE"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("MAILADDRESS") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["MAILADDRESS"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("EMAIL1") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["EMAIL1"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("COUNTRY") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COUNTRY"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("FIRSTNAME") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["FIRSTNAME"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("INITIALS") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["INITIALS"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND " + Application.DataConn.UpperWhenNeeded("TEXT2") + "=" + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["TEXT2"]).ToUpper());
                        sSqlQuery = sSqlQuery + " AND ITEM_KEY <> " + Application.DataConn.SqlEncode(ItemKey);
                        sSqlQuery = sSqlQuery + " AND ITEM_DELETED IS NULL";
                        // Rewrites each "=NULL" into " IS NULL", so a value that SqlEncode renders
                        // as NULL is matched against null columns.
                        sSqlQuery = sSqlQuery.Replace("=NULL", " IS NULL");
                        // The first matching key is cached. A failure leaves the cache as it was
                        // and is only traced.
                        this.m_sDuplicateAddressKey = Application.DataConn.SqlFirstString(sSqlQuery, Index.CIDX);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }

                return this.m_sDuplicateAddressKey;
            }
        }

        /// <summary>
        /// On a duplicate, sets sValidationResult to the confirm text (new window) or the alert
        /// text (otherwise), followed by "|DUPLICATE_ADDRESS". For a new window, ":" and the
        /// duplicate key are appended as well. With no duplicate, sValidationResult is left
        /// untouched and false is returned.
        /// </summary>
        public bool ValidateDuplicateAddress(bool bIsNewWindow, ref string sValidationResult)
        {
            bool bDuplicateFound = false;

            try
            {
                if (this.IsDuplicateAddress)
                {
                    bDuplicateFound = true;
                    sValidationResult = (bIsNewWindow ? Application.LoadString("DUPLICATE_ADDRESS_CONFIRM") : Application.LoadString("DUPLICATE_ADDRESS_ALERT"));
                    sValidationResult = sValidationResult + "|DUPLICATE_ADDRESS";
                    // This second read of DuplicateAddressKey reuses the key that
                    // IsDuplicateAddress has just cached.
                    if (bIsNewWindow && (this.DuplicateAddressKey.Length > 0))
                        sValidationResult = sValidationResult + ":" + this.DuplicateAddressKey;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bDuplicateFound;
        }
    }
}
