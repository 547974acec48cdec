/*
 * Turns edit-form XML into item changes and decides whether such XML differs from the stored item.
 * HandleXmlEditFormAttribute turns a key attribute on a form field node into a relation, folder
 * tab or address role. PrepareChildItemForLinkFormAttributes and LinkItemsFromPluginObject first
 * let a container object adjust the key. EditFormXmlIsChanged walks the same XML shape with
 * CompareXmlEditFormNode and CompareXmlEditFormAttribute, comparing against the row's original
 * values. UpdateByBulkActionXml writes a BulkAction document into ItemDataRow, stores the changed
 * field names in DisplayContext and commits once. The remaining members manage item-wide rights
 * rows in ITEMPROFILE_USER, per-field form properties, item destruction and the key list for an
 * audit history report.
 */
using System;
using System.Xml;
using System.Web;
using System.Data;
using System.Diagnostics;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNia : Dorneno.GaltaNia.IGaltaNia
    {
        #region "Form XML 2 Plugin"
        /// <summary>
        /// Acts only on an attribute named key, compared case-insensitively; other attributes are
        /// ignored. The item type of the key picks one of three paths. TABS links a folder tab
        /// under a parent key. ROLE, or a parent key of ROLE with the key NONE, links an address
        /// role to a company. Any other type links through a relation type. Every exception is
        /// written to Trace and swallowed, so the caller never sees a failure.
        /// </summary>
        private void HandleXmlEditFormAttribute(string sFieldName, XmlAttribute xaNodeAttribute, XmlNode xaItemFieldNode)
        {
            try
            {
                if (string.Compare(xaNodeAttribute.Name, "key", true) == 0)
                {
                    var sKeyToLink = xaNodeAttribute.InnerText;
                    var sParentKey = string.Empty;
                    // The prepare step may rewrite sKeyToLink and supplies sParentKey; a false
                    // result stops all linking for this attribute.
                    if (PrepareChildItemForLinkFormAttributes(ref sKeyToLink, xaItemFieldNode, out sParentKey))
                    {
                        // An empty item type means the key did not resolve to an item, so nothing
                        // is linked.
                        var sItemType = m_App.Item.GetItemType(sKeyToLink);
                        if (sItemType.Length > 0)
                        {
                            // A relation type registered as parent of the linked type takes
                            // precedence. Only when its key is empty is the relation looked up
                            // between this item and the linked type.
                            var relTypeInfo = GetParentRelTypeInfo(sItemType);
                            if (relTypeInfo.RelTypeKey.Length == 0)
                            {
                                relTypeInfo = GetRelTypeInfo(ItemKey, sItemType);
                            }

                            if (string.Compare(sItemType, "TABS", true) == 0)
                            {
                                // The parentkey attribute is read again only when the prepare step
                                // left sParentKey empty; without any parent key no tab is linked.
                                if (sParentKey.Length == 0)
                                {
                                    sParentKey = DornenoGlobal.GetAttributeValueFromNode(xaItemFieldNode, "parentkey", string.Empty);
                                }

                                if (sParentKey.Length > 0)
                                {
                                    var folderTab = new OGaltaNiaFolderTab(sKeyToLink, Application);
                                    folderTab.LinkFolderTab(ItemKey, sParentKey);
                                }
                            }
                            else if ((string.Compare(sItemType, "ROLE", true) == 0) ||
                                     (string.Compare(sParentKey, "ROLE", true) == 0 && string.Compare(sKeyToLink, "NONE", true) == 0))
                            {
                                if (sParentKey.Length > 0)
                                {
                                    var companyKey = string.Empty;
                                    // The company key comes from a COMPANY child of the element
                                    // that contains the field element, so the role needs a sibling
                                    // COMPANY node carrying its own key. Without that key no role
                                    // is linked.
                                    if (xaNodeAttribute.OwnerElement.ParentNode != null)
                                    {
                                        companyKey = DornenoGlobal.GetAttributeValueFromNode(xaNodeAttribute.OwnerElement.ParentNode.SelectSingleNode("COMPANY"), "key", string.Empty);
                                    }

                                    if (companyKey.Length > 0)
                                    {
                                        // The relation info is replaced here by the ADDRESS parent
                                        // relation. isChildRel uses a != test: it is true when
                                        // this item's type is not that relation's child type.
                                        relTypeInfo = GetParentRelTypeInfo("ADDRESS");
                                        var isChildRel = string.Compare(ItemType, relTypeInfo.ChildType, true) != 0;
                                        var sRoleXml = GetLinkAddressRoleXML(ItemKey, isChildRel, companyKey, relTypeInfo.RelTypeKey, sKeyToLink);
                                        DornenoApp.ItemRole.LinkRoleFromXML(this, sRoleXml);
                                    }
                                }
                            }
                            else
                            {
                                var relType = relTypeInfo.RelTypeKey;
                                // The pipes around relType make the search match whole names only,
                                // so CONTACTDOC1 matches but CONTACTDOC does not. For a COMPANY
                                // field those two relation types switch to their secondary
                                // variants. For any other field relType is cleared, and the
                                // looked-up key is used instead.
                                if ("|CONTACTDOC1|CONTACTFOLD|".IndexOf("|" + relType + "|") >= 0)
                                {
                                    if (string.Compare(sFieldName, "COMPANY", true) == 0) // CONTACTDOC1|CONTACTFOLD
                                    {
                                        if (string.Compare(relType, "CONTACTDOC1", true) == 0)
                                        {
                                            relType = "CONTACTDOC2"; // FOLDER DOCUMENT => FOLDER DOCUMENT(secundair)
                                        }
                                        else if (string.Compare(relType, "CONTACTFOLD", true) == 0)
                                        {
                                            relType = "CONTACTFOLD2"; // FOLDER DOCUMENT => FOLDER DOCUMENT(secundair)
                                        }
                                    }
                                    else // CONTACTDOC(secundair)
                                    {
                                        relType = string.Empty;
                                    }
                                }

                                // Falls back to the looked-up relation key when relType was
                                // cleared. For example, CONTACTDOC1 on a non-COMPANY field is
                                // cleared above and comes back here as CONTACTDOC1 from
                                // relTypeInfo.
                                var sRelType = relType.Length == 0 ? relTypeInfo.RelTypeKey : relType;
                                if (sRelType.Length > 0)
                                {
                                    // This item is the child when its type equals the relation's
                                    // child type. The flag sets the link direction and which side
                                    // is queried for existing partners.
                                    var isChildRel = string.Compare(ItemType, relTypeInfo.ChildType, true) == 0;

                                    var isAlreadyLinkedExchangeRel = false;
                                    var relTypeQuantity = m_App.Item.GetQuantityFromRelType(sRelType, sItemType, !isChildRel, ItemType);
                                    // For one-to-one and one-to-many relations only a single
                                    // partner may stay linked. Each existing partner other than
                                    // sKeyToLink is unlinked. Finding sKeyToLink itself marks the
                                    // link as already present, so it is not created a second time.
                                    if (relTypeQuantity == Dorneno.DornenoApp.Item.RelTypeQuantity.OneToMany ||
                                        relTypeQuantity == Dorneno.DornenoApp.Item.RelTypeQuantity.OneToOne)
                                    {
                                        var itemKeys = GetRelItemKeys(sItemType, sRelType, !isChildRel);
                                        if (itemKeys != null)
                                        {
                                            foreach (var sChildKey in itemKeys)
                                            {
                                                if (string.Compare(sChildKey, sKeyToLink, true) == 0)
                                                {
                                                    isAlreadyLinkedExchangeRel = true;
                                                }
                                                else
                                                {
                                                    UnlinkItemByKey(sChildKey, sRelType, isChildRel);
                                                }
                                            }
                                        }
                                    }

                                    if (!isAlreadyLinkedExchangeRel)
                                    {
                                        // The existence check puts the parent key first, matching
                                        // isChildRel, so a relation already present in that
                                        // direction is not duplicated. After a new link,
                                        // CopyLinkFields is called for the linked key.
                                        if (isChildRel && !m_App.Item.ItemRelExists(sKeyToLink, ItemKey, sItemType, ItemType, relType))
                                        {
                                            LinkItemByKey(sKeyToLink, sRelType, true);
                                            CopyLinkFields(sKeyToLink, false, false);
                                        }
                                        else if (!isChildRel && !m_App.Item.ItemRelExists(ItemKey, sKeyToLink, ItemType, sItemType, relType))
                                        {
                                            LinkItemByKey(sKeyToLink, sRelType, false);
                                            CopyLinkFields(sKeyToLink, false, false);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when neither relType nor relTypeInfo yields a
                                    // relation key; the failed link is only traced.
                                    Trace.WriteLine(string.Format("No RELTYPE found for linking {0} [{1}] to {2} [{3}]", ItemKey, ItemType, sKeyToLink, sItemType));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        
        /// <summary>
        /// Returns true unless a container or LinkItemsFromPluginObject refuses the key. Nothing
        /// happens when the field node has fewer than two attributes, so a lone key attribute links
        /// unchanged and sParentKey stays empty. sParentKey is filled only from a parentkey
        /// attribute or from a plugin parent that passes the check.
        /// </summary>
        private bool PrepareChildItemForLinkFormAttributes(ref string sKeyToLink, XmlNode xaItemFieldNode, out string sParentKey)
        {
            var bOK = true;
            sParentKey = string.Empty;
            try
            {
                if (xaItemFieldNode.Attributes.Count >= 2) // key parentkey
                {
                    var parentKeyAttribute = xaItemFieldNode.Attributes["parentkey"];
                    if (parentKeyAttribute != null)
                    {
                        sParentKey = parentKeyAttribute.InnerText;
                        // The parentkey itself must name a plugin type. A container instance of
                        // that type may then rewrite sKeyToLink, but only while no relation
                        // between sKeyToLink and this item exists yet, and only when the instance
                        // reports the item type CONTAINER.
                        if (sParentKey.Length > 0 && sKeyToLink.Length > 0 && Application.UsePluginType(sParentKey))
                        {
                            if (!m_App.Item.ItemRelExists(sKeyToLink, ItemKey))
                            {
                                var oContainer = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sParentKey, typeof(Dorneno.GaltaNia.IGaltaNiaContainer), Application) as Dorneno.GaltaNia.IGaltaNiaContainer;
                                if (oContainer != null && string.Compare(oContainer.ItemType, "CONTAINER", true) == 0)
                                {
                                    bOK = oContainer.PrepareChildItemForLink(ref sKeyToLink);
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the parentkey is treated as an item whose parent may be a
                            // plugin type. sParentKey is overwritten by the out value: it keeps
                            // the parentkey only when that check passes and is empty otherwise.
                            bOK = LinkItemsFromPluginObject(sParentKey, ref sKeyToLink, out sParentKey);
                        }
                    }
                    else
                    {
                        // Without a parentkey attribute, the parent element is reparsed into its
                        // own document so that the absolute path ITEM/COMPANY can be evaluated. If
                        // that parent element is not named ITEM, no COMPANY node is found. The
                        // company key then goes through the same plugin check.
                        var xnItem = new XmlDocument();
                        xnItem.LoadXml(xaItemFieldNode.ParentNode.OuterXml);
                        var xnCompany = xnItem.SelectSingleNode("ITEM/COMPANY");
                        sParentKey = DornenoGlobal.GetAttributeValueFromNode(xnCompany, "key", string.Empty);
                        bOK = LinkItemsFromPluginObject(sParentKey, ref sKeyToLink, out sParentKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bOK;
        }

        
        /// <summary>
        /// Unlike the parentkey path, the plugin type is taken from the parent item of
        /// sNodeParentKey, and the container receives sNodeParentKey through
        /// PrepareRelChildItemForLink. sParentKey is set to sNodeParentKey only when that parent
        /// uses a plugin type. bOK stays true when no container acts or when an exception is
        /// traced.
        /// </summary>
        private bool LinkItemsFromPluginObject(string sNodeParentKey, ref string sKeyToLink, out string sParentKey)
        {
            bool bOK = true;
            sParentKey = string.Empty;
            try
            {
                if (sNodeParentKey.Length > 0 &&
                    sKeyToLink.Length > 0 &&
                    Application.UsePluginType(Application.Item.GetItemParent(sNodeParentKey)))
                {
                    sParentKey = sNodeParentKey;
                    if (!m_App.Item.ItemRelExists(sKeyToLink, ItemKey))
                    {
                        var oContainer = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(Application.Item.GetItemParent(sNodeParentKey), typeof(Dorneno.GaltaNia.IGaltaNiaContainer), Application) as Dorneno.GaltaNia.IGaltaNiaContainer;
                        if (oContainer != null && string.Compare(oContainer.ItemType, "CONTAINER", true) == 0)
                        {
                            bOK = oContainer.PrepareRelChildItemForLink(ref sKeyToLink, sNodeParentKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bOK;
        }
        #endregion

        #region "Plugin 2 Form XML For Edit"
        /// <summary>
        /// Returns true when the form XML differs from the stored item, or when the item counts as
        /// new and was created by the current user. Users without edit rights, unless they are
        /// admins with view rights, always get false.
        /// </summary>
        public virtual bool EditFormXmlIsChanged(XmlDocument xdItemData)
        {
            try
            {
                if (Rights.MayEdit ||
                    (m_App.User.Mode == DornenoUser.UserMode.umAdmin && Rights.MayView))
                {
                    if ((xdItemData != null) && (xdItemData.ChildNodes.Count > 0))
                    {
                        var xaNodeTable = xdItemData.ChildNodes[0];
                        // Only the first child of the document is examined. Its key attribute,
                        // after DecodeTableLevel, must equal ItemKey case-sensitively; for any
                        // other item the field comparison is skipped and only the new-item check
                        // below applies.
                        if ((xaNodeTable != null) && (xaNodeTable.Attributes.Count > 0) && (xaNodeTable.Attributes["key"] != null))
                        {
                            var sKey = DornenoGlobal.ConvertNullAndTrim(xaNodeTable.Attributes["key"].Value);
                            m_App.Item.DecodeTableLevel(ref sKey);
                            if (string.Compare(sKey, ItemKey) == 0)
                            {
                                var sTargetBookOldKey = string.Empty;
                                // The first changed field returns at once. TARGET_BOOK_KEY is
                                // remembered, so that when all fields match, a book key different
                                // from ParentItem still counts as a change.
                                for (int N = 0; ((N) < (xaNodeTable.ChildNodes.Count)); N++)
                                {
                                    var sFieldName = xaNodeTable.ChildNodes[N].Name;
                                    if (CompareXmlEditFormNode(sFieldName, xaNodeTable.ChildNodes[N]))
                                    {
                                        return true;
                                    }

                                    if (string.Compare(sFieldName, "TARGET_BOOK_KEY", true) == 0)
                                    {
                                        sTargetBookOldKey = xaNodeTable.ChildNodes[N].InnerText;
                                    }
                                }

                                if (sTargetBookOldKey.Length > 0 && string.Compare(sTargetBookOldKey, ParentItem) != 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }

                    // New-item rule: the creation time is later than the NewWhenCreatedAfter
                    // moment and that moment is later than DateTime.MinValue, or ITEM_CREATED
                    // converts to DateTime.MinValue. Such an item reports a change only to the
                    // user named in ITEM_CREATED_BY, compared case-insensitively. Example: with a
                    // cutoff of 10:00, an item created at 10:05 by the current user gives true,
                    // and one created at 09:55 gives false.
                    var dtCreated = DornenoGlobal.ConvertNullToDate(ItemDataRow["ITEM_CREATED"]);
                    var dtNewWhenCreatedAfter = m_App.Item.NewWhenCreatedAfter(false);
                    if ((dtCreated.CompareTo(dtNewWhenCreatedAfter) == 1 && dtNewWhenCreatedAfter.CompareTo(DateTime.MinValue) == 1) ||
                        dtCreated.CompareTo(DateTime.MinValue) == 0)
                    {
                        return (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]), m_App.User.UserName, true) == 0);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }
        
        /// <summary>
        /// Compares one field element with the item. MEMO is compared with the Memo property. Other
        /// names are compared only when ItemDataRow has such a column, using the row's Original
        /// version rather than any in-memory change not yet accepted. When the value matches, each
        /// attribute is checked with CompareXmlEditFormAttribute, so a missing link also needs a
        /// commit. Fields that are neither MEMO nor a column are judged by their attributes alone.
        /// </summary>
        private bool CompareXmlEditFormNode(string sFieldName, XmlNode xnItemField)
        {
            bool bNeedsCommit = false;
            try
            {
                var sFieldValue = xnItemField.InnerText;
                // The XML name SEQUENCE maps to the row column IT_SEQUENCE; this check is
                // case-sensitive.
                if (sFieldName == "SEQUENCE")
                    sFieldName = "IT_SEQUENCE";
                if (string.Compare(sFieldName, "MEMO") == 0)
                {
                    bNeedsCommit = string.Compare(Memo, sFieldValue) != 0;
                }
                else if (ItemDataRow.Table.Columns.Contains(sFieldName))
                {
                    // The input mask is removed and the value is parsed by field name and trimmed,
                    // so formatting alone does not count as a change.
                    sFieldValue = DornenoProfile.StripInputMaskFromValue(FormFields[sFieldName, true], sFieldValue);
                    sFieldValue = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.Parse(sFieldName, sFieldValue));
                    var sItemValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName, DataRowVersion.Original]);
                    // Bool fields compare converted truth values, so two spellings of the same
                    // truth value are equal. Other types compare as trimmed strings,
                    // case-sensitively.
                    if (DornenoApp.App.ItemFieldType(sFieldName) == Dorneno.DornenoApp.App.FieldType.Bool)
                    {
                        bNeedsCommit = DornenoGlobal.ConvertNullToBool(sFieldValue) != DornenoGlobal.ConvertNullToBool(sItemValue);
                    }
                    else
                    {
                        bNeedsCommit = string.Compare(sFieldValue, sItemValue) != 0;
                    }
                }

                if (!bNeedsCommit)
                {
                    for (int iLoop = 0; iLoop < xnItemField.Attributes.Count; iLoop++)
                    {
                        if (CompareXmlEditFormAttribute(sFieldName, xnItemField.Attributes[iLoop]))
                        {
                            bNeedsCommit = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return bNeedsCommit;
        }

        
        /// <summary>
        /// Only key attributes matter. Returns true when no relation exists with the key's item
        /// first and this item second, under the relation type that HandleXmlEditFormAttribute
        /// would look up. Any other attribute, or an exception, yields false.
        /// </summary>
        private bool CompareXmlEditFormAttribute(string sFieldName, XmlAttribute xaNodeAttributes)
        {
            try
            {
                if (string.Compare(xaNodeAttributes.Name, "key", true) == 0)
                {
                    var sChildKey = xaNodeAttributes.InnerText;
                    var sChildType = m_App.Item.GetItemType(sChildKey);
                    var oParentRelTypeInfo = GetParentRelTypeInfo(sChildType);
                    if (oParentRelTypeInfo.RelTypeKey.Length == 0)
                    {
                        oParentRelTypeInfo = GetRelTypeInfo(ItemKey, sChildType);
                    }

                    if(!m_App.Item.ItemRelExists(sChildKey, ItemKey, sChildType, ItemType, oParentRelTypeInfo.RelTypeKey))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }
        #endregion

        #region "Bulk Action Updates"
        /// <summary>
        /// Applies each child of the BulkAction element that names a form field, then commits once.
        /// iCanArchive stays -1 unless an ARCHIVED value is applied to a folder, a document or a
        /// folder-inheriting item; it then becomes 1 or 0 for whether archiving was allowed. A
        /// document whose target folder reports CheckedOut returns false before any commit. Without
        /// a document element, nothing runs and false is returned.
        /// </summary>
        public virtual bool UpdateByBulkActionXml(System.Xml.XmlDocument xdItemData, out int iCanArchive)
        {
            bool bOK = false;
            iCanArchive = -1;
            try
            {
                string sFolderKey = string.Empty;
                bool bCanCommit = true;
                if (xdItemData.DocumentElement != null)
                {
                    var modifiedFields = new List<string>();
                    // The root element must be named BulkAction. Any other root makes
                    // SelectSingleNode return null, and the resulting exception is traced, so the
                    // method returns false.
                    foreach (XmlNode node in xdItemData.SelectSingleNode("BulkAction").ChildNodes)
                    {
                        if (FormFields.Contains(node.Name))
                        {
                            string nodeValue = node.InnerText;

                            // For masked fields, the first strip call, with extra flags, decides
                            // the path. If its result is non-empty, the value is stripped again
                            // with the field's own settings. If it is empty, that empty result
                            // replaces the value, which is then skipped as empty below.
                            if (FormFields[node.Name, true].InputMask.Length > 0)
                            {
                                string strippedValue = Dorneno.EvdaBex.DornenoProfile.StripInputMaskFromValue(FormFields[node.Name, true].InputMask, nodeValue, false, true);

                                if (strippedValue.Length > 0)
                                {
                                    strippedValue = Dorneno.EvdaBex.DornenoProfile.StripInputMaskFromValue(FormFields[node.Name, true], nodeValue);
                                }

                                if (string.Compare(nodeValue, strippedValue) != 0)
                                {
                                    nodeValue = strippedValue;
                                }
                            }

                            // An Empty attribute of 1 clears the field, but only when the row
                            // currently holds a value; the field is recorded as modified before
                            // ModifyEmptyFields runs. A value left empty without that flag is
                            // ignored, so bulk edits never blank a field by omission.
                            if (node.Attributes["Empty"] != null && string.Compare(node.Attributes["Empty"].Value, "1") == 0 && !ItemDataRow.IsNull(node.Name))
                            {
                                modifiedFields.Add(node.Name);
                                ModifyEmptyFields(node);
                            }
                            else if (nodeValue.Length > 0)
                            {
                                // MEMO text is prepended: the new text, a newline, then the old
                                // memo. For example, memo "b" with value "a" becomes "a", newline,
                                // "b". Memo changes are not added to modifiedFields on this path.
                                if (string.Compare(node.Name, "MEMO", true) == 0)
                                {
                                    string sMemo = Memo;
                                    if (sMemo.Length > 0)
                                        Memo = nodeValue + Environment.NewLine + sMemo;
                                    else
                                        Memo = nodeValue;
                                }
                                else
                                {
                                    // The original value is kept as trimmed text, so a field
                                    // counts as modified only if its trimmed text changes after
                                    // the write.
                                    var originalVal = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[node.Name]);

                                    var fieldType = DornenoApp.App.ItemFieldType(node.Name);
                                    // Float and DateTime fields are converted before they are
                                    // stored. All other types go to the default branch, which
                                    // handles link fields, ARCHIVED, PROCESSED and truncation to
                                    // the field length.
                                    switch (fieldType)
                                    {
                                        case Dorneno.DornenoApp.App.FieldType.Float:
                                            ItemDataRow[node.Name] = DornenoGlobal.ConvertStrToNum(nodeValue);
                                            break;
                                        case Dorneno.DornenoApp.App.FieldType.DateTime:
                                            ItemDataRow[node.Name] = DornenoGlobal.StringToDate(nodeValue);
                                            break;
                                        default:
                                            switch (node.Name)
                                            {
                                                case "TEXT2":
                                                    // On a document, TEXT2 carries the target folder
                                                    // key. The folder comes from an expiring cache, and
                                                    // its MayCheckInOutItem result must not be
                                                    // CheckedOut for the folder link to change.
                                                    sFolderKey = DornenoGlobal.GetAttributeValueFromNode(node, "key", string.Empty);
                                                    if (string.Compare(ItemType, "DOCUMENT") == 0 && sFolderKey.Length > 0)
                                                    {
                                                        var oFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sFolderKey, this.Application, "FOLDER") as Dorneno.GaltaNia.IGaltaNiaFolder;
                                                        var iCheckInterval = oFolder.MayCheckInOutItem();
                                                        if (iCheckInterval != DornenoApp.App.CheckInOutStatus.CheckedOut)
                                                        {
                                                            string sUnlinkFromFolderKey = string.Empty;
                                                            // With BULKUNLINKFOLDER set to 1, the currently
                                                            // linked folder is looked up; otherwise the unlink
                                                            // key stays empty. The links change only when the
                                                            // selected folder differs from it,
                                                            // case-insensitively. The FOLDERDOC1 link, and a
                                                            // BTABS link to an optional FolderTabKey, are added
                                                            // only when no relation exists yet.
                                                            if (string.Compare(Application.Config.GetGlobalVar("BULKUNLINKFOLDER"), "1") == 0)
                                                            {
                                                                sUnlinkFromFolderKey = GetLinkedItemKeyFromFieldValue("FOLDER");
                                                            }

                                                            // Unlink folder if it is not the selected.
                                                            if (String.Compare(sFolderKey, sUnlinkFromFolderKey, true) != 0)
                                                            {
                                                                if (sUnlinkFromFolderKey.Length > 0)
                                                                {
                                                                    UnlinkItemByKey(sUnlinkFromFolderKey, "FOLDERDOC1", true);
                                                                }

                                                                if (!(Application.Item.ItemRelExists(sFolderKey, ItemKey)))
                                                                {
                                                                    LinkItemByKey(sFolderKey, "FOLDERDOC1", true);
                                                                    var sFolderTabKey = DornenoGlobal.GetAttributeValueFromNode(node, "FolderTabKey", string.Empty);
                                                                    if (sFolderTabKey.Length > 0 && !(Application.Item.ItemRelExists(sFolderTabKey, ItemKey)))
                                                                    {
                                                                        LinkItemByKey(sFolderTabKey, "BTABS", true);
                                                                    }
                                                                }
                                                            }

                                                            // This break leaves only the inner switch. The TEXT2
                                                            // text therefore still passes the ARCHIVED and
                                                            // PROCESSED checks below and is stored in the row,
                                                            // truncated to the field length.
                                                            break;
                                                        }

                                                        // A checked-out folder ends the whole bulk update
                                                        // with false before Commit, so row changes made for
                                                        // earlier nodes stay uncommitted in memory.
                                                        bCanCommit = false;
                                                        return false;
                                                    }
                                                    break;
                                                case "COMPANY":
                                                    // COMPANY links the item named in its key attribute
                                                    // with ADDRESSDOC1 when no relation exists. The text
                                                    // is then stored like any other field.
                                                    sFolderKey = DornenoGlobal.GetAttributeValueFromNode(node, "key", string.Empty);
                                                    if (sFolderKey.Length > 0)
                                                    {
                                                        if (!(Application.Item.ItemRelExists(sFolderKey, ItemKey)))
                                                        {
                                                            LinkItemByKey(sFolderKey, "ADDRESSDOC1", true);
                                                        }
                                                    }
                                                    break;
                                            }

                                            // ARCHIVED on a folder, a document or a
                                            // folder-inheriting type: a document's value is
                                            // written only when the document is processed or its
                                            // profile has no PROCESSED field. A folder archives
                                            // itself and its linked documents. The break then
                                            // leaves the outer switch, which skips truncation, and
                                            // iCanArchive reports the outcome.
                                            if (string.Compare(node.Name, "ARCHIVED", true) == 0)
                                            { 
                                                if(string.Compare(ItemType, "FOLDER") == 0 ||
                                                    string.Compare(ItemType, "DOCUMENT") == 0 ||
                                                    InheritFolderItemType)
                                                {
                                                    bool isSubjectAllowedForArchive = false;

                                                    if (string.Compare(ItemType, "DOCUMENT") == 0)
                                                    {
                                                        if (IsProcessed)
                                                        {
                                                            isSubjectAllowedForArchive = true;
                                                        }
                                                        
                                                        // if workflow is not defined.
                                                        if(FormFields["PROCESSED", true] == null)
                                                        {
                                                            isSubjectAllowedForArchive = true;
                                                        }
                                                                                    
                                                        if (isSubjectAllowedForArchive)
                                                        {
                                                            ItemDataRow[node.Name] = nodeValue;
                                                        }
                                                    }
                                                    else if (string.Compare(ItemType, "FOLDER") == 0 || InheritFolderItemType)
                                                    {
                                                        // The truth value of the node is passed as the
                                                        // archive flag, and the returned result decides
                                                        // iCanArchive.
                                                        isSubjectAllowedForArchive = ArchiveFolderAndLinkedDocuments(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(nodeValue), true);
                                                    }

                                                    iCanArchive = isSubjectAllowedForArchive ? 1 : 0;
                                                    break;
                                                }
                                            }

                                            if (string.Compare(node.Name, "PROCESSED", true) == 0)
                                            {
                                                // PROCESSED is stored as a language-dependent
                                                // marker: a true value gives "Y:" for EN users and
                                                // "J" for the rest, and a false value gives "N".
                                                if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(nodeValue))
                                                {
                                                    ItemDataRow[node.Name] =
                                                        string.Compare(
                                                            Application.User.Language, "EN", true) == 0
                                                            ? "Y:"
                                                            : "J";
                                                }
                                                else
                                                {
                                                    ItemDataRow[node.Name] = "N";
                                                }
                                            }
                                            else
                                            {
                                                // Other values are cut to the form field's UsedLen.
                                                // For example, with UsedLen 10, a 14-character value
                                                // keeps its first 10 characters.
                                                if (nodeValue.Length > FormFields[node.Name, true].UsedLen)
                                                {
                                                    ItemDataRow[node.Name] = nodeValue.Substring(0, (FormFields[node.Name, true]).UsedLen);
                                                }
                                                else
                                                {
                                                    ItemDataRow[node.Name] = nodeValue;
                                                }
                                            }
                                        break;
                                    }

                                    // A field is recorded as modified only when its trimmed text
                                    // differs from before, so writing the same value again adds
                                    // nothing.
                                    if (string.Compare(originalVal, (DornenoGlobal.ConvertNullAndTrim(ItemDataRow[node.Name]))) != 0)
                                    {
                                        modifiedFields.Add(node.Name);
                                    }
                                }
                            }
                        }
                    }

                    if (bCanCommit)
                    {
                        // The list of modified field names is stored in DisplayContext before
                        // Commit, so it is in place while Commit runs.
                        DisplayContext[BULKMODIFIEDFIELDS] = modifiedFields;
                        this.Commit();
                    }

                    bOK = bCanCommit;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bOK;
        }
        /// <summary>
        /// Clears one field for the bulk Empty flag. On a document, TEXT2 is emptied only together
        /// with unlinking its current folder, and only when BULKUNLINKFOLDER is 1. MEMO empties the
        /// memo. ARCHIVED on a FOLDER, compared case-sensitively, unarchives the folder and its
        /// documents. Char fields become an empty string and any other type becomes DBNull.
        /// </summary>
        private void ModifyEmptyFields(XmlNode xnItem)
        {
            try
            {
                var sFolderKey = string.Empty;
                if (string.Compare(xnItem.Name, "TEXT2", true) == 0 && string.Compare(ItemType, "DOCUMENT", true) == 0)
                {
                    if (string.Compare(Application.Config.GetGlobalVar("BULKUNLINKFOLDER"), "1") == 0)
                    {
                        sFolderKey = GetLinkedItemKeyFromFieldValue("FOLDER");
                        if (sFolderKey.Length > 0)
                        {
                            UnlinkItemByKey(sFolderKey, "FOLDERDOC1", true);
                            ItemDataRow[xnItem.Name] = string.Empty;
                        }
                    }
                }
                else if (string.Compare(xnItem.Name, "MEMO", true) == 0)
                {
                    Memo = string.Empty;
                }
                else if (string.Compare(xnItem.Name, "ARCHIVED", true) == 0 && string.Compare(ItemType, "FOLDER") == 0)
                {
                    ArchiveFolderAndLinkedDocuments(false, true);
                }
                else if (DornenoApp.App.ItemFieldType(xnItem.Name) == Dorneno.DornenoApp.App.FieldType.Char)
                {
                    ItemDataRow[xnItem.Name] = string.Empty;
                }
                else
                {
                    ItemDataRow[xnItem.Name] = System.DBNull.Value;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion     

        #region "User Rights"
        /// <summary>
        /// Item-wide rights, cached in m_iAllUserRights, where -2 means not loaded. The getter
        /// reads rows with neither user nor profile and checks only the first value returned: 0CAD
        /// gives ebrsAll, 0N gives ebrsNone, and any other code leaves -2. With no such row, any
        /// user or profile row gives -1. With no rows at all, TABLECON and WORKFLOW items take the
        /// configured defaults and others keep -2, so the query runs again on the next read.
        /// </summary>
        public int AllUserRights
        {
            get
            {
                var records = string.Empty;
                if (m_iAllUserRights == -2)
                {
                    var sSQL = string.Empty;
                    sSQL = "SELECT DISTINCT ITEMRIGHT_KEY FROM ITEMPROFILE_USER WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND (USERPROFILE_KEY IS NULL AND USER_KEY IS NULL)";
                    records = Application.DataConn.SqlFirstString(sSQL, Dorneno.DornenoApp.Db.Index.IDX_ITEMPROFILE_USER);
                    if (records.Length > 0)
                    {
                        if (string.Compare(records, "0CAD", true) == 0)
                        {
                            m_iAllUserRights = (int)EvdaBex.DornenoUser.DornenoRightsSet.ebrsAll;
                        }
                        else if (string.Compare(records, "0N", true) == 0)
                        {
                            m_iAllUserRights = (int)EvdaBex.DornenoUser.DornenoRightsSet.ebrsNone;
                        }
                    }
                    else
                    {
                        sSQL = "SELECT DISTINCT ITEMRIGHT_KEY FROM ITEMPROFILE_USER WHERE (ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) + ")AND (USERPROFILE_KEY IS NOT NULL OR USER_KEY IS NOT NULL)";
                        records = Application.DataConn.SqlFirstString(sSQL, Dorneno.DornenoApp.Db.Index.IDX_ITEMPROFILE_USER);
                        if (records.Length > 0)
                        {
                            m_iAllUserRights = -1;
                        }
                        else
                        {
                            // on tabellen de defaults moeten worden gehandhaafd.
                            if (string.Compare(ItemType2, "TABLECON") == 0)
                            {
                                m_iAllUserRights = Application.Config.DefaultTableRight;
                            }

                            // set default rights for workflows
                            if (string.Compare(this.ItemType, "WORKFLOW") == 0)
                            {
                                m_iAllUserRights = Application.Config.DefaultWorkflowRight;
                            }
                        }
                    }
                }

                return m_iAllUserRights;
            }
            // The value is cached first. Any value other than -1 writes its code to the item-wide
            // row: 0CAD for ebrsAll, 0N for ebrsNone, empty for anything else. -1 deletes the
            // item-wide rows. When workflow rights are enabled and DisplayContext holds a
            // WORKFLOWITEMKEY, -1 also deletes that workflow item's 0CAD and 0N item-wide rows.
            set
            {
                string records = string.Empty;
                m_iAllUserRights = value;
                if (value != -1)
                {
                    var sRights = string.Empty;

                    if (value == (int)(DornenoUser.DornenoRightsSet.ebrsAll))
                    {
                        sRights = "0CAD";
                    }
                    else if (value == (int)(DornenoUser.DornenoRightsSet.ebrsNone))
                    {
                        sRights = "0N";
                    }

                    records = "UPDATE ITEMPROFILE_USER SET ITEMRIGHT_KEY = " + Application.DataConn.SqlEncode(sRights) + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND  USER_KEY IS NULL AND USERPROFILE_KEY IS NULL";
                    // A result of zero means the UPDATE touched no item-wide row, so one is
                    // inserted with a new UID.
                    if (Application.DataConn.SqlExec(records, Dorneno.DornenoApp.Db.Index.IDX_ITEMPROFILE_USER) == 0)
                    {
                        var sNewKey = DornenoGlobal.DornenoGetUID();

                        records = "INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY) " +
                            "VALUES (" + Application.DataConn.SqlEncode(sNewKey) + " , " + Application.DataConn.SqlEncode(ItemKey) + ", " + Application.DataConn.SqlEncode(sRights) + ")";

                        Application.DataConn.SqlExec(records);
                    }
                }
                else
                {
                    //verwijderen alles dan
                    if (m_App.Config.UseRightsOnWorkflows && DisplayContext["WORKFLOWITEMKEY"] != null)
                    {
                        var sWorkflowItemKey = DornenoGlobal.ConvertNullAndTrim(DisplayContext["WORKFLOWITEMKEY"]);

                        if (!string.IsNullOrEmpty(sWorkflowItemKey))
                        {
                            records = "DELETE FROM ITEMPROFILE_USER WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(sWorkflowItemKey) + " AND  ITEMRIGHT_KEY IN('0CAD','0N') AND (USERPROFILE_KEY IS NULL AND USER_KEY IS NULL)  ";
                            Application.DataConn.SqlExec(records, Dorneno.DornenoApp.Db.Index.IDX_ITEMPROFILE_USER);
                        }
                    }

                    records = "DELETE FROM ITEMPROFILE_USER WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(ItemKey) + " AND  USER_KEY IS NULL AND USERPROFILE_KEY IS NULL";
                    Application.DataConn.SqlExec(records, Dorneno.DornenoApp.Db.Index.IDX_ITEMPROFILE_USER);
                }
            }
        }
        #endregion

        /// <summary>
        /// True when a non-deleted BLOB whose IT_PARENT_KEY is this item has BOL2 set to '1'.
        /// Errors are traced and read as false.
        /// </summary>
        public bool PdfFormAttached()
        {
            bool bAttached = false;
            try
            {
                var sSQL = "SELECT BOL2 FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND ITEMTYPE_KEY = 'BLOB' AND BOL2 = '1' AND ITEM_DELETED IS NULL";
                bAttached = Application.DataConn.SqlFirstString(sSQL, Dorneno.DornenoApp.Db.Index.IDX_ITEMS_TYPE).Length > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bAttached;
        }

        #region Special Item Profile Handling

        /// <summary>
        /// Adjusts one form field's definition row in place: first by field name, then, for main
        /// item types, by the unique-value and address rules. Field names not listed in the switch
        /// pass it unchanged.
        /// </summary>
        public virtual void SetFormFieldProperties(DataRow drField, string sFieldName)
        {
            switch (sFieldName)
            {
                case "PROCESSED":
                    // PROCESSED becomes read-only when the item's type takes part in workflows and
                    // a workflow exists.
                    if (IsWorkflowMainItemType && HasWorkflow())
                    {                        
                        //Een item kan alleen afgehandeld worden via het protocol/workflow                       
                        drField["READONLY"] = "1";                        
                    }
                    break;
                case "ITEM_APPLIES_TO":
                    //Wanneer een tabel gekoppeld is aan het veld, dan moet deze worden opgeruimd.                   
                    drField["TABLE_KEY"] = "APPLIES_TO"; //Hardcoded to APPLIES_TO
                    drField["TABLEVALUES"] = "1"; //Only show selected values                               
                    break;
                case "ARCHIVED":
                    // ARCHIVED is hidden for users without the ebrAllowMarkingAsArchived action
                    // right. A field that is already hidden stays hidden.
                    if(Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(drField["SHOW_IN_FORM"]))
                    {
                        var hasAllowRight = Application.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.ebrAllowMarkingAsArchived); // 8192

                        if(!hasAllowRight)
                        {
                            drField["SHOW_IN_FORM"] = "0";
                        }
                    }
                    break;
            }

            if (this.IsMainItemType)
            {
                // Outside the admin app, a unique-value flag is switched off with a trace message
                // when the parent container uses a strict filter and the field is not in the
                // pipe-delimited IndexFieldList. For example, TEXT5 keeps the flag only if the
                // list contains |TEXT5|.
                var sUniqueValue = DornenoGlobal.ConvertNullAndTrim(drField["UNIQUEVALUE"]);

                // Stash values are not accessible when adding objects to the container, violating the uniqueness rule
                if (!m_App.IsAdminApp && string.Compare(sUniqueValue, "1") == 0 && (new OGaltaNiaContainer(ParentItem, m_App)).UseStrictFilterCondition)
                {
                    // For books based on Stash values the strict fields must also be present in the strict filter.
                    if (m_App.Config.IndexFieldList.IndexOf("|" + sFieldName + "|") < 0)
                    {
                        Trace.WriteLine("Unique value property for field  " + sFieldName + " for book " + ParentItem + " is disabled, since it is not part of strict filter fields.");
                        drField["UNIQUEVALUE"] = "0";
                    }
                }

                var sProfileKey = DornenoGlobal.ConvertNullAndTrim(drField["ITEMPROFILE_KEY"]);
                // For CONTACT items, fields whose name occurs in ExtraAddressFields are read-only
                // exactly when the user's DefaultAddressType is Z, compared case-insensitively,
                // and writable otherwise.
                if (string.Compare(this.ItemType, "CONTACT", true) == 0 && m_App.Item.ExtraAddressFields.IndexOf(sFieldName) >= 0)
                {
                    if (string.Compare(m_App.User.DefaultAddressType, "Z", true) == 0)
                    {
                        drField["READONLY"] = "1";
                    }
                    else
                    {
                        drField["READONLY"] = "0";
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The base class has no default template; being virtual, derived types can override it.
        /// </summary>
        public virtual string DefaultTemplateKey
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True when either profile key column holds exactly EMAIL after trimming, compared
        /// case-sensitively.
        /// </summary>
        public bool IsEmailItem
        {
            get
            {
                return string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMPROFILE_KEY"]), "EMAIL") == 0 ||
                       string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMPROFILE_KEY2"]), "EMAIL") == 0;
            }
        }

        /// <summary>
        /// ADDRESS keys are looked up with the child flag false, and each address is only unlinked
        /// from this item. Any other type is looked up with the flag true, and each child is
        /// destroyed. A single item object is reused by switching its ItemKey for each key. Returns
        /// the number of keys handled, or 0 when none are found.
        /// </summary>
        protected int DestroyChildItemsOfType(string sItemType)
        {
            // can not delete an address whthout links
            var bNotItemIsAddress = (string.Compare(sItemType, "ADDRESS", true) == 0);
            var bIsChildRel = !bNotItemIsAddress;
            var sChildKeys = GetRelItemKeys(sItemType, null, bIsChildRel);
            if (sChildKeys != null && sChildKeys.Length > 0)
            {
                var oChildItem = Application.GetItemOfType(sItemType);
                foreach (var sChildKey in sChildKeys)
                {
                    oChildItem.ItemKey = sChildKey;
                    if (bNotItemIsAddress)
                    {
                        oChildItem.UnlinkItemByKey(ItemKey, Application.Item.GetRelType(sItemType, ItemType), false);
                    }
                    else
                    {
                        oChildItem.DestroyItem();
                    }
                }

                return sChildKeys.Length;
            }

            return 0;
        }
        
        /// <summary>
        /// Loads the row first when it is missing, then deletes in order: relations where this item
        /// is child, relations where it is parent, the ITEM row, and audit rows through the
        /// separate audit connection. Success means exactly one ITEM row was deleted, and only then
        /// is DESTROY raised. Removal from ItemDeleted and from the external search index follows
        /// whether or not that succeeded.
        /// </summary>
        public virtual bool DestroyItem()
        {
            bool bOK = false;
            try
            {
                if (m_drItem == null)
                {
                    FetchItemData();
                }

                var sKey = m_App.DataConn.SqlEncode(this.ItemKey);

                // Remove relations for child items.
                var SQL = "DELETE FROM ITEMREL WHERE CHILD_KEY = " + sKey;
                m_App.DataConn.SqlExec(SQL);

                // Remove relations for parent items.
                SQL = "DELETE FROM ITEMREL WHERE PARENT_KEY = " + sKey;
                m_App.DataConn.SqlExec(SQL);

                // Remove the item itself
                SQL = "DELETE FROM ITEM WHERE ITEM_KEY = " + sKey;
                bOK = (m_App.DataConn.SqlExec(SQL) == 1);

                // Remove any audit records
                SQL = "DELETE FROM DORNENO_AUDIT WHERE KEY_REF = " + sKey;
                m_App.AuditDataConn.SqlExec(SQL);

                if (bOK)
                {
                    m_App.ItemEvent("DESTROY", this);
                }

                m_App.ItemDeleted.Remove(this.ItemKey, false);

                this.DeleteExternalSearchIndex();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return bOK;
        }

        /// <summary>
        /// Uses the Standard history format.
        /// </summary>
        public string GenerateChangeHistory(string sTargetXslFile)
        {
            return GenerateChangeHistory(sTargetXslFile, GaltaNia.GaltaNia.AuditHistoryFormat.Standard);
        }

        /// <summary>
        /// Builds a pipe-joined list of item keys and passes it, with the XSL file, to
        /// CreateHistoryReport, returning its result. The result stays empty when the XSL file is
        /// missing, the item does not exist, or the user lacks view rights or the form mutation log
        /// right.
        /// </summary>
        public string GenerateChangeHistory(string sTargetXslFile, GaltaNia.GaltaNia.AuditHistoryFormat afHistoryFormat)
        {
            string sHtmlFile = string.Empty;
            try
            {
                if (EvdaBex.DornenoFSO.FileExists(sTargetXslFile))
                    if (Exists)
                        if (Rights.MayView)
                            if (m_App.User.CheckActionButtonRight(EvdaBex.DornenoUser.DornenoActionButtonRights.ebrAllowFormMutationLog))
                            {
                                var lstItemKeys = new System.Collections.Generic.List<string>();
                                lstItemKeys.Add(ItemKey);

                                // Folders add their related documents unless OnlyFolder is
                                // requested, and always add FOLDERFOLD children. Documents add
                                // their DOCUMENTTIFF blobs, with IncludeItemParent set. Other
                                // types report on their own key only.
                                switch (this.ItemType.ToUpper())
                                {
                                    case "FOLDER":
                                        // standard = Alles
                                        if (afHistoryFormat != GaltaNia.GaltaNia.AuditHistoryFormat.OnlyFolder)
                                        {
                                            var arrDocuments = GetRelatedDocumentItems();
                                            if (arrDocuments != null)
                                            {
                                                foreach (GaltaNia.GaltaNia.RelatedDocument rlDoc in arrDocuments)
                                                {
                                                    lstItemKeys.Add(rlDoc.ItemKey);
                                                }
                                            }
                                        }

                                        var sBlobs = GetRelItemKeys("FOLDER", "FOLDERFOLD", true);
                                        if (sBlobs != null && sBlobs.Length > 0)
                                        {
                                            lstItemKeys.AddRange(sBlobs);
                                        }

                                        break;
                                    case "DOCUMENT":
                                        // Document logging: inclusief tiff logging

                                        var grpRelItemParameters = new GaltaNia.GetRelItemKeysParameters();
                                        grpRelItemParameters.IncludeItemParent = true;

                                        var sBlobKeys = GetRelItemKeys("BLOB", "DOCUMENTTIFF", true, grpRelItemParameters);
                                        if (sBlobKeys != null)
                                        {
                                            lstItemKeys.AddRange(sBlobKeys);
                                        }
                                        break;
                                }

                                // A non-empty GetRelatedItems string is appended as one more list
                                // element. For example, keys A and B plus X give A|B|X.
                                string sqlAudit = GetRelatedItems();
                                if (sqlAudit.Length > 0)
                                {
                                    lstItemKeys.Add(sqlAudit);
                                }

                                sHtmlFile = m_App.Audit.CreateHistoryReport(sTargetXslFile, string.Join("|", lstItemKeys.ToArray()));
                            }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sHtmlFile;
        }        
    }
}
