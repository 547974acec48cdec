/*
 * Copies field values from a related item into this item when the two are linked, and for folder
 * links can go on to link the folder's company address or contact, and that address's contacts, to
 * this item. CopyLinkFields decides per related item type whether to copy, builds two
 * comma-separated lists of source and target field names that pair by position, trims them with
 * the duplicate and address-field helpers, hands them to CopyItemFields, and may call itself again
 * for a contact or for an address or contact it finds. It reads and writes this item's
 * ItemDataRow, FormFields, RefCopySelectedRoleLinkedItems and RelExtension, reads the
 * application's in-memory cache, and calls Commit only on the related item in the reverse-link
 * case. The remaining methods mirror the IT_ZTC column between folders, match default book keys,
 * set and verify ITEMREL extensions, clear per-user HTTP cache entries, and forward the
 * LinkItemByKey overloads to one fuller overload with default arguments.
 */
namespace Dorneno.GaltaNias
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Web;
    using Dorneno.DornenoApp;
    using Dorneno.GaltaNia;
    using Dorneno.EvdaBex;
    using Dorneno.DornenoApp.Db;

    public partial class OGaltaNia : IGaltaNia
    {
        /// <summary>
        /// Decides whether field values of the item sRelItemKey are copied into this item, builds
        /// the paired field lists and hands them to Application.Item.CopyItemFields; for a FOLDER
        /// it may then link the folder's company address or contact and call itself again on that
        /// item. Nothing happens unless this item's type is in RootItemTypes. When dpFields is not
        /// null, it replaces FormFields as the profile that supplies the configured field pairs.
        /// </summary>
        private void CopyLinkFields(
            string sRelItemKey,
            bool bRecursiveCallByContact,
            bool bForceCopyLinkFields,
            Dorneno.GaltaNia.GaltaNia.RelTypeInfo rti,
            DornenoProfile dpFields)
        {
            // The source and target lists stay parallel throughout: entry i of the source list is
            // copied into entry i of the target list, so every edit below adds or removes entries
            // on both lists.
            string strCopySourceFields = string.Empty;
            string strCopyTargetFields = string.Empty;
            IGaltaNia diRelItem;
            // Set by the decision switch below; while it stays false nothing is copied and no
            // folder address or contact is linked.
            bool bCopyCombinedAddressRole = false;
            // Read from the contact's BOL1 column only when the contact is linked as address;
            // together with the two other flags it enables the second pass with the fixed field
            // list after the copy.
            bool bCopyCompanyNameOnlyOnDocumentLink = false;
            bool bContactLinkedAsAddress = false;
            // Holds the name returned by FolderTableField, filled only in the FOLDER case of the
            // decision switch and empty otherwise.
            string sFolderAutoComplete = string.Empty;

            // sRelItemKey is the key of the item whose link fields must be
            // copied to this item
            if (sRelItemKey.Length == 0)
            {
                return;
            }

            // The try starts after the key check, so a null key throws to the caller. Every
            // failure below is only written to Trace, and any fields already copied or links
            // already made stay in place.
            try
            {
                // RootItemTypes is searched as a pipe-delimited list; wrapping the type in pipes
                // keeps it from matching part of a longer name, so DOC alone would not match
                // |DOCUMENT|.
                if (this.m_App.Item.RootItemTypes.IndexOf("|" + this.ItemType + "|") >= 0)
                {
                    // get the item (from the cache, of course)
                    diRelItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
                        sRelItemKey, this.m_App);

                    // When the relation's parent type is this item's type and its child type is
                    // another, the roles are reversed: the related item copies from this one and
                    // is committed, and this item receives nothing. If the related item may not be
                    // edited, the method still returns without copying.
                    if (string.Compare(
                        rti.ParentType,
                        this.ItemType) == 0 &&
                        string.Compare(
                        rti.ChildType,
                        this.ItemType) != 0)
                    {
                        // we are making a reverse link
                        if (diRelItem.Rights.MayEdit)
                        {
                            // Passes this item's key, so the related item pulls its link fields
                            // from this one.
                            diRelItem.CopyLinkFields(this.ItemKey);

                            // write to database
                            diRelItem.Commit();
                        }

                        return;
                    }

                    // update zoektermcluster in targetfield (folder or book)
                    this.UpdateZtcField(diRelItem);

                    // update ztc fields
                    if (this.Application.Config.UseZtcFieldIndex)
                    {
                        // On top of UpdateZtcField, the IT_ZTC column is mirrored between the two
                        // items. A flagged folder passes it to the related item, both in its row
                        // and in storage through UpdateItemField. Otherwise a flagged related
                        // folder sets it on this item's row only, with no storage write here.
                        if (this is IGaltaNiaFolder && DornenoGlobal.ConvertNullToBool(this.ItemDataRow["IT_ZTC"]))
                        {
                            if (!DornenoGlobal.ConvertNullToBool(diRelItem.ItemDataRow["IT_ZTC"]))
                            {
                                diRelItem.ItemDataRow["IT_ZTC"] = "1";
                                this.Application.Item.UpdateItemField(diRelItem.ItemKey, "IT_ZTC", "1");
                            }
                        }
                        else if (diRelItem is IGaltaNiaFolder && 
                            DornenoGlobal.ConvertNullToBool(diRelItem.ItemDataRow["IT_ZTC"]) && 
                            !DornenoGlobal.ConvertNullToBool(this.ItemDataRow["IT_ZTC"]))
                        {
                            this.ItemDataRow["IT_ZTC"] = "1";
                        }
                    }

                    // The contact-as-address check runs only on the first pass, and only when a
                    // CONTACT is linked to a DOCUMENT or FOLDER. The recursive pass skips it, so
                    // bContactLinkedAsAddress stays false there.
                    if (!bRecursiveCallByContact &&
                        string.Compare(diRelItem.ItemType, "CONTACT") == 0 &&
                        "|DOCUMENT|FOLDER|".IndexOf("|" + this.ItemType + "|") >= 0)
                    {
                        string strRelTypeForContact = GetRelTypeForContactLinkedAsAddress();
                        // If the relation type is null or does not end in 2, but a relation of the
                        // contact-as-address type already exists from the contact to this item,
                        // rti.RelTypeKey is overwritten with that type so the next test treats the
                        // contact as linked as address.
                        if ((rti.RelTypeKey == null || !rti.RelTypeKey.EndsWith("2")) &&
                            this.m_App.Item.ItemRelExists(
                            diRelItem.ItemKey,
                            this.ItemKey,
                            "CONTACT",
                            this.ItemType,
                            strRelTypeForContact))
                        {
                            rti.RelTypeKey = strRelTypeForContact;
                        }

                        if (string.Compare(rti.RelTypeKey, strRelTypeForContact) == 0)
                        {
                            bContactLinkedAsAddress = true;

                            // copy company name on document link
                            bCopyCompanyNameOnlyOnDocumentLink = DornenoGlobal.ConvertNullToBool(diRelItem.ItemDataRow["BOL1"]);
                        }
                    }

                    // Read once and used three times below: it forces copying from an ADDRESS, it
                    // keeps bCopyCalled false for the default address fields, and it is the first
                    // condition for dropping address fields on a folder link.
                    bool bAnswerWindowContext = DornenoGlobal.ConvertNullToBool(this.DisplayContext["ANSWERWINDOW"]);

                    // Either the config switch or the caller's force flag skips every per-type
                    // rule in the switch below and copies.
                    if (this.m_App.Config.AlwaysCopyLinkedFields | bForceCopyLinkFields)
                    {
                        bCopyCombinedAddressRole = true;
                    }
                    else
                    {
                        // Each case here only sets bCopyCombinedAddressRole; the field lists are
                        // built after this switch.
                        switch (diRelItem.ItemType)
                        {
                            case "ADDRESS":
                                // this item has an address
                                // only copy link fields if no address details or it's a newly created item in a link 
                                // answer window
                                bCopyCombinedAddressRole = ((DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]).Length == 0) | bAnswerWindowContext); 
                                break;

                            case "CONTACT":                             
                                // An ADDRESS item never takes fields from a contact on this path;
                                // this type comparison ignores case.
                                if (string.Compare(this.ItemType, "ADDRESS", true) == 0)
                                {
                                    // don't copy
                                    bCopyCombinedAddressRole = false;
                                }
                                else if (bContactLinkedAsAddress)
                                {
                                    // document / folder with pseudo company on address tab is linked to a contact
                                    bCopyCombinedAddressRole = (DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"])).Length == 0;
                                }
                                else
                                {
                                    // only copy when the contact belongs to an address with the
                                    // company of this item and no surname has been set yet
                                    string sSQL;

                                    // Looks for an ADDRESS that is the parent of this contact
                                    // through an ADRCON1 relation and whose COMPANY is LIKE this
                                    // item's trimmed company followed by SqlWildcard. With a blank
                                    // company, the pattern holds only SqlWildcard.
                                    sSQL = "SELECT ITEM_KEY FROM ITEM,ITEMREL " +
                                        "WHERE ITEMREL.PARENT_KEY = ITEM.ITEM_KEY " +
                                        "AND ITEMREL.PARENT_TYPE = 'ADDRESS'  AND ITEMREL.RELTYPE_KEY = 'ADRCON1' " +
                                        "AND ITEMREL.CHILD_KEY = " +
                                        this.m_App.DataConn.SqlEncode(diRelItem.ItemKey) +
                                        " AND ITEM.COMPANY LIKE '" +
                                        this.m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]), false) +
                                        this.m_App.DataConn.SqlWildcard + "'";
                                    // A non-empty first ITEM_KEY means such an address exists. The
                                    // contact's fields are then copied only while this item's
                                    // SURNAME is still blank, so a person already set here is not
                                    // overwritten.
                                    if (this.m_App.DataConn.SqlFirstString(sSQL, Index.ITEM_NAME_COMPANY).Length > 0)
                                    {
                                        bCopyCombinedAddressRole = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SURNAME"]).Length == 0;
                                    }
                                    else
                                    {
                                        bCopyCombinedAddressRole = false;
                                    }
                                }
                                break;

                            case "FOLDER":
                                // in the case of a document, copy the link
                                // fields based on the folder-paragraph values
                                sFolderAutoComplete = this.FolderTableField();
                                // The folder mark drives this case: with a folder field and a
                                // non-empty MARK, fields are copied when this item's folder field
                                // is blank or already equals the mark. Example: an empty field
                                // with MARK F-1 copies; a field of F-2 against MARK F-1 does not.
                                if (sFolderAutoComplete.Length > 0 && !string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(diRelItem.ItemDataRow["MARK"])))
                                {
                                    if (DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[sFolderAutoComplete]).Length == 0)
                                    {
                                        bCopyCombinedAddressRole = true;
                                    }
                                    else
                                    {
                                        bCopyCombinedAddressRole =
                                            DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow[sFolderAutoComplete]) ==
                                            DornenoGlobal.ConvertNullAndTrim(diRelItem.ItemDataRow["MARK"]);
                                    }
                                }
                                else if (this is IGaltaNiaDocument && ((IGaltaNiaDocument)this).IsExclusiveDocumentItem)
                                {
                                    // exclusive document (always use new company)
                                    bCopyCombinedAddressRole = true;
                                }
                                // When neither condition holds, the flag keeps the false it was
                                // declared with, so nothing is copied and no folder address is
                                // linked.
                                break;

                            // otherwise we always copy fields
                            default:
                                // Related types other than ADDRESS, CONTACT and FOLDER always
                                // copy.
                                bCopyCombinedAddressRole = true;
                                break;
                        }
                    }

                    if (bCopyCombinedAddressRole)
                    {
                        // Marks that the lists came from built-in defaults or an empty profile,
                        // which is what triggers the duplicate check after the switch.
                        bool bCopyCalled = false;

                        // On the second pass the profile is ignored and the fixed list from
                        // GetFixedFieldNames is used, whatever the related item's type.
                        if (bRecursiveCallByContact)
                        {
                            // already on the first iteration for a contact
                            this.GetFixedFieldNames(ref strCopySourceFields, ref strCopyTargetFields);
                            bCopyCalled = true;
                        }
                        else
                        {
                            // GetRelatedFieldNames supplies the configured source and target pairs
                            // for the related item's type; the checks below treat an empty source
                            // list as meaning no pairs are configured.
                            DornenoProfile dp = dpFields == null ? this.FormFields : dpFields;
                            dp.GetRelatedFieldNames(out strCopySourceFields, out strCopyTargetFields, diRelItem.ItemType, false, false);

                            // This second switch on the related type builds or adjusts the pair
                            // lists; types without a case keep the profile's pairs unchanged.
                            switch (diRelItem.ItemType)
                            {
                                // address fields default to
                                // COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,... if none are defined
                                case "ADDRESS":
                                    // Only an empty configured source list falls back to defaults.
                                    // Item types other than DOCUMENT and FOLDER get no defaults
                                    // and leave both lists empty, so the copy below is skipped.
                                    if (strCopySourceFields.Length == 0)
                                    {
                                        if (string.Compare(this.ItemType, "DOCUMENT") == 0)
                                        {
                                            this.GetFixedFieldNames(ref strCopySourceFields, ref strCopyTargetFields);
                                        }
                                        else if (string.Compare(this.ItemType, "FOLDER") == 0)
                                        {
                                            // A new link (user variable ISNEWLINK equal to TRUE in
                                            // any case) on a folder whose form lacks the mail
                                            // address fields copies only COMPANY.
                                            if (string.Compare(this.m_App.User.GetUserVar("ISNEWLINK"), "TRUE", true) == 0 && this.MailAddressField("MAILADDRESS").Length == 0)
                                            {
                                                // in case separate building is not set
                                                strCopySourceFields = "COMPANY";
                                                strCopyTargetFields = strCopySourceFields;
                                            }

                                            else if (this.FormFields.Contains("INITIALS"))
                                            {
                                                // The three empty source entries keep both lists at
                                                // twelve positions, so positions ten to twelve pair
                                                // an empty source with SURNAME, FIRSTNAME and
                                                // SALUTATION.
                                                strCopySourceFields = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,PHONE1,FAX1,INITIALS,PREFIX,,,";
                                                strCopyTargetFields = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,PHONE1,FAX1,INITIALS,PREFIX,SURNAME,FIRSTNAME,SALUTATION";
                                            }
                                            else
                                            {
                                                strCopySourceFields = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,PHONE1,FAX1";
                                                strCopyTargetFields = strCopySourceFields;
                                            }
                                        }

                                        // In the answer-window context the defaults are used
                                        // without the duplicate check.
                                        if (!bAnswerWindowContext)
                                        {
                                            bCopyCalled = true;
                                        }
                                    }
                                    else if (strCopyTargetFields.IndexOf("COMPANY") == -1 &&
                                        (string.Compare(this.ItemType, "DOCUMENT") == 0 || string.Compare(this.ItemType, "FOLDER") == 0))
                                    {
                                        // add this field at least
                                        strCopySourceFields += ",COMPANY";
                                        // A profile that configures address pairs but never
                                        // targets COMPANY on a DOCUMENT or FOLDER gets the pair
                                        // COMPANY, COMPANY appended to both lists, which keeps
                                        // them aligned.
                                        strCopyTargetFields += ",COMPANY";
                                    }

                                    break;

                                // contacts copy the person fields; a contact linked as address
                                // also gets the address fields
                                case "CONTACT":
                                    // With no configured contact pairs, a DOCUMENT, or a FOLDER
                                    // whose form has the mail address fields, gets the ten person
                                    // fields. Any other item leaves both lists empty but still
                                    // sets bCopyCalled.
                                    if (strCopySourceFields.Length == 0)
                                    {
                                        if (string.Compare(this.ItemType, "DOCUMENT") == 0 ||
                                            (string.Compare(this.ItemType, "FOLDER") == 0 && this.MailAddressField("MAILADDRESS").Length > 0))
                                        {
                                            strCopySourceFields = "SALUTATION,INITIALS,SURNAME,FIRSTNAME,PREFIX,PHONE1,PHONE2,PHONE3,FAX1,FAX2";
                                            strCopyTargetFields = strCopySourceFields;
                                        }

                                        bCopyCalled = true;
                                    }

                                    if (bContactLinkedAsAddress)
                                    {
                                        string strSourceFieldsAddress;
                                        string strTargetFieldsAddress;

                                        // A contact linked as address also supplies the profile's
                                        // ADDRESS pairs and falls back to the same defaults as the
                                        // ADDRESS case. Only those defaults go through duplicate
                                        // removal here.
                                        dp.GetRelatedFieldNames(out strSourceFieldsAddress, out strTargetFieldsAddress, "ADDRESS", false, false);
                                        if (strSourceFieldsAddress.Length == 0)
                                        {
                                            if (string.Compare(this.ItemType, "DOCUMENT") == 0)
                                            {
                                                this.GetFixedFieldNames(ref strSourceFieldsAddress, ref strTargetFieldsAddress);
                                            }
                                            else if (string.Compare(this.ItemType, "FOLDER") == 0)
                                            {
                                                if (FormFields.Contains("INITIALS"))
                                                {
                                                    strSourceFieldsAddress = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,PHONE1,FAX1,INITIALS,PREFIX,,,";
                                                    strTargetFieldsAddress = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,PHONE1,FAX1,INITIALS,PREFIX,SURNAME,FIRSTNAME,SALUTATION";
                                                }
                                                else
                                                {
                                                    strSourceFieldsAddress = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,PHONE1,FAX1";
                                                    strTargetFieldsAddress = strSourceFieldsAddress;
                                                }
                                            }

                                            // discard double entries
                                            this.FormFields.RemoveMacroFieldsFromDefaultFields(ref strTargetFieldsAddress, ref strSourceFieldsAddress, ',');
                                        }

                                        // add new ones
                                        strCopySourceFields += ("," + strSourceFieldsAddress);
                                        // The new pairs are appended with a leading comma to both
                                        // lists, so they keep their positions after the existing
                                        // ones.
                                        strCopyTargetFields += ("," + strTargetFieldsAddress);

                                        // surname needs to be copied as well
                                        strCopySourceFields += ",SURNAME";
                                        // Example: after the replace below, source
                                        // COMPANY,CITY,SURNAME becomes SURNAME,CITY,SURNAME while
                                        // the target stays COMPANY,CITY,SURNAME, so the contact's
                                        // surname fills both COMPANY and SURNAME here.
                                        strCopyTargetFields += ",SURNAME";

                                        // the surname of the contact is copied instead of the company
                                        strCopySourceFields = strCopySourceFields.Replace("COMPANY", "SURNAME");
                                    }

                                    break;

                                // a document or custom item linked to a folder gets the folder mark
                                case "FOLDER":
                                    // Unless the profile already targets TEXT2, a DOCUMENT or
                                    // custom item gets the folder's MARK put first into TEXT2.
                                    // Example: the lists COMPANY and COMPANY become MARK,COMPANY
                                    // and TEXT2,COMPANY.
                                    if (strCopyTargetFields.IndexOf("TEXT2") == -1 && (string.Compare(this.ItemType, "DOCUMENT") == 0 || this.Application.Item.IsCustomItemType(this.ItemType)))
                                    {
                                        strCopySourceFields = "MARK" + (strCopySourceFields.Length > 0 ? "," + strCopySourceFields : "");
                                        strCopyTargetFields = "TEXT2" + (strCopyTargetFields.Length > 0 ? "," + strCopyTargetFields : "");
                                    }

                                    break;
                            }
                        }

                        // RemoveMacroFieldsFromDefaultFields takes the target list first and the
                        // source list second, and edits both in place.
                        if (bCopyCalled)
                        {
                            // duplicate entry check
                            this.FormFields.RemoveMacroFieldsFromDefaultFields(ref strCopyTargetFields, ref strCopySourceFields, ',');
                        }

                        // remove address fields from copy fields for folder link with special selection
                        bool bRemoveAddressFields = bAnswerWindowContext
                            && string.Compare(diRelItem.ItemType, "FOLDER", true) == 0
                            &&
                            (
                                diRelItem.DisplayContext["SelectedRoleItemsCount"] != null &&
                                DornenoGlobal.ConvertNullToInt32(diRelItem.DisplayContext["SelectedRoleItemsCount"]) == 0
                            );
                        // This applies only in the answer-window context, to a folder whose
                        // display context holds SelectedRoleItemsCount with the value zero; a
                        // missing key leaves the fields in place. The same flag later skips
                        // linking the folder's address.
                        if (bRemoveAddressFields)
                        {
                            // remove the address & contact fields from the copy fields
                            RemoveAddressFields(ref strCopySourceFields, ref strCopyTargetFields);
                        }

                        // CopyItemFields reads from the related item and writes into this item.
                        // With either list empty nothing is copied, and none of the follow-up
                        // steps below run.
                        if (strCopySourceFields.Length > 0 && strCopyTargetFields.Length > 0)
                        {
                            this.Application.Item.CopyItemFields(
                                diRelItem,
                                this,
                                strCopySourceFields,
                                strCopyTargetFields);

                            switch (diRelItem.ItemType)
                            {
                                case "ADDRESS":
                                    strCopyTargetFields = "COMPANY";
                                    break;

                                case "CONTACT":
                                    // A contact whose BOL1 flag is set triggers a second,
                                    // recursive pass with the fixed field list. This happens only
                                    // on the first pass and only when the contact is linked as
                                    // address, which limits the recursion to one level.
                                    if (bCopyCompanyNameOnlyOnDocumentLink && !bRecursiveCallByContact && bContactLinkedAsAddress)
                                    {
                                        // Passes the contact key again with true as the second
                                        // argument. The outer conditions hold only on the first
                                        // pass, so the nested call cannot repeat this step.
                                        this.CopyLinkFields(
                                            diRelItem.ItemKey,
                                            true);
                                    }

                                    strCopyTargetFields = "SURNAME";
                                    break;

                                // for a document or custom item linked to a folder, link the
                                // company address or contact of the folder as well
                                case "FOLDER":
                                    // The folder's company address or contact is linked only when
                                    // CopyAddressOnFolderLink is on, address fields were not
                                    // removed, this item is a DOCUMENT or custom type, and COMPANY
                                    // was really copied from the folder's COMPANY.
                                    if (!this.m_App.Config.CopyAddressOnFolderLink ||
                                        bRemoveAddressFields)
                                    {
                                        // skip linking address
                                        strCopyTargetFields = sFolderAutoComplete;
                                        break;
                                    }

                                    if (string.Compare(this.ItemType, "DOCUMENT") != 0 && !this.Application.Item.IsCustomItemType(this.ItemType))
                                    {
                                        strCopyTargetFields = sFolderAutoComplete;
                                        break;
                                    }

                                    // The COMPANY target's position is looked up, and the source
                                    // at that position must be COMPANY in any case. Example:
                                    // target TEXT2,COMPANY with source MARK,COMPANY gives position
                                    // 1 and passes; a SURNAME source at that position stops here.
                                    string[] sValuesFrom = strCopySourceFields.Split(',');
                                    int iPos = Array.IndexOf(strCopyTargetFields.Split(','), "COMPANY");
                                    if (iPos < 0 || sValuesFrom.Length <= iPos || string.Compare(sValuesFrom[iPos], "COMPANY", true) != 0)
                                    {
                                        // company not copied
                                        strCopyTargetFields = sFolderAutoComplete;
                                        break;
                                    }

                                    // find out if the folder has been linked to any address
                                    // or contact with a company name
                                    string sCompanyAddressItemKey;
                                    string sCompanyContactItemKey;

                                    // A found address key takes precedence; the contact branch
                                    // runs only when the address key is empty.
                                    if (this.m_App.Item.FindLinkedCompanyAddressOrContact(
                                        diRelItem,
                                        out sCompanyAddressItemKey,
                                        out sCompanyContactItemKey))
                                    {
                                        // we'll use a default mailing code in case
                                        // we need to link an address
                                        string strMailingCode = string.Empty;

                                        if (sCompanyAddressItemKey.Length > 0)
                                        {
                                            // get the default mailing code to link the document/folder with
                                            strMailingCode =
                                                this.Application.Item.GetRelType(
                                                "ADDRESS",
                                                this.ItemType);

                                            // Without a default ADDRESS relation type, no copy or
                                            // link is made for the address, but the contact
                                            // auto-linking after this block still runs.
                                            if (strMailingCode.Length > 0)
                                            {
                                                // see if the item already has a link with the
                                                // address found, if so we dont repeat this linking
                                                bool bLinkExists = this.m_App.Item.ItemRelExists(sCompanyAddressItemKey, this.ItemKey);

                                                bool bOkayForEverything = true;
                                                // The selected roles for this item are kept in the
                                                // in-memory cache under a key built from this item's
                                                // key, and they replace
                                                // RefCopySelectedRoleLinkedItems when present.
                                                var keyForSelectedAddressRoles = $"SELECTEDADDRESSROLE_{this.ItemKey}";
                                                string strRoleDesc = string.Empty;
                                                string strItemRelExtraKey = string.Empty;

                                                if (this.m_App.Cache.InMemoryCache.Contains(keyForSelectedAddressRoles))
                                                {
                                                    this.RefCopySelectedRoleLinkedItems = (Hashtable)this.m_App.Cache.InMemoryCache[keyForSelectedAddressRoles];
                                                }

                                                if (HasValidRefCopySelectedRole("ADDRESS"))
                                                {
                                                    // A role entry for the address gives the role
                                                    // description and the ITEMREL extension key, and the
                                                    // extension then decides through CanLink whether the
                                                    // link may be made. Without an entry the link is
                                                    // refused, and COMPANY is seeded from the first
                                                    // linked address only when no address key comes from
                                                    // a field value.
                                                    bOkayForEverything = this.Application.Item.GetRoleAndItemrelExtKey(this.RefCopySelectedRoleLinkedItems, sCompanyAddressItemKey, "ADDRESS", out strRoleDesc, out strItemRelExtraKey);

                                                    if (bOkayForEverything)
                                                    {
                                                        this.RelExtension.ItemKey = strItemRelExtraKey;
                                                        bOkayForEverything = this.RelExtension.CanLink();
                                                    }
                                                    else
                                                    {
                                                        // give an initial company value from a related address
                                                        string sAddressKey = this.GetLinkedItemKeyFromFieldValue("ADDRESS");

                                                        if (sAddressKey.Length == 0)
                                                        {
                                                            string[] subRelItemKeys = this.GetRelItemKeys("ADDRESS", false, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.KeysAndExtension);
                                                            if (subRelItemKeys != null && subRelItemKeys.Length > 0)
                                                            {
                                                                this.ItemDataRow["COMPANY"] = this.Application.Item.QueryField("COMPANY", subRelItemKeys[0]);
                                                            }
                                                        }
                                                    }
                                                }

                                                // && binds tighter than ||, so fields are copied
                                                // when the link is new and allowed, or when COMPANY
                                                // is still blank. Example: an existing link with
                                                // COMPANY set gives no copy; a refused link with a
                                                // blank COMPANY copies without linking; a COMPANY
                                                // seeded just above suppresses the copy.
                                                if (!bLinkExists && bOkayForEverything || DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]).Length == 0)
                                                {
                                                    // company name not set yet
                                                    this.CopyLinkFields(sCompanyAddressItemKey, false, true);
                                                }

                                                if (!bLinkExists && bOkayForEverything)
                                                {
                                                    // create a link between the address and the document/folder
                                                    string strRelItemKey = string.Empty;
                                                    // Passes the default mailing code, true for
                                                    // bLinkAsParent, sequence -1, no primary relation,
                                                    // type ADDRESS, and the extension key and role
                                                    // description found above.
                                                    this.LinkItemByKey(
                                                        sCompanyAddressItemKey,
                                                        strMailingCode,
                                                        true,
                                                        -1L,
                                                        false,
                                                        "ADDRESS",
                                                        ref strRelItemKey,
                                                        strItemRelExtraKey,
                                                        strRoleDesc);
                                                }
                                            }

                                            // With AutoLinkFolderContacts on, a DOCUMENT or custom
                                            // item is also linked to each contact the folder holds
                                            // for that address. The relation type comes from the
                                            // first contact and is used for every contact.
                                            // bLinkAsParent is true when that type's child type
                                            // equals this item's type, and the address key goes in
                                            // as sItemRelExtra. Contacts already linked are
                                            // skipped.
                                            if ((string.Compare(this.ItemType, "DOCUMENT") == 0 || this.Application.Item.IsCustomItemType(this.ItemType)) && this.m_App.Config.AutoLinkFolderContacts)
                                            {
                                                // also link the contacts for the address found
                                                string[] addressContacts = this.m_App.Item.FindLinkedContactsForAddress(diRelItem, sCompanyAddressItemKey);
                                                if (addressContacts != null && addressContacts.Length > 0)
                                                {
                                                    Dorneno.GaltaNia.GaltaNia.RelTypeInfo riDocumentToContact = this.GetRelTypeInfo(addressContacts[0], this.ItemType);
                                                    if (riDocumentToContact.RelTypeKey.Length > 0 && riDocumentToContact.ChildType.Length > 0)
                                                    {
                                                        foreach (string contactItemKey in addressContacts)
                                                        {
                                                            if (!this.m_App.Item.ItemRelExists(contactItemKey, this.ItemKey))
                                                            {
                                                                this.LinkItemByKey(
                                                                    contactItemKey,
                                                                    riDocumentToContact.RelTypeKey,
                                                                    riDocumentToContact.ChildType == this.ItemType,
                                                                    string.Empty,
                                                                    sCompanyAddressItemKey);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // link a contact to a document or a folder
                                            strMailingCode = this.GetRelTypeForContactLinkedAsAddress();
                                            // A contact is linked with the contact-as-address
                                            // relation type, or with the default CONTACT relation
                                            // type when that is empty; nothing happens when both
                                            // are empty.
                                            if (strMailingCode.Length == 0)
                                            {
                                                strMailingCode = this.Application.Item.GetRelType("CONTACT", this.ItemType);
                                            }

                                            if (strMailingCode.Length > 0)
                                            {
                                                bool bLinkExists = this.m_App.Item.ItemRelExists(sCompanyContactItemKey, this.ItemKey);
                                                // This follows the same rule as the address branch,
                                                // without role checks: fields are copied when the
                                                // contact is not yet linked or COMPANY is blank, and
                                                // a link is made only when none exists.
                                                if (!bLinkExists || DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["COMPANY"]).Length == 0)
                                                {
                                                    // in this case we will force copying the link
                                                    this.CopyLinkFields(sCompanyContactItemKey, false, true);
                                                }

                                                if (!bLinkExists)
                                                {
                                                    this.LinkItemByKey(
                                                        sCompanyContactItemKey,
                                                        strMailingCode,
                                                        true);
                                                }
                                            }
                                        }
                                    }

                                    strCopyTargetFields = sFolderAutoComplete;
                                    break;

                                default:
                                    strCopyTargetFields = string.Empty;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
        }

        /// <summary>
        /// Drops the pairs whose target is AddressTableField or ContactTableField from both
        /// parallel lists. Each is looked up in the target list only, and only its first match is
        /// removed. The second index is taken after the first removal, so it stays correct. The
        /// strings are rewritten only when a pair was removed; an exception, such as a source list
        /// shorter than the target index, leaves both strings as they were.
        /// </summary>
        private void RemoveAddressFields(ref string sSourceFields, ref string sTargetFields)
        {
            try
            {
                List<string> liSourceFields = new List<string>(sSourceFields.Split(new char[] { ',' }));
                List<string> liTargetFields = new List<string>(sTargetFields.Split(new char[] { ',' }));

                // first remove the address table field
                bool bFieldsRemoved = this.RemoveByIndex(liSourceFields, liTargetFields, liTargetFields.IndexOf(this.AddressTableField));

                if (this.RemoveByIndex(liSourceFields, liTargetFields, liTargetFields.IndexOf(this.ContactTableField)))
                {
                    bFieldsRemoved = true;
                }

                // update
                if (bFieldsRemoved)
                {
                    sSourceFields = string.Join(",", liSourceFields);
                    sTargetFields = string.Join(",", liTargetFields);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// IndexOf reports a missing field as -1, so a negative index leaves both lists unchanged
        /// and returns false; otherwise the same position is removed from both lists, which keeps
        /// them aligned.
        /// </summary>
        private bool RemoveByIndex(List<string> lsSourceFields, List<string> lsTargetFields, int iFieldIndex)
        {
            if (iFieldIndex >= 0)
            {
                lsSourceFields.RemoveAt(iFieldIndex);
                lsTargetFields.RemoveAt(iFieldIndex);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets IT_ZTC when this item or di is a folder and either folder's container has
        /// ZtcRootBookKey as its hierarchical root book. This item gets the value in its row; di
        /// gets it in its row and through UpdateItemField. Example: a document linked to a folder
        /// under that root flags both items. With a null di, only a folder can flag itself.
        /// </summary>
        private void UpdateZtcField(IGaltaNia di)
        {
            try
            {
                // update ztc fields
                if (this.Application.Config.UseZtcFieldIndex)
                {
                    bool bConsiderZTCField = false;
                    bool bZTCRootIsInHierarchical = false;
                    if (this is IGaltaNiaFolder)
                    {
                        bConsiderZTCField = true;
                        bZTCRootIsInHierarchical =
                            ((IGaltaNiaFolder)this).Container.HierarchicalRootBookKey ==
                            this.Application.Config.ZtcRootBookKey;
                    }

                    if (di != null && di is IGaltaNiaFolder)
                    {
                        bConsiderZTCField = true;
                        bZTCRootIsInHierarchical =
                            bZTCRootIsInHierarchical ||
                            di.Container.HierarchicalRootBookKey == this.Application.Config.ZtcRootBookKey;
                    }

                    if (bConsiderZTCField)
                    {
                        if (bZTCRootIsInHierarchical)
                        {
                            if (!DornenoGlobal.ConvertNullToBool(
                                this.ItemDataRow["IT_ZTC"]))
                            {
                                this.ItemDataRow["IT_ZTC"] = "1";
                            }

                            if (di != null && !DornenoGlobal.ConvertNullToBool(di.ItemDataRow["IT_ZTC"]))
                            {
                                di.ItemDataRow["IT_ZTC"] = "1";
                                this.Application.Item.UpdateItemField(di.ItemKey, "IT_ZTC", "1");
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
        /// Forwards to CompareDefaultBookKey and gives the same result.
        /// </summary>
        [Obsolete("This method is obsolete now. Please use CompareDefaultBookKey instead.")]
        public bool CompareDefaultFolderBookKey(IGaltaNia diTarget)
        {
            return CompareDefaultBookKey(diTarget);
        }

        /// <summary>
        /// True when this DOCUMENT or FOLDER with a parent has no default book for the target's
        /// type, when the default book equals the target's parent ignoring case, or when the target
        /// sits in a hierarchical book whose root is the default book. A null target, other item
        /// types, an empty ParentItem or an exception give false.
        /// </summary>
        public bool CompareDefaultBookKey(IGaltaNia diTarget)
        {
            bool bResult = false;

            try
            {
                if (diTarget != null)
                {
                    if (string.Compare(this.ItemType, "DOCUMENT") == 0 ||
                        string.Compare(this.ItemType, "FOLDER") == 0)
                    {
                        if (this.ParentItem.Length > 0)
                        {
                            // find out if a specific ID was defined for the other item
                            // this must be a match (or there must be no ID specified)
                            // in order for the link to be set. the user can always
                            // override this of course
                            string strDefBookKey = string.Empty;
                            // Only FOLDER and ADDRESS targets have a default book. Any other
                            // target type leaves the key empty, which makes the result true.
                            // Example: DefaultAddressBook B1 against a target parent of b1 gives
                            // true.
                            switch (diTarget.ItemType)
                            {
                                case "FOLDER":
                                    strDefBookKey = this.Container.DefaultFolderBook;
                                    break;

                                case "ADDRESS":
                                    strDefBookKey = this.Container.DefaultAddressBook;
                                    break;
                            }

                            bool bEquals = string.Compare(strDefBookKey, diTarget.ParentItem, true) == 0;

                            bResult = (strDefBookKey.Length == 0) | bEquals;

                            if (!bEquals && diTarget.Container.IsHierarchicalBook && string.Compare(strDefBookKey, diTarget.Container.HierarchicalRootBookKey, true) == 0)
                            {
                                bResult = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Builds the fixed pair lists: fifteen entries, or sixteen with INITIALS after SALUTATION
        /// when the form has that field. The target list is the same string with TEXT2 swapped for
        /// TEXT1, so the entry positions match one to one.
        /// </summary>
        private void GetFixedFieldNames(ref string sSourceFields, ref string sTargetFields)
        {
            sSourceFields = "COMPANY,MAILADDRESS,ZIPCODE,CITY,COUNTRY,TEXT2,SURNAME,FIRSTNAME,SALUTATION";

            // add additional fields for documents and folders
            if (this.FormFields.Contains("INITIALS"))
            {
                sSourceFields = sSourceFields + ",INITIALS";
            }

            sSourceFields = sSourceFields + ",PREFIX,PHONE1,PHONE2,PHONE3,FAX1,FAX2";

            // text2 on folders is text1 on address - address fields must match
            // the sourcefields 1:1
            sTargetFields = sSourceFields.Replace("TEXT2", "TEXT1");
        }

        private string MailAddressField(string sFieldName)
        {
            string strReturn = "";

            // The name is upper-cased before the null-and-trim call, so a null name throws; any
            // name other than MAILADDRESS or TEXT3 gives an empty string.
            switch (DornenoGlobal.ConvertNullAndTrim(sFieldName.ToUpper()))
            {
                case "MAILADDRESS":
                    string strItemTypeKey = "|" + this.ItemType + "|";
                    // MAILADDRESS returns MAILADDRESS|ZIPCODE|CITY for the listed types only when
                    // the form has both ZIPCODE and CITY; the callers here only test whether the
                    // result is empty.
                    if ("|DOCUMENT|ADDRESS|CONTACT|USRINFO|FOLDER|DSPITEM|".IndexOf(strItemTypeKey) >= 0 && FormFields.Contains("ZIPCODE") && FormFields.Contains("CITY"))
                    {
                        strReturn = "MAILADDRESS|ZIPCODE|CITY";
                    }

                    break;
                case "TEXT3":
                    string strItemType = "|" + this.ItemType + "|";
                    // TEXT3 applies only to ADDRESS items whose form has TEXT4 and TEXT5.
                    if ("|ADDRESS|".IndexOf(strItemType) >= 0 && FormFields.Contains("TEXT4") && FormFields.Contains("TEXT5"))
                    {
                        strReturn = "TEXT3|TEXT4|TEXT5";
                    }

                    break;
            }

            return strReturn;
        }

        /// <summary>
        /// Links item itemrel extension
        /// </summary>
        public bool SetItemRelExtension(string sItemKeyToLink, string sItemTypeToLink, string sRelTypeKey, bool bLinkAsParent)
        {
            // The result stays false when there is no RelExtension, when the config reports no
            // ITEMREL extension, or when the call throws.
            bool ok = false;

            try
            {
                // Additional properties
                if (this.RelExtension != null && this.m_App.Config.ItemRelExtensionExist)
                {
                    // link parameters
                    string strParentKey = string.Empty;
                    string strChildKey = string.Empty;
                    string strParentType = string.Empty;
                    string strChildType = string.Empty;

                    // set the correct parameters for the link
                    if (bLinkAsParent)
                    {
                        // we are making a reverse link
                        // the 'other' object will be the link parent
                        strParentKey = sItemKeyToLink;
                        strChildKey = this.ItemKey;
                        strParentType = sItemTypeToLink;
                        strChildType = this.ItemType;
                    }
                    else
                    {
                        // this object will be the link parent
                        strParentKey = this.ItemKey;
                        strChildKey = sItemKeyToLink;
                        strParentType = this.ItemType;
                        strChildType = sItemTypeToLink;
                    }

                    // set item rel extension
                    ok = this.RelExtension.SetItemRelExtension(strParentKey, strParentType, strChildKey, strChildType, sRelTypeKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return ok;
        }

        /// <summary>
        /// Verifies related ITEMREL_EXT item.
        /// </summary>
        public bool VerifyItemRelExtension(string sParentKey, string sMailingCodeKey)
        {
            // A true return value means that there is no ITEMREL_EXT or it does match parent.
            // A false return value means that ITEMREL_EXT exists but does not match parent.
            bool ok = true; 

            try
            {
                // When the config has no ITEMREL extension, every relation passes.
                if (!this.m_App.Config.ItemRelExtensionExist)
                {
                    return ok;
                }

                // Takes the first live relation from this item as parent to sMailingCodeKey as
                // child, skipping the BDUP_ADR_CNT and CONTACTMAIL2 relation types.
                string sSQL =
                    "SELECT ITEMREL_KEY, ITEMREL_EXTENSION_KEY, CHILD_TYPE FROM ITEMREL " +
                    "WHERE PARENT_KEY =" + this.m_App.DataConn.SqlEncode(this.ItemKey) +
                    " AND CHILD_KEY=" + this.m_App.DataConn.SqlEncode(sMailingCodeKey) + " " +
                    "AND ITEMREL_DELETED IS NULL " +
                    " AND RELTYPE_KEY <> 'BDUP_ADR_CNT'" +
                    " AND RELTYPE_KEY <> 'CONTACTMAIL2'";
                DataRow drItemRel = this.m_App.DataConn.SqlFirstRow(sSQL, Index.ITEMREL_ID);
                if (drItemRel != null)
                {
                    string strItemRelExt = DornenoGlobal.ConvertNullAndTrim(drItemRel["ITEMREL_EXTENSION_KEY"]);
                    if (strItemRelExt.Length == 0)
                    {
                        // Without an extension key, a TABLECON child passes; any other child type
                        // is decided by VerifyContactDuplicates.
                        if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drItemRel["CHILD_TYPE"]), "TABLECON", true) != 0)
                        {
                            // ITEMREL_EXT does not exists
                            ok = this.m_App.Item.VerifyContactDuplicates(this.ItemKey, sParentKey, sMailingCodeKey);
                        }
                        else
                        {
                            ok = true;
                        }
                    }
                    else
                    {
                        // ITEMREL_EXT exists -> check the parent
                        string strParentAddress = this.m_App.Item.GetItemParent(strItemRelExt);
                        // With an extension, the extension's parent must equal sParentKey ignoring
                        // case, and an empty sParentKey skips the check. Example: parent A1
                        // against a1 passes, while A2 fails.
                        if (sParentKey.Length > 0)
                        {
                            ok = string.Compare(strParentAddress, sParentKey, true) == 0;
                        }
                        else
                        {
                            ok = true;
                        }
                    }
                }
                else
                {
                    // unexpected error, something went wrong while doing the insert in itemrel
                    ok = false;
                }
            }
            catch (Exception ex)
            {
                // An exception keeps the last value of ok, which is true unless it was set before
                // the failure.
                Trace.WriteLine(ex);
            }

            return ok;
        }

        private void ClearLinkedDocumentCache(string sParentKey)
        {
            try
            {
                // Outside an HTTP request nothing is cleared.
                if (HttpContext.Current != null)
                {
                    // cache for the request
                    string strKey = this.m_App.User.UserName + "_" + sParentKey;
                    // The keys combine the user name and the parent key, so only this user's
                    // entries are removed; user u and parent K give LINKEDDOC_u_K and
                    // TIMESTAMP_u_K.
                    HttpContext.Current.Cache.Remove("LINKEDDOC_" + strKey);

                    // clear the timestamp so the cache will be rebuilt on the next send
                    HttpContext.Current.Cache.Remove("TIMESTAMP_" + strKey);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
        }

        /// <summary> 
        /// Links this item to another item.
        /// </summary>
        /// <param name="sItemKeyToLink">Item key for the link</param>
        /// <param name="sRelType">Relation type key</param>
        /// <param name="bLinkAsParent">Primay rel table value</param>
        public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent)
        {
            // Adds sequence -1. Every overload in this chain fills the missing arguments with
            // defaults and ends in the nine-argument overload.
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                -1L);
        }

        /// <summary> 
        /// Links this item to another item.
        /// </summary>
        /// <param name="sItemKeyToLink">Item key for the link</param>
        /// <param name="sRelType">Relation type key</param>
        /// <param name="bLinkAsParent">Primay rel table value</param>
        /// <param name="lSequence">Sequence number to be set in Mailing table</param>
        public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence)
        {
            // Adds bPrimaryRel set to false.
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                lSequence,
                false);
        }

        /// <summary>
        /// Same chain with sequence -1 and the caller's primary-relation flag; overload resolution
        /// picks this one for a bool fourth argument and the long version for a number.
        /// </summary>
        public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, bool bPrimaryRel)
        {
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                -1L,
                bPrimaryRel);
        }

        /// <summary> 
        /// Links this item to another item.
        /// </summary>
        /// <param name="sItemKeyToLink">Item key for the link</param>
        /// <param name="sRelType">Relation type key</param>
        /// <param name="bLinkAsParent">Primay rel table value</param>
        /// <param name="lSequence">Sequence number to be set in Mailing table</param>
        /// <param name="bPrimaryRel">Force link as primal relationship</param>
        public virtual void LinkItemByKey(
            string sItemKeyToLink,
            string sRelType,
            bool bLinkAsParent,
            long lSequence,
            bool bPrimaryRel)
        {
            // Virtual: a subclass override here also changes every shorter overload that reaches
            // it, such as the three-argument and bool versions.
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                lSequence,
                bPrimaryRel,
                string.Empty);
        }

        /// <summary>
        /// The item type is given, with sequence -1 and no primary relation.
        /// </summary>
        public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, string sItemTypeToLink)
        {
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                -1L,
                false,
                sItemTypeToLink);
        }

        public void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, string sItemTypeToLink, string sItemRelExtra)
        {
            // Unlike the other forwarders, this one passes sItemRelExtra; whatever comes back in
            // strRelItemKey stays local.
            string strRelItemKey = string.Empty;
            this.LinkItemByKey(
                   sItemKeyToLink,
                   sRelType,
                   bLinkAsParent,
                   -1L,
                   false,
                   sItemTypeToLink,
                   ref strRelItemKey,
                   sItemRelExtra);
        }

        public virtual void LinkItemByKey(
            string sItemKeyToLink,
            string sRelType,
            bool bLinkAsParent,
            long lSequence,
            bool bPrimaryRel,
            string sItemTypeToLink)
        {
            // The relation item key comes back in a local and is not passed on to the caller.
            string strRelItemKey = string.Empty;
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                lSequence,
                bPrimaryRel,
                sItemTypeToLink,
                ref strRelItemKey);
        }

        public virtual void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey)
        {
            // Adds an empty sItemRelExtra.
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                lSequence,
                bPrimaryRel,
                sItemTypeToLink,
                ref sRelItemKey,
                string.Empty);
        }

        public virtual void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel, string sItemTypeToLink, ref string sRelItemKey, string sItemRelExtra)
        {
            // Adds an empty final string argument before calling the full overload.
            this.LinkItemByKey(
                sItemKeyToLink,
                sRelType,
                bLinkAsParent,
                lSequence,
                bPrimaryRel,
                sItemTypeToLink,
                ref sRelItemKey,
                sItemRelExtra,
                string.Empty);
        }
    }
}
