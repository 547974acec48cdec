/*
 * Copies field values and related-item links from another IGaltaNia into this item, builds the SQL
 * UPDATE for changed item fields, and hands validation to the form-field definitions.
 * CopyFieldsFromSource fills only the empty, copyable columns of ItemDataRow from the source row
 * and commits unless told not to. CopyRelatedItem queries ITEMREL for the source's links of one
 * related type, falling back to links where the source is the child, and then recreates
 * attachments, activities, scan pages, workflow instances or plain links on this item row by row.
 * ChangedItemFields compares each column's original and current DataRowVersion and applies
 * per-field exceptions and clean-ups; GetUpdateSQL and ItemFieldChanged both build on its output
 * lists. Most methods write exceptions to Trace and swallow them, so callers see a false, empty or
 * partial result instead of an exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Orm.Model;
using Item = Dorneno.EvdaBex.Orm.Model.Item;
using Dorneno.DornenoApp.User;
using System.Linq;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : IGaltaNia
	{
        /// <summary>
        /// Copies with no extra exclusions and commits afterwards, through the three-argument
        /// overload.
        /// </summary>
        public void CopyFieldsFromSource(IGaltaNia Source)
        {
            CopyFieldsFromSource(Source, string.Empty);
        }

        /// <summary>
        /// Same as the full overload with the commit enabled; sFieldsNotToCopy is pipe-delimited.
        /// </summary>
        public void CopyFieldsFromSource(IGaltaNia Source, string sFieldsNotToCopy)
        {
            CopyFieldsFromSource(Source, sFieldsNotToCopy, false);
        }

        /// <summary>Method to copy all fields (skipping certain fields) from a source item</summary>
        /// <param name="Source">IGaltaNia to copy from</param>
        /// <param name="sFieldsNotToCopy">'|' (pipe-char) delimited string listing fields not to copy</param>
        /// <param name="bSkipCommit">Set to TRUE to *not commit* current item after changes have been applied</param>
        public void CopyFieldsFromSource(IGaltaNia Source, string sFieldsNotToCopy, bool bSkipCommit)
        {
            // Any exception, including the NullReferenceException from a null sFieldsNotToCopy,
            // ends the copy with only a Trace entry; fields already assigned stay assigned and
            // Commit is not reached.
            try
            {
                // The list is wrapped in pipes so each name can be matched as |NAME|; for example
                // "SUBJECT1|TEXT2" becomes "|SUBJECT1|TEXT2|", and an empty string becomes "|".
                if (!sFieldsNotToCopy.StartsWith("|"))
                {
                    sFieldsNotToCopy = "|" + sFieldsNotToCopy;
                }
                if (!sFieldsNotToCopy.EndsWith("|"))
                {
                    sFieldsNotToCopy += "|";
                }
                // The instance-level list m_sFieldsNotTobeCopied is appended after the caller's
                // list, and a trailing pipe is added if it lacks one so the fixed names appended
                // next stay separated.
                if (m_sFieldsNotTobeCopied.Length > 0)
                {
                    sFieldsNotToCopy += m_sFieldsNotTobeCopied;
                    if (!sFieldsNotToCopy.EndsWith("|"))
                    {
                        sFieldsNotToCopy += "|";
                    }
                }
                // SEQUENCE, PROCESSED and BARCODE are added to every exclusion list, but PROCESSED
                // is taken out again when Config.IsJoinNow is set, so it is then copied like other
                // fields.
                sFieldsNotToCopy += "SEQUENCE|PROCESSED|BARCODE|";
                string fieldToRemove = "|PROCESSED|";//required while reassigning transaction
                if (DornenoApp.Config.IsJoinNow)
                    sFieldsNotToCopy = sFieldsNotToCopy.Replace(fieldToRemove, "|");
                // Uppercased so the match against the uppercased column names below does not
                // depend on case.
                sFieldsNotToCopy = sFieldsNotToCopy.ToUpper();

                // Each source column is read and written by name, so this item's ItemDataRow needs
                // a column of the same name; otherwise the DataRow indexer throws and the catch
                // ends the copy.
                foreach (DataColumn dcSourceField in Source.ItemDataRow.Table.Columns)
                {
                    // The prefix test below skips every column whose name starts with IT, which
                    // covers ITEM_ columns such as ITEM_KEY as well as IT_ columns;
                    // ITEM_APPLIES_TO is the single exception.
                    string sFieldName = dcSourceField.ColumnName.ToUpper();

                    // Ignore IT fields (system fields)
                    if (!sFieldName.StartsWith("IT") || string.Compare("ITEM_APPLIES_TO", sFieldName) == 0)
                    {
                        // A column is copied only when it is not excluded and this item's own
                        // value is empty after null conversion and trimming, so existing values
                        // are kept.
                        if (sFieldsNotToCopy.IndexOf("|" + sFieldName + "|") < 0 &&
                            DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]).Length == 0)
                        {
                            ItemDataRow[sFieldName] = Source.ItemDataRow[sFieldName];
                            // The value is read back from this row after assignment, and only
                            // non-empty copied values are traced.
                            string sFieldValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]);
                            if (!string.IsNullOrEmpty(sFieldValue))
                            {
                                Trace.WriteLine(string.Format("Field {0} copied with value {1}", sFieldName, sFieldValue));
                            }
                        }
                    }
                }
                // With bSkipCommit true the changes stay in ItemDataRow until the caller commits;
                // CopyScanPage uses this to set further fields before a single Commit.
                if (!bSkipCommit)
                {
                    Commit();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// An empty key list places no filter on which related items are copied.
        /// </summary>
        public bool CopyRelatedItem(IGaltaNia diSource, string sRelatedItemtype)
        {
            return (CopyRelatedItem(diSource, sRelatedItemtype, string.Empty));
        }

        /// <summary>Adds the records of the passed relation type belonging to the passed source IGaltaNia to the passed OGaltaNia.
        /// This can speed up checkpoint or mail editors.</summary>
        /// <param name="diSource">Source IGaltaNia to copy from</param>
        /// <param name="sRelatedItemtype">Type of related items that need to be copied</param>
        /// <param name="sRelatedItemKeysToCopy">'|' (pipe-char) delimited string listing related item keys </param>
        public bool CopyRelatedItem(IGaltaNia diSource, string sRelatedItemtype, string sRelatedItemKeysToCopy)
        {
            // bInverseLink and sMainKeyField change together when the fallback query is used: the
            // linked item's key is then read from PARENT_KEY instead of CHILD_KEY.
            bool bResult = false;
            bool bInverseLink = false;
            string sRelTypeKey = string.Empty;
            string sSQL = string.Empty;
            DataSet dsLinkedItems = null;
            string sMainKeyField = "CHILD_KEY";
            try
            {
                // The key list NONE, in any case, means nothing is copied, and that is reported as
                // success.
                if (string.Compare(sRelatedItemKeysToCopy, "NONE", true) == 0)
                {
                    return true;
                }
                // Catchwords live in the CATCHWORD table with their own deleted flag, so the join
                // and the deleted column differ, and catchword results get no IT_SEQUENCE
                // ordering.
                bool bIsCatchword = string.Compare(sRelatedItemtype, "CATCHWORD", true) == 0;
                // MAKE QUERY
                if (bIsCatchword)
                {
                    sSQL = "SELECT R.* FROM ITEMREL R, CATCHWORD I" +
                    " WHERE R.PARENT_KEY = " + Application.DataConn.SqlEncode(diSource.ItemKey) +
                    " AND R.PARENT_TYPE = " + Application.DataConn.SqlEncode(diSource.ItemType) +
                    " AND R.CHILD_TYPE = " + Application.DataConn.SqlEncode(sRelatedItemtype) +
                    " AND I.ITEM_KEY = R.CHILD_KEY AND R.ITEMREL_DELETED IS NULL AND I.CTW_DELETED IS NULL";
                }
                else
                {
                    // Non-catchword links are also limited by the condition that ItemAppliesToCond
                    // returns for the related type.
                    sSQL = "SELECT R.* FROM ITEMREL R, ITEM I" +
                    " WHERE R.PARENT_KEY = " + Application.DataConn.SqlEncode(diSource.ItemKey) +
                    " AND R.PARENT_TYPE = " + Application.DataConn.SqlEncode(diSource.ItemType) +
                    " AND R.CHILD_TYPE = " + Application.DataConn.SqlEncode(sRelatedItemtype) +
                    " AND I.ITEM_KEY = R.CHILD_KEY AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL";
                    //WI651164: WEB-DC:Audit log must also copied on converting case into corporate consern
                    sSQL += m_App.Item.ItemAppliesToCond(sRelatedItemtype);
                }
                // Workflow instances are limited to the relation type named after the source type
                // plus WF; for a source of type CASE that is RELTYPE_KEY 'CASEWF'. The type test
                // here is case-sensitive, unlike the CATCHWORD test.
                if (string.Compare(sRelatedItemtype, "WORKFLOWINSTANCE") == 0)
                {
                    sSQL += " AND RELTYPE_KEY = " + m_App.DataConn.SqlEncode(diSource.ItemType + "WF");
                }
                if (!bIsCatchword)
                {
                    sSQL += " ORDER BY IT_SEQUENCE";
                }

                dsLinkedItems = new DataSet();

                // SqlQuery fills the table LINKEDITEMS; the code below reads it as Tables[0], the
                // only table this DataSet holds.
                Application.DataConn.SqlQuery(sSQL, dsLinkedItems, "LINKEDITEMS", Index.IndexItemItemrel);

                // Only when the forward query returns no rows is the inverse direction tried:
                // links where the source is the child and the related type is the parent. This
                // query checks only ITEMREL's deleted flag, without the ITEM join or the
                // applies-to condition.
                if ((dsLinkedItems != null) && (dsLinkedItems.Tables.Count > 0) && (dsLinkedItems.Tables[0].Rows.Count == 0))
                {
                    //Possible inverse linking; try once more:
                    sSQL = "SELECT * FROM ITEMREL WHERE CHILD_KEY = " +
                            Application.DataConn.SqlEncode(diSource.ItemKey) +
                             " AND CHILD_TYPE = " +
                             Application.DataConn.SqlEncode(diSource.ItemType) +
                             " AND PARENT_TYPE = " +
                            Application.DataConn.SqlEncode(sRelatedItemtype) + " AND ITEMREL_DELETED IS NULL";
                    if (string.Compare(sRelatedItemtype, "WORKFLOWINSTANCE") == 0)
                    {
                        sSQL += " AND RELTYPE_KEY = " + m_App.DataConn.SqlEncode(diSource.ItemType + "WF");
                    }
                    //(Required) Validating CopyContactType here for rel type
                    if (string.Compare(sRelatedItemtype, "CONTACT") == 0 &&
                        CopyContactType != ContactTypeToCopy.CopyAllContacts)
                    {
                        // When contacts are copied selectively, the inverse query is limited to
                        // the relation type from GetRelTypeForContact; an empty result leaves it
                        // unfiltered.
                        sRelTypeKey = GetRelTypeForContact(diSource.ItemType, sRelatedItemtype);
                        if (sRelTypeKey.Length > 0)
                        {
                            sSQL += " AND RELTYPE_KEY = " + m_App.DataConn.SqlEncode(sRelTypeKey);
                        }
                    }
                    // The first table is removed so the second query can reuse the name
                    // LINKEDITEMS and Tables[0] then holds the new rows.
                    dsLinkedItems.Tables.Remove("LINKEDITEMS");
                    Application.DataConn.SqlQuery(sSQL, dsLinkedItems, "LINKEDITEMS", Index.IndexItemItemrelParent2Child, "R");
                    bInverseLink = true;
                    sMainKeyField = "PARENT_KEY";
                }
                if ((dsLinkedItems != null) && (dsLinkedItems.Tables.Count > 0) && (dsLinkedItems.Tables[0].Rows.Count > 0))
                {
                    string sFilename = string.Empty;
                    IGaltaNia diLinkedSrc = null;
                    IGaltaNia diLinkedNew = null;
                    string sLinkKey = string.Empty;
                    // For BLOB or SCAN one target object is created before the loop and reused;
                    // NewItem is called on it for each attachment copied.
                    if ("|BLOB|SCAN|".IndexOf("|" + sRelatedItemtype + "|") >= 0)
                    {
                        diLinkedNew = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
                        diLinkedNew.Application = Application;
                    }
                    // Activities likewise use one source object, whose ItemKey is repointed for
                    // each row, and one target object.
                    if (string.Compare("ACTIVITY", sRelatedItemtype) == 0)
                    {
                        diLinkedSrc = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ACTIVITY");
                        diLinkedSrc.Application = Application;
                        diLinkedNew = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ACTIVITY");
                        diLinkedNew.Application = Application;
                    }
                    // iLinkAdress tracks link-field copying for ADDRESS links: -1 means none
                    // copied yet, 1 means the current row is the first valid role-selected
                    // address, and 0 means its fields were copied, so link fields come from at
                    // most one address.
                    int iLinkAdress = -1;
                    DataSet dsTemp = null;

                    if (string.Compare(sRelatedItemtype, "ADDRESS", true) == 0)
                    {
                        // For ADDRESS the source's role data set supplies ROLE_KEY and
                        // ITEMREL_EXTENSION_KEY per address when no role selection is in effect.
                        dsTemp = diSource.GetRoleDataSet();
                    }

                    foreach (DataRow dr in dsLinkedItems.Tables[0].Rows)
                    {
                        sLinkKey = DornenoGlobal.ConvertNullAndTrim(dr[sMainKeyField]);
                        sRelTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]);

                        // When this item is a document, the folder's address relation ADDRESSFOLD
                        // is recreated as ADDRESSDOC1.
                        if (this is IGaltaNiaDocument && sRelTypeKey == "ADDRESSFOLD")
                        {
                            sRelTypeKey = "ADDRESSDOC1";
                        }
                        switch (sRelatedItemtype.ToUpper())
                        {
                            case "BLOB":
                                // Unless the list is exactly "ALL", it goes through
                                // AddPipeIfMissing for pipe-wrapped matching; a row is copied when
                                // its key is listed, the list is empty, or the list is ALL in any
                                // case.
                                if (sRelatedItemKeysToCopy != "ALL")
                                {
                                    DornenoGlobal.AddPipeIfMissing(ref sRelatedItemKeysToCopy);
                                }
                                if (sRelatedItemKeysToCopy.IndexOf("|" + sLinkKey + "|") >= 0 || sRelatedItemKeysToCopy.Length == 0 ||
                                    string.Compare(sRelatedItemKeysToCopy, "ALL", true) == 0)
                                {
                                    // The source attachment is taken from the expiring cache and
                                    // used through IGaltaNiaBlob.
                                    diLinkedSrc = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sLinkKey, Application, 
                                        "BLOB");
                                    IGaltaNiaBlob idb = (IGaltaNiaBlob)diLinkedSrc;
                                    if (idb.Exists)
                                    {
                                        // A scan attachment is copied as a new BLOB under this
                                        // item's key; the recursive CopyRelatedItem(idb, "SCAN")
                                        // on the new blob then reaches CopyScanPage with that blob
                                        // as the parent, which that method requires.
                                        if (idb.IsScan)
                                        {
                                            diLinkedNew.NewItem(ItemKey, "BLOB");
                                            diLinkedNew.CopyFieldsFromSource(idb);
                                            diLinkedNew.CopyRelatedItem(idb, "SCAN");
                                            // The memo is set only on an attachment created by
                                            // this row.
                                            diLinkedNew.Memo = idb.Memo;
                                        }
                                        else
                                        {
                                            // Other attachments are created from their local file
                                            // with a fresh UID, and SUBJECT1 and SUBJECT2 are not
                                            // copied; if the file is missing the attachment is
                                            // skipped.
                                            sFilename = idb.LocalPath;
                                            if (DornenoFSO.FileExists(sFilename))
                                            {
                                                ((IGaltaNiaBlob)diLinkedNew).NewItem(ItemKey, "BLOB", DornenoGlobal.DornenoGetUID(), sFilename);
                                                diLinkedNew.CopyFieldsFromSource(idb, "|SUBJECT1|SUBJECT2|");
                                                diLinkedNew.Memo = idb.Memo;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "ACTIVITY":
                                // The new activity's URL points back to this item and TEXT9 gets
                                // GetActItemReference; both are excluded from the field copy, and
                                // that copy also commits the new activity.
                                if (diLinkedSrc != null)
                                {
                                    diLinkedSrc.ItemKey = sLinkKey;
                                    diLinkedNew.NewItem(ItemKey, "ACTIVITY");
                                    diLinkedNew.ItemDataRow["URL"] = ItemKey;
                                    diLinkedNew.ItemDataRow["TEXT9"] = GetActItemReference();
                                    diLinkedNew.CopyFieldsFromSource(diLinkedSrc, "|URL|TEXT9|");
                                }
                                break;
                            case "SCAN":
                                // Each scan page is fetched from the cache and duplicated under
                                // this item by CopyScanPage.
                                diLinkedSrc = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sLinkKey, Application, "SCAN");
                                CopyScanPage(diSource, diLinkedSrc);
                                break;
                            case "WORKFLOWINSTANCE":
                                // The linked workflow instance key is passed to
                                // LinkAndSimulateWorkflow, which attaches the workflow to this
                                // item.
                                LinkAndSimulateWorkflow(sLinkKey);
                                break;
                            default:
                                // Relation types for which ItemRelShouldBeDuplicated is true are
                                // recreated in both directions; other links are made only if no
                                // link exists yet in the direction found, and DOCCOPY links are
                                // never copied.
                                if (sRelTypeKey.Length > 0 && DornenoGlobal.ItemRelShouldBeDuplicated(sRelTypeKey))
                                {
                                    CopyEquivalentRelation(sRelTypeKey, sLinkKey, sRelatedItemtype);
                                }
                                else if (((!bInverseLink) && (!Application.Item.ItemRelExists(ItemKey, sLinkKey))) ||
                                    ((bInverseLink) && (!Application.Item.ItemRelExists(sLinkKey, ItemKey))))
                                {
                                    if (string.Compare(sRelTypeKey, "DOCCOPY", true) != 0)
                                    {
                                        var bValidRelationship = true;
                                        var sRoleKey = string.Empty;
                                        var sRelExtKey = string.Empty;
                                        var sErrMsg = string.Empty;
                                        //BP-11029: Do NOT copy FOLDERDOC1 for exclusion: document belongs to another folder
                                        if (string.Compare(sRelTypeKey, "FOLDERDOC1", true) == 0 &&
                                            string.Compare(sRelatedItemtype, "DOCUMENT", true) == 0)
                                        {
                                            // A folder-document link is dropped when the document
                                            // is exclusive to its folder.
                                            var diTempLinkedSrc = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
                                                sLinkKey, Application, "DOCUMENT");
                                            var idi = diTempLinkedSrc as IGaltaNiaDocument;
                                            if (idi != null && idi.IsExclusiveDocumentItem)
                                            {
                                                bValidRelationship = false;
                                            }
                                        }
                                        // A non-null but empty RefCopySelectedRoleLinkedItems
                                        // means nothing was selected, so no link is made; a null
                                        // list means no role selection applies.
                                        if (RefCopySelectedRoleLinkedItems != null &&
                                            RefCopySelectedRoleLinkedItems.Count == 0)
                                        {
                                            bValidRelationship = false;
                                        }
                                        if (HasValidRefCopySelectedRole(sRelatedItemtype))
                                        {
                                            // With a role selection for a role-capable type,
                                            // GetRoleAndItemrelExtKey supplies the role and
                                            // extension keys, and its result replaces
                                            // bValidRelationship, including a false set by the
                                            // exclusive-document check.
                                            bValidRelationship = Application.Item.GetRoleAndItemrelExtKey(RefCopySelectedRoleLinkedItems, sLinkKey, sRelatedItemtype, out sRoleKey, out sRelExtKey);
                                            if (bValidRelationship && iLinkAdress == -1 &&
                                                string.Compare(sRelatedItemtype, "ADDRESS", true) == 0)
                                            {
                                                iLinkAdress = 1;
                                            }
                                        }
                                        else if (bValidRelationship && string.Compare(sRelatedItemtype, "ADDRESS", true) == 0 &&
                                            dsTemp != null && dsTemp.Tables.Contains("ADDRESS") && dsTemp.Tables["ADDRESS"].Rows.Count > 0)
                                        {
                                            // Otherwise the keys for an address come from the
                                            // first role row whose ITEM_KEY matches the link key
                                            // without regard to case; with no match both keys stay
                                            // empty.
                                            foreach (DataRow addresDr in dsTemp.Tables["ADDRESS"].Rows)
                                            {
                                                if (string.Compare(sLinkKey, DornenoGlobal.ConvertNullAndTrim(addresDr["ITEM_KEY"]), true) == 0)
                                                {
                                                    sRoleKey = DornenoGlobal.ConvertNullAndTrim(addresDr["ROLE_KEY"]);
                                                    sRelExtKey = DornenoGlobal.ConvertNullAndTrim(addresDr["ITEMREL_EXTENSION_KEY"]);
                                                    break;
                                                }
                                            }
                                        }
                                        
                                        if (bValidRelationship)
                                        {
                                            // Every link still left valid is checked by
                                            // RelExtension.CanLink with the extension key, which
                                            // may be empty.
                                            RelExtension.ItemKey = sRelExtKey;
                                            bValidRelationship = RelExtension.CanLink();
                                        }
                                        // If the address picked for field copy fails that check,
                                        // the slot goes back to -1 so a later address can take it.
                                        if (!bValidRelationship && iLinkAdress == 1)
                                        {
                                            iLinkAdress = -1;
                                        }
                                        if (bValidRelationship)
                                        {
                                            // The link is made in the direction of the row found,
                                            // carrying the role and extension keys.
                                            LinkItemByKey(sLinkKey, sRelTypeKey, bInverseLink, -1, false, sRelatedItemtype, ref sErrMsg, sRelExtKey, sRoleKey);
                                        }
                                        if (iLinkAdress == 1)
                                        {
                                            // Link fields are copied only from this first linked
                                            // address; 0 keeps later addresses from copying again.
                                            CopyLinkFields(sLinkKey, false, true);
                                            iLinkAdress = 0;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
                // True means the loop ran to the end, not that any row was copied; a caught
                // exception gives false.
                bResult = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return bResult;
        }

        /// <summary>
        /// Duplicates one scan page under this item: the page's TIFF is extracted to a temporary
        /// file and stored as a new scan of this blob, which then takes fields from diSource, the
        /// item whose scans are copied, plus the page's IT_SEQUENCE and memo, and is committed
        /// once.
        /// </summary>
        private void CopyScanPage(IGaltaNia diSource, IGaltaNia diLinkedSrc)
        {
            if (diLinkedSrc != null && diLinkedSrc.Exists)
            {
                // If this item is not a blob the page is traced and skipped.
                var idiBlob = this as IGaltaNiaBlob;
                if (idiBlob == null)
                {
                    Trace.WriteLine(string.Format("Parent item {0} of new scan page is of type {1}, but expected is BLOB.",
                        ItemKey, ItemType));
                    return;
                }
                // The temp file is created under Config.TempPath and deleted in finally whether
                // extraction and storing succeed or fail.
                var tempFn = EvtaDorFile.GetTempFileName(Application.Config.TempPath);
                try
                {
                    // The CreateScanCopy flag is set on the blob's DisplayContext before StoreScan
                    // and is not cleared here.
                    idiBlob.DisplayContext["CreateScanCopy"] = true;
                    if (((IGaltaNiaScan)diLinkedSrc).ExtractTiff(tempFn))
                    {
                        var newScanKeys = idiBlob.StoreScan(new[] { tempFn });
                        // One stored key is expected for the one file; any other count leaves the
                        // new scan without the copied fields.
                        if (newScanKeys != null && newScanKeys.Length == 1)
                        {
                            var ds = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(newScanKeys[0], Application, "SCAN");
                            if (ds != null)
                            {
                                // Math macros and linked math macros are switched off on the new
                                // scan before its fields are filled.
                                ds.DisableMathMacros = true;
                                ds.DisableUpdateLinkedMathMacros = true;
                                // bSkipCommit is true so the IT_SEQUENCE and memo assignments go
                                // into the same Commit; IT_ fields are never copied by
                                // CopyFieldsFromSource, so IT_SEQUENCE is set by hand.
                                ds.CopyFieldsFromSource(diSource, string.Empty, true);
                                ds.ItemDataRow["IT_SEQUENCE"] = diLinkedSrc.ItemDataRow["IT_SEQUENCE"];
                                ds.Memo = diLinkedSrc.Memo;
                                ds.Commit();
                            }
                        }    
                    }
                    else
                    {
                        Trace.WriteLine("Failed to extract scan page " + diLinkedSrc.ItemKey);
                    }
                    
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }
                finally
                {
                    //delete temp scan file;
                    DornenoFso.DeleteFile(tempFn);
                }
            }
        }

        /// <summary>
        /// True only when a non-empty role selection exists and IsValidItemTypeForRole accepts the
        /// related type.
        /// </summary>
        private bool HasValidRefCopySelectedRole(string sRelatedItemtype)
        {
            return (RefCopySelectedRoleLinkedItems != null && RefCopySelectedRoleLinkedItems.Count > 0) && Application.Item.IsValidItemTypeForRole(sRelatedItemtype);
        }

        /// <summary>
        /// Creates the same relation type in both directions between this item and the linked item,
        /// each only when ItemRelExists reports it missing, so a repeated call adds nothing; an
        /// empty key or type does nothing.
        /// </summary>
        private void CopyEquivalentRelation(string sRelTypeKey, string sLinkKey, string sRelItemType)
        {
            try
            {
                if (sLinkKey.Length > 0 && sRelItemType.Length > 0)
                {
                    if (!Application.Item.ItemRelExists(sLinkKey, ItemKey, sRelItemType, ItemType, sRelTypeKey))
                    {
                        // The inverse flag makes the linked item the parent of this item; the
                        // second call makes this item the parent.
                        LinkItemByKey(sLinkKey, sRelTypeKey, true, -1, false, sRelItemType);
                    }
                    if (!Application.Item.ItemRelExists(ItemKey, sLinkKey, ItemType, sRelItemType, sRelTypeKey))
                    {
                        LinkItemByKey(sLinkKey, sRelTypeKey, false, -1, false, sRelItemType);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Attaches the source workflow to this item through a workflow object built from the
        /// source instance's parent, then, for each link instance of the source instance, finds the
        /// link instance under this item with the same original workflow link and copies the source
        /// link instance's fields into it.
        /// </summary>
        private void LinkAndSimulateWorkflow(string sSourceWFInstKey)
        {
            var sSQL = string.Empty;
            IGaltaNiaWFLinkInstance diWFLWFLinkInstTarget = null;
            var sWfLinkInstKeyClause = string.Empty;
            try
            {
                //Linking the source workflow instance to the selected item and copy workflow instances corresponding to original WF links also
                var idiWFInstance = new OGaltaNiaWorkFlow(Application.Item.GetItemParent(sSourceWFInstKey), Application);
                idiWFInstance.AddInstanceToItem(this);
                //get all the workflowlinkinstance items related to the source wfinstance item
                sSQL = "SELECT R.CHILD_KEY FROM ITEMREL R " +
                       " WHERE R.PARENT_KEY = " + Application.DataConn.SqlEncode(sSourceWFInstKey) +
                       " AND R.CHILD_TYPE = 'WORKFLOWLINKINSTANCE' AND R.RELTYPE_KEY = 'WFINSTANCELINK' ORDER BY SEQUENCE";
                // The source instance's link instances come from WFINSTANCELINK relations, ordered
                // by SEQUENCE.
                var dsLinkedWF = new DataSet();
                Application.DataConn.SqlQuery(sSQL, dsLinkedWF, "LINKEDWF", Index.IndexItemItemrel, "R");
                if ((dsLinkedWF != null) && (dsLinkedWF.Tables.Count > 0) && (dsLinkedWF.Tables[0].Rows.Count > 0))
                {
                    // Their keys are SQL-encoded and joined by commas into an IN list; if none are
                    // found the list stays empty and nothing more is done.
                    var sFinalWfLinkInstKeyClause = new DornenoStringList(true, false, ',');
                    foreach (DataRow drWFLInstRow in dsLinkedWF.Tables[0].Rows)
                    {
                        sFinalWfLinkInstKeyClause.AddStringToList(m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(drWFLInstRow["CHILD_KEY"])));
                    }
                    sWfLinkInstKeyClause = sFinalWfLinkInstKeyClause.ToString();
                }

                if (sWfLinkInstKeyClause.Length > 0)
                {
                    var dsWFlink = new DataSet();
                    // WFLINKORIGINAL relations map each source link instance, the child, to its
                    // original workflow link, the parent.
                    sSQL = "SELECT PARENT_KEY,CHILD_KEY FROM ITEMREL WHERE CHILD_KEY IN (" 
                        + sWfLinkInstKeyClause + ") AND CHILD_TYPE = 'WORKFLOWLINKINSTANCE' AND PARENT_TYPE ='WORKFLOWLINK' AND RELTYPE_KEY = 'WFLINKORIGINAL'";
                    Application.DataConn.SqlQuery(sSQL, dsWFlink, "WFLINKS", Index.IndexItemItemrelParent2Child);
                    if ((dsWFlink != null) && (dsWFlink.Tables.Count > 0))
                    {
                        var drWFLinks = dsWFlink.Tables[0];
                        //copy these  as new links (workflowlinkinstance) to the new instance(wfinst) created.
                        DataRow[] subRows = null;
                        string orgWfLinkKey = string.Empty;
                        string sLinkInstKey = string.Empty;
                        // Template that finds a live link instance of a given original link whose
                        // URL is this item's key; @PARENT_KEY is replaced by plain string
                        // substitution for each row.
                        sSQL = "SELECT ITEM_KEY FROM ITEM, ITEMREL WHERE ITEM_KEY = CHILD_KEY AND PARENT_KEY = @PARENT_KEY " +
                               "AND CHILD_TYPE = 'WORKFLOWLINKINSTANCE' AND RELTYPE_KEY = 'WFLINKORIGINAL' " +
                               "AND ITEMREL_DELETED IS NULL AND URL = " + Application.DataConn.SqlEncode(ItemKey) + 
                               " AND ITEM_DELETED IS NULL";
                        foreach (DataRow drWFLInstRow in dsLinkedWF.Tables[0].Rows)
                        {
                            sLinkInstKey = DornenoGlobal.ConvertNullAndTrim(drWFLInstRow["CHILD_KEY"]);
                            // DataTable.Select looks up this link instance's row in the loaded
                            // WFLINKS table, so no query per row is needed.
                            subRows = drWFLinks.Select("CHILD_KEY = " + Application.DataConn.SqlEncode(sLinkInstKey));
                            if (subRows != null && subRows.Length > 0)
                            {
                                orgWfLinkKey = DornenoGlobal.ConvertNullAndTrim(subRows[0]["PARENT_KEY"]);
                                sLinkInstKey = DornenoGlobal.ConvertNullAndTrim(subRows[0]["CHILD_KEY"]);

                                // orgWfLinkKey is then overwritten with the target link instance
                                // key returned by SqlFirstString.
                                if (orgWfLinkKey.Length > 0)
                                {
                                    //Check if a link instance of that link already exists in the new item.
                                    orgWfLinkKey = Application.DataConn.SqlFirstString(sSQL.Replace("@PARENT_KEY", Application.DataConn.SqlEncode(orgWfLinkKey)), Index.IndexItemItemrel);
                                    //If found, copy item data from the source link instance.
                                    if ((orgWfLinkKey != null) && (orgWfLinkKey.Length > 0))
                                    {
                                        diWFLWFLinkInstTarget = (IGaltaNiaWFLinkInstance)GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(orgWfLinkKey, Application, "WORKFLOWLINKINSTANCE");
                                        // Skip and fork link instances, and targets that no longer
                                        // exist, keep their own values.
                                        if (diWFLWFLinkInstTarget.Exists && 
                                            diWFLWFLinkInstTarget.LinkInstanceType != LinkType.LinkSkip &&
                                            diWFLWFLinkInstTarget.LinkInstanceType != LinkType.LinkFork)
                                        {
                                            // The cast needs this object to be a
                                            // GaltaNia.GaltaNia; TEXT9 and URL are excluded so the
                                            // target keeps its own, and the field copy commits the
                                            // target.
                                            diWFLWFLinkInstTarget.MainItem = (GaltaNia.GaltaNia)this;
                                            //Copy all the item values from source wf link instance to newly created link instance target.
                                            diWFLWFLinkInstTarget.CopyFieldsFromSource(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sLinkInstKey, Application,
                                                                                    "WORKFLOWLINKINSTANCE"), "|TEXT9|URL|");

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Loads the ORM Item for ItemKey on first access, marks it mutable and caches it; a later
        /// change of ItemKey does not reload it.
        /// </summary>
        private Item ItemUsingORM
        {
            get
            {
                if (m_ItemUsingORM == null)
                {
                    m_ItemUsingORM = m_App.DataConn.Orm.Item.GetById(ItemKey);
                    m_App.DataConn.Orm.Item.SetMutable(m_ItemUsingORM);
                }
                return m_ItemUsingORM; 
            }
        }
        /// <summary>COMMITITEM: Construct an SQL UPDATE statement with all the changes curently made to the Item</summary>
        protected internal virtual string GetUpdateSQL()
		{
			// An empty result means no field changed or an exception occurred; callers must treat
			// it as nothing to update.
			var oDataRow = ItemDataRow;

			// m_oUpdateFields is refilled by ChangedItemFields and still holds the changed field
			// names after this method returns.
			m_oUpdateFields = null;
			var lstUpdateValues = new ArrayList();
			string sSQL = string.Empty;
			// With the Cascade feature on, ChangedItemFields also writes the cleaned-up values
			// back into the data row.
			var bCascade = m_App.Config.FeatureEnabled(Feature.Cascade);
			try
			{
				if (ChangedItemFields(oDataRow, out m_oUpdateFields, out lstUpdateValues, bCascade))
				{
					var sFieldName = string.Empty;

					// Any non-empty change set gets a fresh ITEM_TIMESTAMP unless that field
					// itself changed, and the new value is put into the row too.
					if (m_oUpdateFields.IndexOf("ITEM_TIMESTAMP") < 0)
					{
						m_oUpdateFields.Add("ITEM_TIMESTAMP");
						var sTimestamp = DornenoGlobal.TimestampString();
						lstUpdateValues.Add(sTimestamp);
						oDataRow["ITEM_TIMESTAMP"] = sTimestamp;
					}
					// In the admin app every changed field and value is added to the audit data as
					// COMMITITEM.
					if (m_App.IsAdminApp)
					{
						m_App.Audit.Data.AddAuditDataFromArrayLists(m_oUpdateFields, lstUpdateValues, "COMMITITEM", ItemKey);
					}
					sSQL = "UPDATE ITEM SET ";
					//BP-20156: Disable Server Side SQL parsing
					var bIsBinary = Application.Config.DisableSqlParameterParsing;
						
					// Builds "UPDATE ITEM SET TEXT1 = v1, ITEM_TIMESTAMP = v2 WHERE ITEM_KEY = k"
					// for fields TEXT1 and ITEM_TIMESTAMP; each value goes through SqlEncode with
					// the negation of DisableSqlParameterParsing as its second argument.
					for (var iField = 0; iField < m_oUpdateFields.Count; iField++)
					{
						if (iField > 0)
						{
							sSQL += ", ";
						}
						sFieldName = m_oUpdateFields[iField].ToString().ToUpper().TrimEnd();
						sSQL += sFieldName + " = ";
						sSQL += Application.DataConn.SqlEncode(lstUpdateValues[iField], !bIsBinary);
									
					}
					sSQL += " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey);
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
			return sSQL;
		}

        /// <summary>
        /// Callers pass the source type as sChildType and CONTACT as sParentType; the result is
        /// empty when the type is empty or all contacts are copied, and for CopyDirectContacts the
        /// value from GetRelTypeForContactLinkedAsAddress replaces the GetRelType result.
        /// </summary>
        private string GetRelTypeForContact(string sChildType, string sParentType)
        {
            string sRelTypeKey = string.Empty;
            try
            {
                if (sChildType.Length > 0 && CopyContactType != ContactTypeToCopy.CopyAllContacts)
                {
                    sRelTypeKey = Application.Item.GetRelType(sParentType, sChildType);
                    if (CopyContactType == ContactTypeToCopy.CopyDirectContacts)
                    {
                        //BP-63121: we should copy all contacts linked as address
                        sRelTypeKey = GetRelTypeForContactLinkedAsAddress();
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sRelTypeKey;
        }

        /// <summary>
        /// Collects the uppercase names and new values of changed columns in column order and
        /// returns true when at least one changed; both lists are new objects and may be partly
        /// filled when an exception stops the loop.
        /// </summary>
        public bool ChangedItemFields(DataRow drItemData, out ArrayList oFields, 
            out ArrayList oValues, bool bUpdatedataRow = false, bool bSkipScriptRemoval = false)
		{
            oFields = new ArrayList();
            oValues = new ArrayList();
			var aFields = oFields;
			var aValues = oValues;
						
			// IGNOREMACRO in DisplayContext, converted to bool, is one condition of the DOCUMENT
			// COMPANY exception below.
			bool bIgnoreMathMacro = DornenoGlobal.ConvertNullToBool(DisplayContext["IGNOREMACRO"]);
			try
			{
				for(var i=0; i < drItemData.Table.Columns.Count; i++)
				{
					// Reading DataRowVersion.Original needs an original version; on a newly added
					// row the indexer throws and the catch returns what was found so far.
					var sOldValue = drItemData[i, DataRowVersion.Original];
					var oNewValue = drItemData[i];
						
					var bValueIsString = (oNewValue is string);

					//BP-30191: Very large html content remains empty in webclient when reopening item
					if (!bSkipScriptRemoval && bValueIsString && 
						DornenoGlobal.RemoveScriptNeeded(ref oNewValue))
					{
						// Strings flagged by RemoveScriptNeeded, which may change the value
						// through ref, have scripts removed before comparing, unless
						// bSkipScriptRemoval is set as ItemFieldChanged does.
						oNewValue = DornenoGlobal.RemoveScript((string)oNewValue, false);// do not update B64 field here
					}
					// When either side is a string, trailing spaces of the old value and both ends
					// of the new value are ignored; old "ABC  " and new " ABC" count as unchanged,
					// and DBNull against an empty string counts as equal.
					if(!sOldValue.Equals(oNewValue))
					{
						if(sOldValue is string | bValueIsString)
						{
							sOldValue = sOldValue == null ? string.Empty : sOldValue.ToString().TrimEnd(' ');
							oNewValue = oNewValue == null ? string.Empty : oNewValue.ToString().Trim(' ');
						}

						if(!sOldValue.Equals(oNewValue))
						{
							var sFieldName = drItemData.Table.Columns[i].ColumnName.ToUpper().TrimEnd();
							// bIsException leaves a change out of the lists: IT_SEQUENCE on a
							// CONTACT in the EditFormService window unless SEQUENCE is a writable
							// form field with a macro default; a date going from empty to a value
							// that converts to DateTime.MinValue; COMPANY on a DOCUMENT with
							// IgnoreFolderCompanyMacro and IGNOREMACRO both set.
							var bIsException = false;

							//WI238755
							if (string.Compare(sFieldName, "IT_SEQUENCE") == 0 &&
								DisplayContext["WindowName"] != null &&
								string.Compare(DisplayContext["WindowName"].ToString(), "EditFormService", true) == 0
								&& string.Compare(ItemType, "CONTACT", true) == 0)
							{
								//if not defined or empty the item key will be set automatically.
								if (FormFields.Contains("SEQUENCE"))
								{
									var f = FormFields["SEQUENCE", true];

									if (f.ReadOnly)
									{
										bIsException = true;
									}
									else if (!f.DefaultIsMacro)
									{
										bIsException = true;
									}
								}
								else
								{
									bIsException = true;
								}
							}
							else if (App.ItemFieldType(sFieldName) == App.FieldType.SQLFieldDate &&
									 (sOldValue.GetType() == typeof (DBNull) || string.Empty.Equals(sOldValue)))
							{
								//Only take it along if new value is not DateTime.MinValue (an empty date held as text counts as none)
								if (DornenoGlobal.ConvertNullToDate(oNewValue) == DateTime.MinValue)
								{
									bIsException = true;
								}
							}
							else if ((string.Compare(ItemType, "DOCUMENT", true) == 0 &&
									  string.Compare(sFieldName, "COMPANY", true) == 0 &&
									  m_App.Config.IgnoreFolderCompanyMacro) & bIgnoreMathMacro)
							{
								bIsException = true;
							}
							if (!bIsException)
							{
                                // String fields are cleaned in order: pipes removed unless
                                // PipeIsAllowed, ITEM_APPLIES_TO normalized, IT_EXTID kept at a
                                // non-empty old value when AppId starts with CONNECT_, then the
                                // value cut to the column size.
                                if (App.ItemFieldType(sFieldName) == App.FieldType.SQLFieldString ||
                                    App.ItemFieldType(sFieldName) == App.FieldType.SQLFieldStringNoSpace)
                                {
                                    var sValue = (string) oNewValue;
                                    // For example "A|B" in a field without pipe permission becomes
                                    // "AB".
                                    if (sValue.IndexOf('|') >= 0 && !PipeIsAllowed(sFieldName))
                                    {
                                        sValue = sValue.Replace("|", string.Empty);
                                        oNewValue = sValue;
                                    }

                                    //wi-218568: applies to values 
                                    if (string.Compare(sFieldName, "ITEM_APPLIES_TO", true) == 0)
                                    {
                                        sValue = m_App.User.NormalizeItemAppliesToValue(sValue);
                                        oNewValue = sValue; 
                                    }

                                    //BP-18393: Inserting extterment key into OGaltaNiaContact breaks ID Connect.
                                    //Check what's already there and don't overwrite it on ID Connect products
                                    if (string.Compare(sFieldName, "IT_EXTID", true) == 0 &&
                                        Application.AppId.StartsWith(CONNECT_))
                                    {
                                        var sCurrentValue = (string)sOldValue;
                                        if (sCurrentValue.Length > 0)
                                        {
                                            Trace.WriteLine(string.Format("Attempt to overwrite external ID value (existing value: {0}) with {1}", sCurrentValue, sValue));
                                            sValue = sCurrentValue; //restore
                                            oNewValue = sValue;
                                        }
                                    }
                                    //limit length based on database scheme to avoid catastrophic sql error
                                    var iDatabaseLength = m_App.DataConn.GetColumnSizeInDatabase("ITEM", sFieldName);
                                    if (iDatabaseLength > 0 && sValue.Length > iDatabaseLength)
                                    {
                                        oNewValue = sValue.Substring(0, iDatabaseLength);
                                    }
                                }
								aFields.Add(sFieldName);
								aValues.Add(oNewValue);
								if (bUpdatedataRow)
								{
									drItemData[i] = oNewValue;
								}
							}
							else
							{
								// With bUpdatedataRow set, an excepted change is put back to the
								// old value in the row, so the row no longer differs for that
								// column.
								if (bUpdatedataRow)
								{
									drItemData[i] = sOldValue;
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
			return aFields.Count > 0;
		}

        /// <summary>
        /// Returns true when any pipe-separated name is among the changed fields;
        /// ArrayList.Contains compares case-sensitively against uppercase names, so lowercase names
        /// and empty segments never match.
        /// </summary>
        public bool ItemFieldChanged(string sFieldNames)
        {
            var bChanged = false;
            try
            {
                var drCurrentRow = ItemDataRow;
                ArrayList oChangedFields = null;
                ArrayList oValues = null;
                if (sFieldNames.Length > 0)
                {
                    var aFields = sFieldNames.Split('|');
                    // Script removal is skipped and bUpdatedataRow is false, so the row's values
                    // are left as they are.
                    ChangedItemFields(drCurrentRow, out oChangedFields, out oValues, false, true);
                    if (oChangedFields != null)
                    {
                        foreach (var sField in aFields)
                        {
                            if (oChangedFields.Contains(sField))
                            {
                                bChanged = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return bChanged;
        }

        /// <summary>Determines whether a pipe character is allowed in the value of the given field.</summary>
        private bool PipeIsAllowed(string sField)
        {
            // Pipes are allowed in ITEM_ and IT_ fields and any field containing _KEY; the switch
            // overrides four fields: TEXT6 only for USRINFO, TEXT8 only for CUSTOMFUNCTION, TEXT2
            // also for DESTRUCTIONLIST, and DEPARTMENT on a CONTAINER when it is a hierarchical
            // book.
            var bResult = sField.StartsWith("ITEM_") ||
                   sField.StartsWith("IT_") ||
                   sField.IndexOf("_KEY") >= 0;
            switch (sField)
            {
                case "TEXT6": bResult = string.Compare(ItemType, "USRINFO") == 0; break;
                case "DEPARTMENT":
                    if (string.Compare("CONTAINER", ItemType) == 0)
                    {
                        // The cast assumes a CONTAINER item implements IGaltaNiaContainer.
                        bResult = ((IGaltaNiaContainer)this).IsHierarchicalBook;
                    }
                    break;
                case "TEXT2":
                    if (string.Compare("DESTRUCTIONLIST", ItemType) == 0)
                    {
                        bResult = true;
                    }
                    break;
                case "TEXT8": bResult = string.Compare(ItemType, "CUSTOMFUNCTION") == 0; break;
            }
            return bResult;
        }

        /// <summary>
        /// Validate that this contains the minimal fields required by the ItemType and
        /// that field values adhere to the field definitions in the Itemtype.
        /// </summary>
        /// <returns>Empty string if validation passes, otherwise a human readable list of
        /// errors that were encountered.</returns>
        public virtual string ValidateItem()
        {
            // An empty string from FormFields means the item passed.
            return FormFields.ValidateItem(this);
        }

        /// <summary>
        /// Validate that this contains the minimal fields required by the ItemType and
        /// that field values adhere to the field definitions in the Itemtype.
        /// </summary>
        /// <returns>Empty string if validation passes, otherwise a human readable list of
        /// errors that were encountered.</returns>
        public virtual string ValidateItem(DornenoProfile.ValidateItemFormat format)
        {
            return FormFields.ValidateItem(this, format);
        }

        /// <summary>
        /// Validate that this contains the minimal fields required by the ItemType and
        /// that field values adhere to the field definitions in the Itemtype.
        /// </summary>
        /// <param name="htItemFields">keeping this hastable to compare the field values instead of default one.</param>
        /// <returns>Empty string if validation passes, otherwise a human readable list of
        /// errors that were encountered.</returns>
        public virtual string ValidateItem(System.Collections.Hashtable htItemFields, DornenoProfile.ValidateItemFormat format)
        {
            return FormFields.ValidateItem(htItemFields, format, this);
        }

        /// <summary>
        /// Kick out a cached item
        /// </summary>
        public virtual void CacheReset()
        {
            // Forwards to the two-argument overload with two empty strings.
            CacheReset("", "");
        }
    }
}
