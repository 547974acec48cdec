/*
 * Links and unlinks this item against every item in a stored selection, and clears field values
 * that were copied from an item when the link to it is removed. LinkSelection reads the
 * selection's keys and resolves a relation type. It skips items that are already linked, expands
 * mailing-code entries into their linked addresses and contacts, and creates each relation, plus a
 * reverse one for relation types that are duplicated. It can then recopy link fields.
 * UnlinkSelection removes the matching relations for each relation type it is given.
 * ClearUnlinkFields picks a source and target field pair from the relation type and the item
 * types. It then either clears this item through ClearUnlinkFieldsInternal or, when this item was
 * the child, hands the work to the other item. The remaining helpers locate the form fields that
 * hold folder, catalogue, custom-type, address and contact link values, and FolderTableField
 * caches its answer per item key and form field count.
 */
namespace Dorneno.GaltaNias
{
    using Dorneno.DornenoApp;
    using Dorneno.DornenoApp.Db;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using System;
    using System.Data;
    using System.Diagnostics;

    public partial class OGaltaNia : IGaltaNia
    {
        /// <summary>
        /// Clears field values on this item that were copied from the item being unlinked. It
        /// returns true when at least one value was set to DBNull, which tells the caller a Commit
        /// is needed. Built-in relation types are matched against the pipe-delimited list, and
        /// other relations are handled by their custom item types. When this item was not the
        /// parent, the other item does the clearing and this call returns false. Exceptions are
        /// traced and never rethrown.
        /// </summary>
        protected bool ClearUnlinkFields(string sItemKeyToUnlink, string sRelType, bool bWasParent, string sParentType = "", string sChildType = "")
        {
            bool result = false;
            try
            {
                // Wrapping both the list and the probe in pipes makes the match exact:
                // "ADDRESSDOC1" is found, a fragment such as "ADDRESS" is not, and an empty
                // sRelType becomes "||", which is not in the list.
                if ("|ADDRESSDOC1|ADDRESSFOLD|FOLDERDOC1|FOLDERFOLD|CONTACTDOC1|CONTACTFOLD|CONTACTDOC2|CONTACTFOLD2|".IndexOf("|" + sRelType + "|") >= 0)
                {
                    // Only the parent side clears its own fields. Each call below passes the
                    // source field, read on the unlinked item, and then the target field, cleared
                    // on this item.
                    if (bWasParent)
                    {
                        switch (sRelType)
                        {
                            case "ADDRESSDOC1":
                            case "ADDRESSFOLD":
                                // Address and contact clearing needs the lowest bit of
                                // ParentBookProperties to be set; without it, result stays false
                                // for these relation types.
                                if (((int)this.ParentBookProperties & 1) == 1)
                                {
                                    result = this.ClearUnlinkFieldsInternal(sItemKeyToUnlink, "ADDRESS", "COMPANY", "COMPANY");
                                    break;
                                }
                                break;
                            case "CONTACTDOC1":
                            case "CONTACTFOLD":
                                if (((int)this.ParentBookProperties & 1) == 1)
                                {
                                    result = this.ClearUnlinkFieldsInternal(sItemKeyToUnlink, "CONTACT", "SURNAME", "SURNAME");
                                    break;
                                }
                                break;
                            case "CONTACTDOC2":
                            case "CONTACTFOLD2":
                                if (((int)this.ParentBookProperties & 1) == 1)
                                {
                                    // The second contact relation compares the contact's SURNAME
                                    // against this item's COMPANY field, not its SURNAME.
                                    result = this.ClearUnlinkFieldsInternal(sItemKeyToUnlink, "ADDRESS", "SURNAME", "COMPANY");
                                    break;
                                }
                                break;
                            case "FOLDERDOC1":
                            case "FOLDERFOLD":
                                // Folder clearing is governed by the second bit instead. The field
                                // pair comes from FolderTableField: the target is this form's
                                // folder table field and the source is MARK or SUBJECT1 on the
                                // folder.
                                if (((int)this.ParentBookProperties & 2) == 2)
                                {
                                    string sRelFolderField;
                                    string sFolderField = this.FolderTableField(out sRelFolderField);
                                    result = this.ClearUnlinkFieldsInternal(sItemKeyToUnlink, "FOLDER", sRelFolderField, sFolderField);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // When this item was the child, the roles flip: the other item is loaded
                        // and asked to clear its own fields as the parent. sRelType is passed on
                        // unchanged, so that item takes the built-in branch too.
                        this.ClearUnlinkFieldIfItemToUnlinkIsChild(sItemKeyToUnlink, sRelType, "", "");
                    }
                }
                else if (this.m_App.Item.IsCustomItemType(sParentType) || this.m_App.Item.IsCustomItemType(sChildType))
                {
                    // For custom item types with an ADDRESS parent, a contact's SURNAME reached
                    // through that address is cleared first, then the address COMPANY pair.
                    if (string.Compare(sParentType, "ADDRESS", true) == 0)
                    {
                        if (bWasParent)
                        {
                            if (((int)this.ParentBookProperties & 1) == 1)
                            {
                                this.ClearContactFieldOfCustomItemType(sItemKeyToUnlink);
                                result = this.ClearUnlinkFieldsInternal(sItemKeyToUnlink, "ADDRESS", "COMPANY", "COMPANY");
                            }
                        }
                        else
                        {
                            this.ClearUnlinkFieldIfItemToUnlinkIsChild(sItemKeyToUnlink, sRelType, sParentType, sChildType);
                        }
                    }
                    else if (string.Compare(sChildType, "FOLDER", true) == 0 || string.Compare(sParentType, "FOLDER", true) == 0)
                    {
                        // For folder relations, the direction depends on this item's own type: a
                        // custom-type item clears its folder field directly, and any other item
                        // delegates to the related item.
                        if (this.m_App.Item.IsCustomItemType(this.ItemType))
                        {
                            if (((int)this.ParentBookProperties & 2) == 2)
                            {
                                string sRelFolderField;
                                string sFolderField = this.FolderTableField(out sRelFolderField);
                                result = this.ClearUnlinkFieldsInternal(sItemKeyToUnlink, "FOLDER", sRelFolderField, sFolderField);
                            }
                        }
                        else
                        {
                            this.ClearUnlinkFieldIfItemToUnlinkIsChild(sItemKeyToUnlink, sRelType, sParentType, sChildType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only traced; the method returns false unless a clear had already
                // set result to true.
                Trace.Write(ex);
            }
            return result;
        }

        /// <summary>
        /// Loads the other item by key and calls ClearUnlinkFields on it with this item's key and
        /// bWasParent set to true. It commits that item only when fields were actually cleared, so
        /// an item with no matching values is left unsaved.
        /// </summary>
        private void ClearUnlinkFieldIfItemToUnlinkIsChild(string sItemKeyToUnlink, string sRelType, string sParentType, string sChildType)
        {
            OGaltaNia oItemToUnlink = new OGaltaNia(sItemKeyToUnlink, this.Application);
            if (oItemToUnlink.ClearUnlinkFields(this.ItemKey, sRelType, true, sParentType, sChildType))
            {
                oItemToUnlink.Commit();
            }
        }

        /// <summary>
        /// Looks for a contact that is both a parent of this item and a child of the unlinked
        /// address, by joining ITEMREL to itself on the contact key. It then clears this item's
        /// SURNAME if the value still matches that contact. Deleted relations on either side are
        /// excluded.
        /// </summary>
        private void ClearContactFieldOfCustomItemType(string sItemKeyToUnlink)
        {
            try
            {
                string sSql = "SELECT R.ITEMREL_KEY, R.PARENT_KEY, R.RELTYPE_KEY FROM ITEMREL R, ITEMREL R2 WHERE R.CHILD_KEY=" + this.Application.DataConn.SqlEncode(this.ItemKey) + " AND R.PARENT_TYPE='CONTACT' AND R.ITEMREL_DELETED IS NULL AND R.PARENT_KEY=R2.CHILD_KEY AND R2.PARENT_KEY=" + this.Application.DataConn.SqlEncode(sItemKeyToUnlink) + " AND R2.CHILD_TYPE='CONTACT' AND R2.ITEMREL_DELETED IS NULL";
                sSql = this.m_App.DataConn.AddIndexHint(sSql, Index.IX_ITEMREL_ChildItemType, "R");
                sSql = this.m_App.DataConn.AddIndexHint(sSql, Index.IX_ITEM_ItemType_Arch_Locked_Del, "I");
                // SqlFirstRow takes only the first matching row, so when several such contacts
                // exist, only one of them is checked and cleared.
                DataRow dataRow = this.m_App.DataConn.SqlFirstRow(sSql);
                // The bit test is repeated here. When there is no matching row, nothing changes.
                if (dataRow != null && ((int)this.ParentBookProperties & 1) == 1)
                {
                    this.ClearUnlinkFieldsInternal(DornenoGlobal.ConvertNullAndTrim(dataRow["PARENT_KEY"]), "CONTACT", "SURNAME", "SURNAME");
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Clears this item's copied fields only when its primary link field still matches the
        /// unlinked item. The primary pair is then put in front of the field lists returned by
        /// DornenoMacro.GetFieldNames, and each pair is compared and cleared in turn. Returns true
        /// if any target field was set to DBNull.
        /// </summary>
        private bool ClearUnlinkFieldsInternal(string sItemKeyToUnlink, string sItemTypeToUnlink, string sSourceLinkField, string sTargetLinkField)
        {
            bool result = false;
            try
            {
                IGaltaNia oItemToUnlink = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKeyToUnlink, this.Application, sItemTypeToUnlink);
                DornenoField dornenoField = this.FormFields.FindField(sTargetLinkField);
                // If the target link field is not on this form, nothing is compared or cleared and
                // the result stays false.
                if (dornenoField != null)
                {
                    string sSourceValue = DornenoGlobal.ConvertNullAndTrim(oItemToUnlink.ItemDataRow[sSourceLinkField]);
                    string sTargetValue = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[sTargetLinkField]);
                    // Only a zero result from CompareUptoLength, called with the target field's
                    // UsedLen, counts as the link still being in place. Any other result leaves
                    // every field untouched.
                    if (DornenoGlobal.CompareUptoLength(sSourceValue, sTargetValue, dornenoField.UsedLen, false) == 0)
                    {
                        DornenoMacro dornenoMacro = new DornenoMacro(this.m_App);
                        string sSourceFields = string.Empty;
                        string sTargetFields = string.Empty;
                        // CLEARFIELDSFORCASE is set in DisplayContext before GetFieldNames is
                        // called, and this method leaves it set after it returns.
                        this.DisplayContext["CLEARFIELDSFORCASE"] = true;
                        dornenoMacro.GetFieldNames(out sSourceFields, out sTargetFields, this, sItemTypeToUnlink, false, true);
                        // Putting the link field pair first makes index 0 of both arrays the pair
                        // already checked above. For example, "COMPANY," joined with "STREET,CITY"
                        // gives COMPANY, STREET, CITY.
                        sSourceFields = sSourceLinkField + "," + sSourceFields;
                        sTargetFields = sTargetLinkField + "," + sTargetFields;
                        string[] asSourceFields = sSourceFields.Split(new char[]{','});
                        string[] asTargetFields = sTargetFields.Split(new char[]{','});
                        int i = 0;
                        // Fields are paired by position, and the loop stops at the shorter array,
                        // so an extra trailing name on either side is ignored.
                        while (i < asSourceFields.Length && i < asTargetFields.Length)
                        {
                            dornenoField = this.FormFields.FindField(asTargetFields[i]);
                            if (dornenoField != null)
                            {
                                sSourceValue = DornenoGlobal.ConvertNullAndTrim(oItemToUnlink.ItemDataRow[asSourceFields[i]]);
                                sTargetValue = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[asTargetFields[i]]);
                                // An empty source value never clears anything, so a blank field on
                                // the unlinked item cannot wipe a value on this item.
                                if (sSourceValue.Length > 0 && DornenoGlobal.CompareUptoLength(sSourceValue, sTargetValue, dornenoField.UsedLen, false) == 0)
                                {
                                    this.ItemDataRow[asTargetFields[i]] = DBNull.Value;
                                    result = true;
                                }
                            }
                            i++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return result;
        }

        /// <summary>
        /// Sets RELTYPE_KEY on the ITEMREL rows between this item and sLinkedItemKey that are not
        /// marked deleted. bWasParent decides which of the two keys is held in parentKey and which
        /// in childKey before both go into the WHERE clause. Errors are traced and not rethrown.
        /// </summary>
        public virtual void UpdateRelType(string sLinkedItemKey, string sNewRelType, bool bWasParent)
        {
            string parentKey = string.Empty;
            string childKey = string.Empty;
            string sSql = string.Empty;
            try
            {
                if (bWasParent)
                {
                    parentKey = this.ItemKey;
                    childKey = sLinkedItemKey;
                }
                else
                {
                    parentKey = sLinkedItemKey;
                    childKey = this.ItemKey;
                }
                // Every value is passed through SqlEncode before it is joined into the statement.
                sSql = "UPDATE ITEMREL SET RELTYPE_KEY=" + this.m_App.DataConn.SqlEncode(sNewRelType) + " WHERE ";
                sSql = sSql + "CHILD_KEY=" + this.m_App.DataConn.SqlEncode(parentKey);
                sSql = sSql + " AND PARENT_KEY=" + this.m_App.DataConn.SqlEncode(childKey);
                sSql += " AND ITEMREL_DELETED IS NULL";
                this.m_App.DataConn.SqlExec(sSql);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The overloads fill in defaults one step at a time: no clearing of the selection, no
        /// macro recalculation, a relation type derived from the item types, and no extra item.
        /// </summary>
        public void LinkSelection(string sSelectionKey, bool bLinkAsParents)
        {
            this.LinkSelection(sSelectionKey, bLinkAsParents, false, false);
        }

        public void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros)
        {
            this.LinkSelection(sSelectionKey, bLinkAsParents, bClearSelection, bRecalcMacros, string.Empty);
        }

        public void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros, string sRelType)
        {
            this.LinkSelection(sSelectionKey, bLinkAsParents, bClearSelection, bRecalcMacros, sRelType, string.Empty);
        }

        /// <summary>
        /// Links this item to every item in the selection. Keys that are already linked are
        /// collected once, before the loop, and checked for each row. Mailing-code entries in
        /// address or contact selections are expanded, and duplicated relation types also get the
        /// reverse link. With bRecalcMacros, link fields are copied from the first linked item, and
        /// linked items of root types copy fields back from this item.
        /// </summary>
        public void LinkSelection(string sSelectionKey, bool bLinkAsParents, bool bClearSelection, bool bRecalcMacros, string sRelType, string sItemRelExtra)
        {
            OGaltaNiaSelection galtaNiaSelection = new OGaltaNiaSelection(sSelectionKey, this.m_App);
            string sLinkKey = string.Empty;
            // When the selection does not exist, nothing happens, not even clearing it.
            if (galtaNiaSelection.Exists)
            {
                DataSet selectedKeys = galtaNiaSelection.SelectedKeys;
                // An empty selection skips linking, but bClearSelection is still honoured below.
                if (selectedKeys != null && selectedKeys.Tables[0] != null && selectedKeys.Tables[0].Rows.Count > 0)
                {
                    // When linking as parents, the selection type is passed as the parent type;
                    // otherwise this item's type is.
                    if (sRelType.Length == 0)
                    {
                        if (bLinkAsParents)
                        {
                            sRelType = this.m_App.Item.GetRelType(galtaNiaSelection.SelectionType, this.ItemType);
                        }
                        else
                        {
                            sRelType = this.m_App.Item.GetRelType(this.ItemType, galtaNiaSelection.SelectionType);
                        }
                    }
                    // Selected keys are SQL-encoded and joined with commas into a filter for
                    // GetRelItemKeys; empty keys are left out.
                    DornenoStringList dornenoStringList = new DornenoStringList(false, false, ',');
                    foreach (object obj in selectedKeys.Tables[0].Rows)
                    {
                        string sSelectedKey = DornenoGlobal.ConvertNullAndTrim(((DataRow)obj)[0]);
                        if (sSelectedKey.Length > 0)
                        {
                            dornenoStringList.AddStringToList(this.m_App.DataConn.SqlEncode(sSelectedKey));
                        }
                    }
                    GetRelItemKeysParameters getRelItemKeysParameters = new GetRelItemKeysParameters();
                    // One key gives "=key", and several keys give " IN (a,b)".
                    if (dornenoStringList.Count > 1)
                    {
                        getRelItemKeysParameters.FilterKeys = " IN (" + dornenoStringList.ToString() + ")";
                    }
                    else
                    {
                        getRelItemKeysParameters.FilterKeys = "=" + dornenoStringList.ToString();
                    }
                    // relItemKeys, fetched with !bLinkAsParents, is used to skip keys that are
                    // already linked. relItemKeys2, fetched with bLinkAsParents, guards the
                    // reverse link and is only read for duplicated relation types.
                    string[] relItemKeys = this.GetRelItemKeys(galtaNiaSelection.SelectionType, sRelType, !bLinkAsParents, getRelItemKeysParameters);
                    string[] relItemKeys2 = null;
                    if (DornenoGlobal.ItemRelShouldBeDuplicated(sRelType))
                    {
                        relItemKeys2 = this.GetRelItemKeys(galtaNiaSelection.SelectionType, sRelType, bLinkAsParents, getRelItemKeysParameters);
                    }
                    // The progress counter starts at 1 and only moves forward during mailing-code
                    // expansion.
                    int iTotalItemsLinked = 1;
                    bool bSelectionIsAddressOrContact = "|ADDRESS|CONTACT|".IndexOf("|" + galtaNiaSelection.SelectionType + "|") >= 0;
                    IGaltaNia oLinkedItem = null;
                    for (int i = 0; i < selectedKeys.Tables[0].Rows.Count; i++)
                    {
                        // Rows are read here by the CHILD_KEY column, while the filter above used
                        // each row's first column.
                        sLinkKey = DornenoGlobal.ConvertNullAndTrim(selectedKeys.Tables[0].Rows[i]["CHILD_KEY"]);
                        string itemType = this.Application.Item.GetItemType(sLinkKey);
                        // A TABLECON item inside an address or contact selection is treated as a
                        // mailing code. It is never checked against relItemKeys and is expanded
                        // instead.
                        bool bIsMailingCode = bSelectionIsAddressOrContact && string.Compare(itemType, "TABLECON", true) == 0;
                        bool bAlreadyLinked = !bIsMailingCode && relItemKeys != null && Array.IndexOf<string>(relItemKeys, sLinkKey) >= 0;
                        // A contact inside an address selection also counts as already linked when
                        // it is related to this item under the relation type used for contacts
                        // linked as addresses.
                        if (!bAlreadyLinked && !bIsMailingCode && string.Compare(galtaNiaSelection.SelectionType, "ADDRESS", true) == 0 && string.Compare(itemType, "CONTACT", true) == 0)
                        {
                            string relTypeForContactLinkedAsAddress = this.GetRelTypeForContactLinkedAsAddress();
                            bAlreadyLinked = this.Application.Item.ItemRelExists(sLinkKey, this.ItemKey, "CONTACT", this.ItemType, relTypeForContactLinkedAsAddress);
                        }
                        if (bIsMailingCode)
                        {
                            this.LinkMailingCodeWithItem(sLinkKey, sRelType, bLinkAsParents, galtaNiaSelection.TotalItemsToLink, ref iTotalItemsLinked);
                            // After expansion, sLinkKey becomes the first address or contact this
                            // item has recorded, so the duplicated link and the macro copy below
                            // use that key.
                            if (this.FirstLinkedItemKey.Length > 0)
                            {
                                sLinkKey = this.FirstLinkedItemKey;
                            }
                        }
                        else
                        {
                            string sItemRelKey = string.Empty;
                            if (!bAlreadyLinked)
                            {
                                // When an extra item key is given, the extra item is first linked
                                // to the selected key as ADDRESSMAIL1, but only if this item is a
                                // contact, the extra item is an address and the two are not yet
                                // related. The link from this item then carries the extra key.
                                if (sItemRelExtra.Length > 0)
                                {
                                    if (!this.Application.Item.ItemRelExists(sItemRelExtra, sLinkKey))
                                    {
                                        IGaltaNia oExtraItem = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemRelExtra, this.Application, null);
                                        if (string.Compare(this.ItemType, "CONTACT", true) == 0 && string.Compare(oExtraItem.ItemType, "ADDRESS", true) == 0)
                                        {
                                            oExtraItem.LinkItemByKey(sLinkKey, "ADDRESSMAIL1", bLinkAsParents, -1L, false, galtaNiaSelection.SelectionType);
                                        }
                                    }
                                    this.LinkItemByKey(sLinkKey, sRelType, bLinkAsParents, -1L, false, galtaNiaSelection.SelectionType, ref sItemRelKey, sItemRelExtra);
                                }
                                else
                                {
                                    this.LinkItemByKey(sLinkKey, sRelType, bLinkAsParents, -1L, false, galtaNiaSelection.SelectionType);
                                }
                                // DECEASEDCITIZENLINKED is set in DisplayContext the first time a
                                // document or folder gets an address parent whose addressee is not
                                // alive. Once the flag is set, later keys skip the check.
                                if (bLinkAsParents && !DornenoGlobal.ConvertNullToBool(this.DisplayContext["DECEASEDCITIZENLINKED"]) && string.Compare(galtaNiaSelection.SelectionType, "ADDRESS", true) == 0 && ((this is IGaltaNiaDocument) || this is IGaltaNiaFolder) && !this.m_App.Item.AddresseeIsAlive(sLinkKey))
                                {
                                    this.DisplayContext["DECEASEDCITIZENLINKED"] = true;
                                }
                            }
                        }
                        // Duplicated relation types also get the opposite-direction link unless
                        // relItemKeys2 already contains the key. This also runs for mailing codes
                        // and for keys that were already linked.
                        if (DornenoGlobal.ItemRelShouldBeDuplicated(sRelType) && (relItemKeys2 == null || Array.IndexOf<string>(relItemKeys2, sLinkKey) < 0))
                        {
                            this.LinkItemByKey(sLinkKey, sRelType, !bLinkAsParents, -1L, false, galtaNiaSelection.SelectionType);
                        }
                        // Only the first row drives the copy of link fields into this item; for
                        // example, the first address selected fills this item's copied fields.
                        if (bRecalcMacros && i == 0)
                        {
                            GaltaNia.RelTypeInfo relTypeInfo;
                            if (bLinkAsParents)
                            {
                                // For a contact parent, a relation type ending in 2 is kept as
                                // given. For an address selection, it is replaced by the relation
                                // type for contacts linked as addresses, when one is configured.
                                relTypeInfo = this.GetRelTypeInfo(sLinkKey, this.ItemType);
                                if (string.Compare(relTypeInfo.ParentType, "CONTACT") == 0)
                                {
                                    if (sRelType.EndsWith("2"))
                                    {
                                        relTypeInfo.RelTypeKey = sRelType;
                                    }
                                    else if (string.Compare(galtaNiaSelection.SelectionType, "ADDRESS") == 0)
                                    {
                                        string relTypeForContactLinkedAsAddress2 = this.GetRelTypeForContactLinkedAsAddress();
                                        if (relTypeForContactLinkedAsAddress2.Length > 0)
                                        {
                                            relTypeInfo.RelTypeKey = relTypeForContactLinkedAsAddress2;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                relTypeInfo = this.GetRelTypeInfo(this.ItemKey, galtaNiaSelection.SelectionType);
                            }
                            this.CopyLinkFields(sLinkKey, false, false, relTypeInfo);
                        }
                        // Root item types are held as a pipe-delimited list, so the selection type
                        // is wrapped in pipes for an exact match. The linked item is committed
                        // only when the copy changed its row.
                        if (bRecalcMacros && this.Application.Item.RootItemTypes.IndexOf("|" + galtaNiaSelection.SelectionType + "|") >= 0)
                        {
                            oLinkedItem = GaltaNia.GetIGaltaNiaFromExpiringCache(sLinkKey, this.Application, itemType);
                            if (oLinkedItem.Exists)
                            {
                                oLinkedItem.CopyLinkFields(this.ItemKey);
                                if (oLinkedItem.ItemDataRow.RowState != DataRowState.Unchanged)
                                {
                                    oLinkedItem.Commit();
                                }
                            }
                        }
                    }
                }
                if (bClearSelection)
                {
                    galtaNiaSelection.ClearSelection();
                }
            }
        }

        private string GetRelTypeForContactLinkedAsAddress()
        {
            return this.Application.Item.GetRelTypeForContactLinkedAsAddress(this.ItemType);
        }

        /// <summary>
        /// Expands a mailing code: each address related to it as ADDRESSMAIL1 and each contact
        /// related as CONTACTMAIL1 is linked to this item as a parent if not already related.
        /// CONTACTMAIL2 contacts are added too when multiple contact books are allowed. Archived
        /// items are filtered out through ItemArchivedCond. The first key seen is stored in
        /// m_sFirstLinkedItemKey, which is only written while it is empty.
        /// </summary>
        private void LinkMailingCodeWithItem(string sLinkKey, string sRelType, bool bLinkAsParents, int iTotalItemsToLink, ref int iTotalItemsLinked)
        {
            IGaltaNia oMailingCode = GaltaNia.GetIGaltaNiaFromExpiringCache(sLinkKey, this.m_App, null);
            try
            {
                // The direction flag is the reverse of bLinkAsParents, the same flag LinkSelection
                // used when looking up existing links.
                string[] relItemKeys = oMailingCode.GetRelItemKeys("ADDRESS", "ADDRESSMAIL1", !bLinkAsParents, this.Application.Item.ItemArchivedCond("ADDRESS", "I"));
                if (relItemKeys != null)
                {
                    foreach (string sAddressKey in relItemKeys)
                    {
                        if (this.m_sFirstLinkedItemKey.Length == 0)
                        {
                            this.m_sFirstLinkedItemKey = sAddressKey;
                        }
                        if (!this.Application.Item.ItemRelExists(sAddressKey, this.ItemKey, "ADDRESS", this.ItemType, sRelType))
                        {
                            // Addresses are always linked as parents of this item under the
                            // incoming sRelType, whatever bLinkAsParents was.
                            this.LinkItemByKey(sAddressKey, sRelType, true);
                        }
                        // The post-increment reports the count before adding to it; for example,
                        // the first address reports 1 of N and leaves the counter at 2.
                        this.RaiseLinkItemProgressChanged(iTotalItemsToLink, iTotalItemsLinked++, "ADDRESS");
                    }
                }
                GetRelItemKeysParameters getRelItemKeysParameters = new GetRelItemKeysParameters();
                getRelItemKeysParameters.ItemFilterCondition = this.Application.Item.ItemArchivedCond("CONTACT", "I");
                // With extension keys included, each entry has the form "contactKey|extensionKey"
                // and is split below; an entry without a pipe yields only the contact key.
                getRelItemKeysParameters.IncludeItemRelExtensionKey = true;
                relItemKeys = oMailingCode.GetRelItemKeys("CONTACT", "CONTACTMAIL1", !bLinkAsParents, getRelItemKeysParameters);
                if (relItemKeys != null)
                {
                    // The relation type is recomputed for contacts, replacing the incoming
                    // sRelType for this block and the next.
                    sRelType = this.m_App.Item.GetRelType("CONTACT", this.ItemType);
                    foreach (string sRelItem in relItemKeys)
                    {
                        string[] asRelItemParts = sRelItem.Split(new char[] { '|' });
                        if (asRelItemParts.Length != 0)
                        {
                            string sContactKey = DornenoGlobal.ConvertNullAndTrim(asRelItemParts[0]);
                            string sExtensionKey = asRelItemParts.Length > 1 ? DornenoGlobal.ConvertNullAndTrim(asRelItemParts[1]) : string.Empty;
                            if (sContactKey.Length > 0)
                            {
                                if (this.m_sFirstLinkedItemKey.Length == 0)
                                {
                                    this.m_sFirstLinkedItemKey = sContactKey;
                                }
                                if (!this.Application.Item.ItemRelExists(sContactKey, this.ItemKey, "CONTACT", this.ItemType, sRelType))
                                {
                                    string parentItem = string.Empty;
                                    // When an extension key is present and extensions are
                                    // configured, the parent of that extension is passed along
                                    // with the link.
                                    if (sExtensionKey.Length > 0 && this.Application.Config.ItemRelExtensionExist)
                                    {
                                        parentItem = this.Application.Item.GetItemParent(sExtensionKey);
                                    }
                                    this.LinkItemByKey(sContactKey, sRelType, true, "CONTACT", parentItem);
                                }
                            }
                        }
                    }
                }
                if (this.m_App.Config.AllowMultiConBook)
                {
                    relItemKeys = oMailingCode.GetRelItemKeys("CONTACT", "CONTACTMAIL2", !bLinkAsParents, this.Application.Item.ItemArchivedCond("CONTACT", "I"));
                    if (relItemKeys != null)
                    {
                        // Second-book contacts use CONTACTDOC2 for documents and CONTACTFOLD2 for
                        // any other item type.
                        sRelType = ((string.Compare(this.ItemType, "DOCUMENT") == 0) ? "CONTACTDOC2" : "CONTACTFOLD2");
                        foreach (string sContactKey in relItemKeys)
                        {
                            if (this.m_sFirstLinkedItemKey.Length == 0)
                            {
                                this.m_sFirstLinkedItemKey = sContactKey;
                            }
                            if (!this.Application.Item.ItemRelExists(sContactKey, this.ItemKey, "CONTACT", this.ItemType, sRelType))
                            {
                                this.LinkItemByKey(sContactKey, sRelType, true);
                            }
                            this.RaiseLinkItemProgressChanged(iTotalItemsToLink, iTotalItemsLinked++, "CONTACT");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reports progress only when a handler is subscribed. The status text is a loaded string
        /// in which %1 is replaced by the linked count and %2 by the total. The percentage uses
        /// integer division, so 3 of 8 gives 37. It stays at 100 when the total is zero or the
        /// count has reached the total, and it is never below 0.
        /// </summary>
        private void RaiseLinkItemProgressChanged(int iTotalItemsToLink, int iTotalItemsLinked, string sItemType)
        {
            try
            {
                if (this.onLinkItemProgressChanged != null)
                {
                    string sStatus = this.Application.LoadString("LINKITEM_BY_SELECTION_STATUS");
                    sStatus = sStatus.Replace("%1", iTotalItemsLinked.ToString());
                    sStatus = sStatus.Replace("%2", iTotalItemsToLink.ToString());
                    int iPercentage = 100;
                    if (iTotalItemsToLink > 0 && iTotalItemsLinked < iTotalItemsToLink)
                    {
                        iPercentage = iTotalItemsLinked * 100 / iTotalItemsToLink;
                        if (iPercentage < 0)
                        {
                            iPercentage = 0;
                        }
                    }
                    this.onLinkItemProgressChanged(iPercentage, sStatus);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The overloads default to no clearing, a relation type derived from the item types, and a
        /// discarded unlink count.
        /// </summary>
        public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents)
        {
            this.UnlinkSelection(sSelectionKey, bWereLinkedAsParents, false);
        }

        public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection)
        {
            this.UnlinkSelection(sSelectionKey, bWereLinkedAsParents, bClearSelection, string.Empty);
        }

        public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection, string sRelTypeKey)
        {
            int iSucceededUnlinkedCount = 0;
            this.UnlinkSelection(sSelectionKey, bWereLinkedAsParents, bClearSelection, sRelTypeKey, out iSucceededUnlinkedCount);
        }

        /// <summary>
        /// Removes this item's links to each selected item, for every relation type in sRelTypeKey,
        /// which may hold several types separated by pipes. iSucceededUnlinkedCount is increased
        /// once per relation type a key was unlinked under, so the same key can be counted more
        /// than once.
        /// </summary>
        public void UnlinkSelection(string sSelectionKey, bool bWereLinkedAsParents, bool bClearSelection, string sRelTypeKey, out int iSucceededUnlinkedCount)
        {
            OGaltaNiaSelection galtaNiaSelection = new OGaltaNiaSelection(sSelectionKey, this.m_App);
            iSucceededUnlinkedCount = 0;
            if (galtaNiaSelection.Exists)
            {
                DataSet selectedKeys = galtaNiaSelection.SelectedKeys;
                bool bRelExists = false;
                // As in LinkSelection, the selection type is passed as the parent type when the
                // items were linked as parents.
                if (sRelTypeKey.Length == 0)
                {
                    if (bWereLinkedAsParents)
                    {
                        sRelTypeKey = this.m_App.Item.GetRelType(galtaNiaSelection.SelectionType, this.ItemType);
                    }
                    else
                    {
                        sRelTypeKey = this.m_App.Item.GetRelType(this.ItemType, galtaNiaSelection.SelectionType);
                    }
                }
                // When no relation type can be derived, nothing is unlinked, though
                // bClearSelection is still honoured.
                if (sRelTypeKey.Length > 0)
                {
                    string[] asRelTypes = sRelTypeKey.Split(new char[] { '|' });
                    for (int i = 0; i < asRelTypes.Length; i++)
                    {
                        string sRelType = asRelTypes[i];
                        string sSelectedKey = string.Empty;
                        for (int j = 0; j < selectedKeys.Tables[0].Rows.Count; j++)
                        {
                            sSelectedKey = DornenoGlobal.ConvertNullAndTrim(selectedKeys.Tables[0].Rows[j]["CHILD_KEY"]);
                            // Existence is checked in the direction given by bWereLinkedAsParents,
                            // with the selected item's type passed as empty.
                            if (bWereLinkedAsParents)
                            {
                                bRelExists = this.Application.Item.ItemRelExists(sSelectedKey, this.ItemKey, string.Empty, this.ItemType, sRelType);
                            }
                            else
                            {
                                bRelExists = this.Application.Item.ItemRelExists(this.ItemKey, sSelectedKey, this.ItemType, string.Empty, sRelType);
                            }
                            // For CONTACTMAIL2, a CONTACTMAIL1 relation from this item also counts
                            // as existing.
                            if (!bRelExists && string.Compare(sRelType, "CONTACTMAIL2") == 0)
                            {
                                bRelExists = this.Application.Item.ItemRelExists(this.ItemKey, sSelectedKey, this.ItemType, string.Empty, "CONTACTMAIL1");
                            }
                            if (bRelExists)
                            {
                                this.UnlinkItemByKey(sSelectedKey, sRelType, bWereLinkedAsParents);
                                // Duplicated relation types are removed in both directions,
                                // mirroring how LinkSelection created them.
                                if (DornenoGlobal.ItemRelShouldBeDuplicated(sRelType))
                                {
                                    this.UnlinkItemByKey(sSelectedKey, sRelType, !bWereLinkedAsParents);
                                }
                                iSucceededUnlinkedCount++;
                            }
                        }
                    }
                }
                if (bClearSelection)
                {
                    galtaNiaSelection.ClearSelection();
                }
            }
        }

        public string FolderTableField()
        {
            string sRelFolderField;
            return this.FolderTableField(out sRelFolderField);
        }

        /// <summary>
        /// Finds the form field that is a folder table field, together with the folder field it is
        /// filled from: MARK, or SUBJECT1 when its default is the %FOLDER_SUBJECT1% macro. The
        /// answer is cached and recomputed only when the item key or the form field count changes.
        /// A non-root item type, or a form without such a field, gives empty strings for both.
        /// </summary>
        public string FolderTableField(out string sRelFolderField)
        {
            if (this.m_sFolderTableField_CachedItemKey != this.ItemKey || this.m_iFolderTableField_CachedFieldCount != this.FormFields.Count)
            {
                this.m_sFolderTableField_CachedItemKey = this.ItemKey;
                this.m_sFolderTableField_CachedField = string.Empty;
                this.m_sFolderTableField_CachedRelFolderField = string.Empty;
                this.m_iFolderTableField_CachedFieldCount = this.FormFields.Count;
                string itemType = this.ItemType;
                if (this.Application.Item.RootItemTypes.IndexOf("|" + itemType + "|") >= 0)
                {
                    foreach (DornenoField dornenoField in this.FormFields)
                    {
                        try
                        {
                            // The first folder table field found is used. An error on one field is
                            // traced and the search moves on to the next field.
                            if (string.Compare(this.FormFields.IsTableField(dornenoField.Field), "FOLDER") == 0)
                            {
                                this.m_sFolderTableField_CachedField = dornenoField.Field;
                                this.m_sFolderTableField_CachedRelFolderField = "MARK";
                                if (dornenoField.DefaultIsMacro && string.Compare(dornenoField.DefaultValue, "%FOLDER_SUBJECT1%") == 0)
                                {
                                    this.m_sFolderTableField_CachedRelFolderField = "SUBJECT1";
                                }
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                }
            }
            sRelFolderField = this.m_sFolderTableField_CachedRelFolderField;
            return this.m_sFolderTableField_CachedField;
        }

        /// <summary>
        /// Returns the upper-cased name of the first form field whose default is the
        /// %LBCATALOG_SUBJECT1% macro, compared ignoring case, or an empty string when none has it.
        /// The value is recomputed on every read.
        /// </summary>
        public string LbCatalogTableField
        {
            get
            {
                try
                {
                    for (int i = 0; i < this.FormFields.Count; i++)
                    {
                        if (this.FormFields[i].DefaultIsMacro && string.Compare(this.FormFields[i].DefaultValue, "%LBCATALOG_SUBJECT1%", true) == 0)
                        {
                            return this.FormFields[i].Field.ToUpper();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the name of the first form field that reports itself as a table field of the
        /// given custom item type, compared ignoring case. Returns an empty string when no field
        /// matches or an error occurs.
        /// </summary>
        public string CustomItemTypeTableField(string sCustomItemType)
        {
            string result = string.Empty;
            try
            {
                string sTableItemType = string.Empty;
                string sTableField = string.Empty;
                foreach (DornenoField dornenoField in this.FormFields)
                {
                    if (dornenoField.IsCustomItemTypeTableField(out sTableItemType, out sTableField))
                    {
                        if (string.Compare(sTableItemType, sCustomItemType, true) == 0)
                        {
                            result = dornenoField.Field;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return result;
        }

        /// <summary>
        /// The container object is created on first use and then reused. Each read resets its key
        /// to ParentItem, and when only a single contact book is allowed, a contact's container
        /// also has its type looked up from that key. The setter replaces the object, and the next
        /// read points it at ParentItem again.
        /// </summary>
        public IGaltaNiaContainer Container
        {
            get
            {
                if (this.m_diParent == null)
                {
                    this.m_diParent = new OGaltaNiaContainer(string.Empty, this.m_App);
                }
                if (string.Compare(this.ParentItem, this.m_diParent.ItemKey) != 0)
                {
                    this.m_diParent.ItemKey = this.ParentItem;
                }
                if (!this.m_App.Config.AllowMultiConBook)
                {
                    if (string.Compare(this.ItemType, "CONTACT", true) == 0)
                    {
                        this.m_diParent.ItemType = this.Application.Item.GetItemType(this.m_diParent.ItemKey);
                    }
                }
                return this.m_diParent;
            }
            set
            {
                this.m_diParent = value;
            }
        }

        /// <summary>
        /// Finds the key of a related item whose MARK or COMPANY value starts with the value held
        /// in this item's matching table field. The field pair depends on the related type. The
        /// candidate keys are this item's relations to that type, taken from the parent relation
        /// type, or read in reverse when no parent relation type is defined. Returns an empty
        /// string when any step finds nothing.
        /// </summary>
        public string GetLinkedItemKeyFromFieldValue(string sRelatedItemType)
        {
            string sLinkedItemKey = string.Empty;
            try
            {
                if (sRelatedItemType != null && sRelatedItemType.Length > 0)
                {
                    string sTableField = string.Empty;
                    string sTargetField = string.Empty;
                    switch (sRelatedItemType.ToUpper())
                    {
                        case "ADDRESS":
                            sTableField = "COMPANY";
                            sTargetField = "COMPANY";
                            break;
                        case "FOLDER":
                            // Folder, catalogue and custom types are all matched against the
                            // related item's MARK field.
                            sTableField = this.FolderTableField();
                            sTargetField = "MARK";
                            break;
                        case "LBCATALOG":
                            sTableField = this.LbCatalogTableField;
                            sTargetField = "MARK";
                            break;
                        default:
                            sTableField = this.CustomItemTypeTableField(sRelatedItemType);
                            sTargetField = "MARK";
                            break;
                    }
                    string sFieldValue = string.Empty;
                    if (sTableField.Length > 0)
                    {
                        sFieldValue = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[sTableField]);
                    }
                    // Both a known field and a non-empty value are required, because an empty
                    // value followed by % would match every candidate.
                    if (sTableField.Length > 0 && sFieldValue.Length > 0)
                    {
                        bool bReverseDirection = false;
                        GaltaNia.RelTypeInfo relTypeInfo = this.GetParentRelTypeInfo(sRelatedItemType);
                        // When no parent relation type is defined, the relation type from this
                        // item to the related type is used instead, and relations are read in the
                        // reverse direction.
                        if (relTypeInfo.RelTypeKey == null || relTypeInfo.RelTypeKey.Length == 0)
                        {
                            relTypeInfo = this.GetRelTypeInfo(this.ItemKey, sRelatedItemType);
                            bReverseDirection = true;
                        }
                        if (relTypeInfo.RelTypeKey != null && relTypeInfo.RelTypeKey.Length > 0)
                        {
                            string[] relItemKeys = this.GetRelItemKeys(sRelatedItemType, relTypeInfo.RelTypeKey, bReverseDirection);
                            if (relItemKeys != null && relItemKeys.Length != 0)
                            {
                                // The value gets a trailing % so that LIKE matches it as a prefix;
                                // for example, "Acme" matches a MARK of "Acme Ltd". Only the first
                                // matching key is returned.
                                string sSql = "SELECT ITEM_KEY FROM ITEM WHERE {0} LIKE {1} AND ITEM_DELETED IS NULL AND ITEM_KEY {2}";
                                string sKeyFilter = string.Empty;
                                // A single key uses equality, and several keys use an IN list of
                                // encoded keys.
                                if (relItemKeys.Length == 1)
                                {
                                    sKeyFilter = "= " + this.Application.DataConn.SqlEncode(relItemKeys[0]);
                                }
                                else
                                {
                                    sKeyFilter = " IN (" + string.Join(",", Array.ConvertAll<string, string>(relItemKeys, sKey => this.Application.DataConn.SqlEncode(sKey))) + ") ";
                                }
                                sSql = string.Format(sSql, sTargetField, this.Application.DataConn.SqlEncode(sFieldValue + "%"), sKeyFilter);
                                sLinkedItemKey = this.Application.DataConn.SqlFirstString(sSql, Index.IX_ITEM_ItemKeyNotDel);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sLinkedItemKey;
        }

        /// <summary>
        /// Address items have no address table field of their own, so the property returns an empty
        /// string for them and COMPANY for every other type. The type comparison is case-sensitive.
        /// </summary>
        public string AddressTableField
        {
            get
            {
                if (string.Compare(this.ItemType, "ADDRESS") == 0)
                {
                    return string.Empty;
                }
                return "COMPANY";
            }
        }

        /// <summary>
        /// Contact items return an empty string and every other type returns SURNAME, using a
        /// case-sensitive type comparison.
        /// </summary>
        public string ContactTableField
        {
            get
            {
                if (string.Compare(this.ItemType, "CONTACT") == 0)
                {
                    return string.Empty;
                }
                return "SURNAME";
            }
        }
    }
}
