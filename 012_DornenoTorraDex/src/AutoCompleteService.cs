/*
 * Serves autocomplete suggestions and related field values for edit forms. Public entry points
 * read a pipe-delimited context key through EditFormService.AceVal, pick a list builder by the
 * item type it carries, and return arrays of "value|display" strings. Table-backed lists go
 * through GetListItems, which sets the table container's display context from the form item
 * (workflow link, address, report, folder), queries the values, and trims display text to a width.
 * Tablet combos either parse values embedded in the key or build a hierarchical book dropdown.
 * When the mail classifier is on, results are merged with predicted values, and most builders send
 * exceptions to Trace and return null or empty results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Newtonsoft.Json;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Summary description for AutoCompleteService
    /// </summary>
    public class AutoCompleteService
    {
        /// <summary>
        /// Backing field for Application; stays null until the property first finds a non-null
        /// common application.
        /// </summary>
        App m_app = null;
        /// <summary>
        /// Reads TorraDex.Common.DornenoApp on first use and keeps it for the life of this
        /// instance. While the common value is still null it is read again on each access.
        /// </summary>
        private App Application
        {
            get
            {
                if (m_app == null)
                    m_app = TorraDex.Common.DornenoApp;
                return m_app;
            }
        }

        /// <summary>
        /// Tri-state cache for UseMailClassifier: -1 means not yet evaluated, 1 means enabled and 0
        /// means disabled.
        /// </summary>
        int m_iUseMailClassifier = -1;
        private bool UseMailClassifier
        {
            get
            {
                // Evaluated once per instance. It needs both Config.IsJoinNow and the current
                // user's MailClassifierEnabled to be true, and later changes to either are not
                // picked up.
                if (m_iUseMailClassifier < 0) m_iUseMailClassifier = ((Config.IsJoinNow == true && Application.User.MailClassifierEnabled == true) ? 1 : 0);
                return (m_iUseMailClassifier > 0);
            }
        }
        #region autocomplete lists
        /// <summary>
        /// Entry point for table-style autocomplete. The item type slot of the context key chooses
        /// between tablet combos, delayed lists, file versions and ordinary table lists. An empty
        /// context key, or an item type that matches none of the branches, gives null.
        /// </summary>
        public string[] GetTableCompletionList(string prefixText, int count, string contextKey)
        {
            if (contextKey.Length == 0)
                return null;

            // The item type comparisons below ignore case, so "tabletcombo" and "TABLETCOMBO" take
            // the same branch.
            string sItemType = EditFormService.AceVal(contextKey, EditFormService.AceIdx.ItemType);
            if (String.Compare(sItemType, "TABLETCOMBO", true) == 0)
            {
                return GetTabletComboAutoCompleteList(prefixText, count, contextKey);
            }
            if (String.Compare(sItemType, "DELAYEDLIST", true) == 0)
            {
                return GetDelayedList(prefixText, count, contextKey);
            }
            // A FILEVERSION key with an empty blob key does not fall into the table branch,
            // because that branch is an else-if. It reaches the final return and yields null.
            if (String.Compare(sItemType, "FILEVERSION", true) == 0)
            {
                string sBlobKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.RelatedItemKeyOrBlobKey);
                if (sBlobKey.Length > 0)
                    return GetFileVersionAutoCompleteList(sBlobKey);
            }
            else if (sItemType.Length > 0)
            {
                // The numeric slots go through ConvertNullToInt32, so a missing level or width can
                // be passed on as a number instead of throwing here.
                int iTableLevel = (int)DornenoGlobal.ConvertNullToInt32(EditFormService.AceVal(contextKey, EditFormService.AceIdx.TableLevel));

                string sParentKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.ParentItemKeyOrTableKey);

                string sPrevSelectedTableValueKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.prevSelectedTableValueKey);

                int iUsedLen = (int)DornenoGlobal.ConvertNullToInt32(EditFormService.AceVal(contextKey, EditFormService.AceIdx.UsedLen));

                string sFormItemKey = DornenoGlobal.ConvertNullAndTrim(EditFormService.AceVal(contextKey, EditFormService.AceIdx.ItemKey));

                // Bulk modify is detected anywhere after the first character of the key, ignoring
                // case. The item type always occupies the start of the key, so that position is
                // never needed.
                bool bBulkModifyWindow = contextKey.IndexOf("|BULKMODIFY", StringComparison.InvariantCultureIgnoreCase) > 0;

                string sFormItemParam = EditFormService.AceVal(contextKey, EditFormService.AceIdx.RelatedItemKeyOrBlobKey);
                // The argument order differs from the parameter names. The item type goes into
                // GetListItems' sParentKey, the parent key into sChildType, the related item key
                // into sFormItemKey, and the form item key into sFieldName. Inside GetListItems
                // those names therefore refer to these values.
                return GetListItems(prefixText, sItemType, iTableLevel, count, sParentKey, sPrevSelectedTableValueKey, iUsedLen, sFormItemParam, false, sFormItemKey,string.Empty, bBulkModifyWindow);
            }
            return null;
        }
        /// <summary>
        /// Builds a tablet combo list either from values packed into the context key or, for
        /// HBVERTICALDROPDOWN keys, from a hierarchical book dropdown. Each entry is returned as
        /// "value|text".
        /// </summary>
        private string[] GetTabletComboAutoCompleteList(string sPrefix, int iCount, string sContextKey)
        {

            try
            {
                // The list is built only when a prefix has been typed or the count is zero or
                // negative. Otherwise null is returned and nothing is looked up.
                if ((sPrefix.Length > 0) || (iCount <= 0))
                {
                    // Doubled single quotes are collapsed and the prefix is lowercased, because
                    // the matches below compare against lowercased text with StartsWith.
                    sPrefix = sPrefix.Replace("''", "'").ToLower();

                    // Segment 0 is the item type marker. The remaining segments are either list
                    // values or, for vertical dropdowns, positional parameters.
                    string[] saContext = sContextKey.Split('|');
                    StringCollection outvals = new StringCollection();

                    // A count of 0, or one that reaches the number of segments, becomes the number
                    // of value segments. For example "TABLETCOMBO|A~1|B~2" with count 0 has 3
                    // segments, so the limit becomes 2.
                    if ((iCount == 0) || iCount >= saContext.Length)
                    {
                        iCount = saContext.Length - 1;
                    }
                    bool bAddDecisionMakingDocuments = false;
                    bool bSubcaseExistsOption = false;
                    string sEvaluationItemType = "DOCUMENT";
                    string Documenttype = string.Empty;

                    // IndexOf must be greater than 0, so the marker counts only after the first
                    // character. A vertical dropdown also needs at least one segment after the
                    // marker.
                    if ((sContextKey.IndexOf("HBVERTICALDROPDOWN") > 0) && saContext.Length > 1)
                    {
                        string[] saExclusiveDocument = null;
                        string[] saExclusiveDecisionItem = null;
                        string[] saBook = null;
                        string[] saBookKey = null;
                        // The marker decides the segment layout. For exclusive documents, segment
                        // 2 holds the document, segment 3 the decision-making flag and segment 4
                        // the book. For exclusive decisions, segment 2 holds the item and segment
                        // 3 the book. For subcases, segment 2 holds the book key and segment 3 the
                        // book. Otherwise segment 2 holds the book.
                        if (sContextKey.IndexOf("EXCLUSIVEDOCUMENTITEM") > 0)
                        {
                            // Each parameter segment is split on '-' and element 1 is used, so a
                            // segment such as "x-KEY" gives "KEY".
                            saExclusiveDocument = saContext[2].Split('-');
                            // Only the part after the first '-' in segment 3 is read as the flag
                            // that adds decision-making documents.
                            bAddDecisionMakingDocuments = DornenoGlobal.ConvertNullToBool(saContext[3].Split('-')[1]);
                            saBook = saContext[4].Split('~');
                            Documenttype = "DOCTYPE";
                        }
                        else if (sContextKey.IndexOf("EXCLUSIVEDECISIONITEM") > 0)
                        {
                            saExclusiveDecisionItem = saContext[2].Split('-');
                            saBook = saContext[3].Split('~');
                        }
                        else if (sContextKey.IndexOf("SUBCASE") > 0)
                        {
                            bSubcaseExistsOption = true;
                            saBookKey = saContext[2].Split('-');
                            saBook = saContext[3].Split('~');
                        }
                        else
                        {
                            // Without an exclusive marker, the book descriptor "a~key" sits right
                            // after the marker segment.
                            saBook = saContext[2].Split('~');
                        }
                        if (saBook != null)
                        {
                            // saBook[1] is the container key after the '~'. Dropdown building goes
                            // ahead only when that key resolves to a hierarchical book.
                            IGaltaNiaContainer bookRoot = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(saBook[1], Application, "CONTAINER") as IGaltaNiaContainer;
                            if (bookRoot != null && bookRoot.IsHierarchicalBook)
                            {
                                BookDropdown bookDD = new BookDropdown();
                                // A "-" before the '~' means the resolved book itself is the root.
                                // Any other value makes the book's parent container the root
                                // instead.
                                if (saBook[0] == "-")
                                    bookDD.Book = bookRoot;
                                else
                                {
                                    bookRoot = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(bookRoot.ParentItem, Application, "CONTAINER") as IGaltaNiaContainer;
                                    bookDD.Book = bookRoot;
                                }

                                // Only one exclusive setting applies. They are checked in this
                                // order: document, decision item, subcase. If the item cannot be
                                // loaded from the expiring cache, DisplayItem is simply left
                                // unset.
                                if (saExclusiveDocument != null && saExclusiveDocument.Length != 0)
                                {
                                    IGaltaNia exclItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(saExclusiveDocument[1], Application, "DOCUMENT");
                                    if (exclItem != null)
                                        bookDD.DisplayItem = exclItem;
                                    bookDD.AddDecisionMakingDocumentstoList = bAddDecisionMakingDocuments;
                                }
                                else if (saExclusiveDecisionItem != null && saExclusiveDecisionItem.Length != 0)
                                {
                                    IGaltaNia exclItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(saExclusiveDecisionItem[1], Application, "CDECISION");
                                    if (exclItem != null)
                                        bookDD.DisplayItem = exclItem;
                                }
                                else if (bSubcaseExistsOption)
                                {
                                    // The whole subcase segment, not just its key part, is handed
                                    // over as the related casetype context key.
                                    bookDD.RelatedCasetypeContextKey = saContext[2];
                                    string rootBookKey = saBookKey[1];
                                    IGaltaNia exclItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(rootBookKey, Application, "FOLDER");
                                    if (exclItem != null)
                                    {
                                        bookDD.DisplayItem = exclItem;
                                    }
                                }

                                #region mark predicted values
                                // With the classifier on, predictions are looked up for the root
                                // book's ItemType2 instead of the default DOCUMENT type. Folder
                                // books switch the predicted field name to "casetype".
                                if (UseMailClassifier == true)
                                {
                                    sEvaluationItemType = bookRoot.ItemType2;
                                    if (String.Compare(sEvaluationItemType, "FOLDER", true) == 0)
                                    {
                                        Documenttype = "casetype";
                                    }
                                }

                                #endregion
                                // String.Split never returns null and gives at least one element,
                                // so the last path entry is always available as the default lookup
                                // key.
                                string[] hierarchyPath = bookDD.HierarchyPath.Split('|');
                                string lookupItemkeyIfListObject = string.Empty;
                                if (hierarchyPath != null && hierarchyPath.Length > 0)
                                {
                                    lookupItemkeyIfListObject = hierarchyPath[hierarchyPath.Length - 1];
                                }
                                // For keys of this exact form, the lookup key is the text after
                                // the first '~' up to the next '|'. For example
                                // "TABLETCOMBO|HBVERTICALDROPDOWN|-~K1|..." gives "K1".
                                if (!string.IsNullOrEmpty(sContextKey) && sContextKey.StartsWith("TABLETCOMBO|HBVERTICALDROPDOWN|"))
                                {
                                    int rootLevelIndex = sContextKey.IndexOf('~');
                                    if (rootLevelIndex > 0)
                                    {
                                        lookupItemkeyIfListObject = sContextKey.Substring(rootLevelIndex + 1).Split('|')[0];

                                        if (!String.IsNullOrEmpty(lookupItemkeyIfListObject) && hierarchyPath.Length > 0)
                                        {
                                            // The root level is hidden only when all three hold:
                                            // the lookup key differs from the first path entry,
                                            // the book has the DisallowRootLevel property, and
                                            // ShowIgnoreMessage is off.
                                            bookDD.DisallowRootBook = (lookupItemkeyIfListObject != hierarchyPath[0] && bookRoot.CheckBookProperty(App.BookProperty.DisallowRootLevel) && !Application.Config.ShowIgnoreMessage);
                                        }
                                    }
                                }
                                // The dropdown is built from the current root, which may be the
                                // parent book when the descriptor did not start with "-".
                                ListItem[] items = bookDD.CreateBookDropDown(bookRoot.ItemKey, lookupItemkeyIfListObject).ToArray();

                                if (items != null)
                                {
                                    for (int i = 0; i < items.Length; i++)
                                    {
                                        // Book entries are filtered by the lowercased display
                                        // text, and the count limit is not applied in this branch.
                                        // Each match is stored as "value|text".
                                        if ((sPrefix.Length == 0) || items[i].Text.ToLower().StartsWith(sPrefix))
                                        {
                                            System.Web.UI.WebControls.ListItem item = items[i];
                                            outvals.Add(item.Value + "|" + item.Text);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain combos store each option as "text~value" or as a single value.
                        // "Red~R" becomes "R|Red", and a bare "Red" becomes "Red|Red".
                        for (int i = 1; i < saContext.Length; i++)
                        {
                            // The prefix is matched against the whole segment, so in practice it
                            // is tested against the text part before the '~'.
                            if ((sPrefix.Length == 0) || saContext[i].ToLower().StartsWith(sPrefix))
                            {
                                string sValue = saContext[i];
                                int iSep = sValue.IndexOf('~');
                                if (iSep >= 0)
                                {
                                    outvals.Add(sValue.Substring(iSep + 1) + "|" + sValue.Substring(0, iSep));
                                }
                                else
                                {
                                    outvals.Add(sValue + "|" + sValue);
                                }
                            }
                            // Collection stops once the limit from above is reached. Non-matching
                            // segments still use up loop steps but are not counted.
                            if (outvals.Count >= iCount)
                                break;
                        }

                    }

                    string[] sValues = new string[outvals.Count];
                    outvals.CopyTo(sValues, 0);

                    // In the plain branch Documenttype stays empty, so the merge call returns the
                    // list unchanged. Only the book branch can set a field name for predictions.
                    if (UseMailClassifier == true)
                    {
                        sValues = GetMergedListWithPredictedValues(sValues, sEvaluationItemType, Documenttype, sPrefix);
                    }

                    return sValues;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // Null is returned both when the gate above is not passed and after any exception,
            // which is written to Trace.
            return null;
        }

        /// <summary>
        /// Merges classifier predictions into an existing "value|text" list. Unless the classifier
        /// is enabled, the input is non-null and both the item type and field name are given, the
        /// input comes back unchanged.
        /// </summary>
        private string[] GetMergedListWithPredictedValues(string[] saValues, string sItemType, string sFieldName, string sPrefix)
        {
            try
            {
                if (UseMailClassifier == true && saValues != null && !string.IsNullOrEmpty(sItemType) && !string.IsNullOrEmpty(sFieldName))
                {
                    // The user's memo key names the stored classification response. A variant with
                    // the "WITHCASETYPE" suffix is tried first for documents.
                    string sMemoKey = Application.User.MailClassificationDataMemoKey;
                    string sMailClassificationResponse = string.Empty;
                    // Check if there is a specific list for this document type, or casetype
                    if (String.Compare(sItemType, "DOCUMENT", true) == 0 && Application.Config.ZtcRootBookKey.Length > 0)
                    {
                        // The casetype-specific response is read only for DOCUMENT types and only
                        // when a root book key is configured.
                        sMailClassificationResponse = Application.Config.GetGlobalMemo(sMemoKey + "WITHCASETYPE", false);
                    }

                    // Fallback to default
                    if (sMailClassificationResponse.Length == 0)
                    {
                        // Falls back to the plain memo when the specific one is missing or empty.
                        sMailClassificationResponse = Application.Config.GetGlobalMemo(sMemoKey, false);
                    }

                    if (!String.IsNullOrEmpty(sMailClassificationResponse))
                    {
                        // The stored response text is parsed and handed to the processor, and its
                        // merged list replaces the input array.
                        MailClassificationResponse obj = new MailClassificationResponse(sMailClassificationResponse);
                        MailClassificationResponseProcessor processor = new MailClassificationResponseProcessor(Application, obj);
                        saValues = processor.GetMergedPredictedTableValues(saValues, sItemType, sFieldName, sPrefix);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            // On an exception the array is returned as it was before the failed merge.
            return saValues;
        }

        /// <summary>
        /// Returns parent books for an activity key carried in the context key, optionally filtered
        /// by prefix.
        /// </summary>
        private string[] GetDelayedList(string sPrefix, int iCount, string sContextKey)
        {

            try
            {
                // Uses the same gate as the other builders: a typed prefix, or a count of zero or
                // less.
                if ((sPrefix.Length > 0) || (iCount <= 0))
                {
                    string[] saParts = sContextKey.Split('|');
                    // The key needs at least three segments, and segment 1 must start with "AB_"
                    // to be treated as an activity key.
                    if (saParts.Length >= 3 && saParts[1].StartsWith("AB_"))
                    {
                        string[] salResultsValues = Application.Item.GetActivityParentBooks(saParts[1]);
                        if (salResultsValues != null)
                        {
                            // With no prefix, the whole parent book list is returned without
                            // filtering.
                            if (sPrefix.Length == 0)
                                return salResultsValues;
                            sPrefix = sPrefix.Replace("''", "'").ToLower();
                            //matching value found in parental section (Case1020)
                            List<string> keys = new List<string>(salResultsValues.Length);
                            foreach (string result in salResultsValues)
                            {
                                // A result matches only when "|" followed by the prefix appears
                                // after its first character, ignoring case. That means the prefix
                                // must start a part after a pipe, so "K1|Sales" matches "sa" but
                                // "Sales|K1" does not.
                                if (result.IndexOf("|" + sPrefix, StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    keys.Add(result);
                                }
                            }
                            return keys.ToArray();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // Null is returned when the key does not qualify, when no parent books are found, or
            // after an exception.
            return null;
        }

        /// <summary>
        /// Book contents autocomplete. It always uses table level 0, no previous table value key
        /// and no bulk modify. List view is chosen when the DisplayMode slot is exactly "LIST",
        /// compared with case.
        /// </summary>
        public string[] GetBookContentsList(string prefixText, int count, string contextKey)
        {
            if (contextKey.Length == 0)
                return null;

            string sItemType = EditFormService.AceVal(contextKey, EditFormService.AceIdx.ItemType);
            if (sItemType.Length > 0)
            {
                string sParentKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.ParentItemKeyOrTableKey);
                int iUsedLen = (int)DornenoGlobal.ConvertNullToInt32(EditFormService.AceVal(contextKey, EditFormService.AceIdx.UsedLen));
                string sFormItemKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.RelatedItemKeyOrBlobKey);
                bool bListView = string.Compare(EditFormService.AceVal(contextKey, EditFormService.AceIdx.DisplayMode), "LIST") == 0;
                string sReleatedItemKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.BookRelatedItemKey);
                // As in GetTableCompletionList, the item type goes into sParentKey and the parent
                // key into sChildType. The field name is passed as empty and the book-related item
                // key as sContactItemKey.
                return GetListItems(prefixText, sItemType, 0, count, sParentKey, string.Empty, iUsedLen, sFormItemKey, bListView, string.Empty, sReleatedItemKey, false);
            }
            return null;
        }

        public string GetRelatedItemFields(string selectedValue, string contextKey)
        {
            // Passes the request straight to the application's EditFormService with false as the
            // third argument.
            return Application.EditFormService.GetRelatedItemFields(selectedValue, contextKey, false);
        }

        /// <summary>
        /// Builds a "FIELD=value|..." string that fills every form field bound to the selected
        /// value's table from that table row's TEXTn columns. Any exception gives an empty string.
        /// </summary>
        public string GetAllTableLevelFields(string sSelectedValue, string sTargetItemKey, string sItemField)
        {
            try
            {
                // Only the part before the first '|' is kept as the table value key. A pipe at
                // position 0 leaves the value unchanged.
                int iSep = sSelectedValue.IndexOf('|');
                if (iSep > 0)
                    sSelectedValue = sSelectedValue.Substring(0, iSep);
                // Get form from referencing item
                IGaltaNia formItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTargetItemKey, Application);
                // Get this value from the key
                IGaltaNia parentTableItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSelectedValue, Application, "TABLECON");
                string sTableParentKey = string.Empty;
                DataRow drParentTable = null;
                // When the key resolves to a TABLECON item, its parent key and data row are used.
                // Any error while reading them is ignored so that the lookup below can run
                // instead.
                if (parentTableItem != null)
                {
                    try
                    {
                        sTableParentKey = parentTableItem.ParentItem;
                        drParentTable = parentTableItem.ItemDataRow;
                    }
                    catch
                    {
                    }
                }
                // Fallback: the table key comes from the form field named sItemField, and that
                // table is queried for a row whose ITEM_KEY equals the selected value. Only the
                // first row is used.
                if (drParentTable == null)
                {
                    sTableParentKey = formItem.FormFields[sItemField, true].TableKey;
                    IGaltaNiaContainer parent;
                    //Link with plugin-processing
                    if (Application.UsePluginType(sTableParentKey) == true)
                    {
                        parent = DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sTableParentKey, typeof(IGaltaNiaContainer), Application) as IGaltaNiaContainer;
                    }
                    else
                    {
                        parent = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableParentKey, Application, "CONTAINER") as IGaltaNiaContainer;
                    }
                    // The selected value is SQL-encoded before it is built into the filter text.
                    parent.Filter.FilterSql = "ITEM_KEY = " + Application.DataConn.SqlEncode(sSelectedValue);
                    parent.SetItemFromParent("TABLECON");
                    if (parent.ItemDataSet.Tables.Count > 0 && parent.ItemDataSet.Tables[0].Rows.Count > 0)
                        drParentTable = parent.ItemDataSet.Tables[0].Rows[0];
                }
                string sFieldVals = "";
                if (drParentTable != null)
                {
                    // Only fields on the same table (table key compared without case) and with a
                    // level above 0 are filled. Each takes the row's TEXTn column, where n is the
                    // field's level, and is skipped if that column is missing.
                    for (int i = 0; i < formItem.FormFields.Count; i++)
                    {
                        if (String.Compare(formItem.FormFields[i].TableKey, sTableParentKey, true) == 0 && formItem.FormFields[i].TableLevel > 0)
                        {
                            string sTextFieldName = "TEXT" + formItem.FormFields[i].TableLevel.ToString();
                            if (drParentTable.Table.Columns.Contains(sTextFieldName))
                            {
                                string sValue = DornenoGlobal.ConvertNullAndTrim(drParentTable[sTextFieldName]);
                                // Fields other than the one being edited also get a PREV_TBL_KEY_
                                // entry ahead of their value. For example, selecting "K7" fills
                                // level-2 field F2 as "F2=PREV_TBL_KEY_K7|F2=<TEXT2>", while the
                                // edited field gets only "F=<value>".
                                if (String.Compare(formItem.FormFields[i].Field, sItemField, true) != 0)
                                {
                                    // get hierarchical-key of the parent
                                    if (sFieldVals.Length > 0)
                                        sFieldVals += "|";
                                    sFieldVals += formItem.FormFields[i].Field + "=PREV_TBL_KEY_" + sSelectedValue;
                                }
                                if (sFieldVals.Length > 0)
                                    sFieldVals += "|";
                                sFieldVals += formItem.FormFields[i].Field + "=" + sValue;
                            }
                        }
                    }
                }
                return sFieldVals;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // Reached only after an exception, which is written to Trace.
            return string.Empty;
        }

        /// <summary>
        /// Fills the fields below the current table level after a value is picked. It walks the
        /// deeper levels in ascending order, feeding each level's found key into the next lookup.
        /// </summary>
        public string GetTableLevelFields(string selectedValue, string contextKey)
        {

            try
            {
                // The context key needs at least four segments, otherwise an empty string is
                // returned.
                if (contextKey.Length > 0 && contextKey.Split('|').Length >= 4)
                {
                    // In this key the ItemType slot carries the table key.
                    string sTableKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.ItemType);
                    int iCurrentTableLevel = (int)DornenoGlobal.ConvertStrToNum(EditFormService.AceVal(contextKey, EditFormService.AceIdx.TableLevel));

                    // A missing or non-positive current level gives no field values.
                    if (iCurrentTableLevel < 1)
                        return string.Empty;

                    string sParentKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.ParentItemKeyOrTableKey);
                    // The picked text, or a "parent|value" pair, is turned into a table value key
                    // before the deeper levels are queried.
                    selectedValue = FindTableValueKey(sTableKey, iCurrentTableLevel, selectedValue);

                    // The form key is carried with '-' in place of '|'. After restoring it,
                    // DecodeTableLevel receives it by ref and returns a table level encoded in it.
                    string sFormKey = EditFormService.AceVal(contextKey, EditFormService.AceIdx.RelatedItemKeyOrBlobKey).Replace("-", "|");
                    int iFormTableLevel = Application.Item.DecodeTableLevel(ref sFormKey);
                    IGaltaNia formItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFormKey, Application);

                    //Apply format tablelevel from item-key that contains the special table key.
                    if (iFormTableLevel > 0)
                    {
                        // A level decoded from the key overrides the form item's own table level.
                        formItem.TableLevel = iFormTableLevel;
                    }

                    //Seach all formfields from table.
                    SortedList<int, DornenoField> fieldDic = new SortedList<int, DornenoField>();
                    // Collects fields on this table that sit deeper than the current level. The
                    // SortedList keeps them in ascending level order. Two fields on the same level
                    // make Add throw, which the outer catch turns into an empty result.
                    for (int i = 0; i < formItem.FormFields.Count; i++)
                    {
                        if (String.Compare(formItem.FormFields[i].TableKey, sTableKey, true) == 0 && formItem.FormFields[i].TableLevel > iCurrentTableLevel)
                        {
                            fieldDic.Add(formItem.FormFields[i].TableLevel, formItem.FormFields[i]);
                        }
                    }
                    string sFieldVals = string.Empty;

                    if (fieldDic.Count > 0)
                    {
                        GaltaNiaTable tableContainer = new GaltaNiaTable(sTableKey, Application);


                        // Keys[i] gives the levels in ascending order, so each pass works on the
                        // next deeper level.
                        for (int iFieldTableLevel = 0; iFieldTableLevel < fieldDic.Count; iFieldTableLevel++)
                        {
                            Int32 iTableLevel = fieldDic.Keys[iFieldTableLevel];

                            string sTableValue;
                            // get parent value
                            if (selectedValue.Length > 0)
                                sTableValue = tableContainer.GetFirstTableValue(sTableKey, "TABLECON", selectedValue, iTableLevel);
                            else
                                sTableValue = string.Empty;
                            if (sFieldVals.Length > 0)
                                sFieldVals += "|";
                            string sData = fieldDic[iTableLevel].Field + "=";
                            // A pipe after position 0 means a value was found. Its key becomes the
                            // parent for the next level and its text becomes the field value.
                            if ((sTableValue.Length > 0) && (sTableValue.IndexOf('|') > 0))
                            {
                                // copy level values
                                string[] saParent = sTableValue.Split('|');
                                selectedValue = saParent[0];
                                sData += saParent[1];
                                // and save next tableKey as prevTableKey
                                // but only for non-readonly.
                                if (fieldDic[iTableLevel].ReadOnly == false)
                                    sData = fieldDic[iTableLevel].Field + "=PREV_TBL_KEY_" + selectedValue + "|" + sData;
                            }
                            else
                            {
                                // clear the readonly field or leave in memory
                                sData = fieldDic[iTableLevel].Field + "=PREV_TBL_KEY_|" + sData;
                                selectedValue = "";
                            }
                            sFieldVals += sData;

                            // Outside the admin application the walk stops after the first
                            // editable field, so only read-only levels are filled past it.
                            if (fieldDic[iTableLevel].ReadOnly == false && Application.IsAdminApp == false)
                            {
                                // stop on editable table field
                                break;
                            }
                        }
                    }
                    return sFieldVals;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns e-mail suggestions from the user's stored addresses merged with configured ones,
        /// sorted with the default comparer. On error it returns an empty array, not null.
        /// </summary>
        public string[] GetEmailList(string prefixText, int count, string contextKey)
        {
            string[] empty = new string[0];

            try
            {
                // Only leading spaces are trimmed, so a trailing space stays part of the prefix
                // handed to both lookups.
                string sPrefix = prefixText.TrimStart();
                ArrayList userVarEmailList = Application.User.GetEmailDataFromUserVar(contextKey, sPrefix);
                ArrayList iniEmailList = Application.Email.MergeUserVarEmailWithIniEmail(userVarEmailList, sPrefix);
                iniEmailList.Sort();
                return (string[])iniEmailList.ToArray(typeof(string));
                }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return empty;
        }

        /// <summary>
        /// Returns the signers list, filtered to names that start with the prefix, ignoring case.
        /// An empty or all-space prefix returns the full list.
        /// </summary>
        public string[] GetSignersList(string prefixText)
        {
            string[] signersList = null;

            try
            {
                prefixText = prefixText.TrimStart();

                signersList = Signing.GetSignersList(Application);

                if (signersList != null && !string.IsNullOrEmpty(prefixText))
                {
                    List<string> filteredList = new List<string>();
                    foreach (string signerName in signersList)
                    {
                        if (signerName.StartsWith(prefixText, StringComparison.InvariantCultureIgnoreCase))
                        {
                            filteredList.Add(signerName);
                        }
                    }
                    return filteredList.ToArray();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // After an exception this is whatever the list held at that point: null if fetching
            // failed, or the unfiltered list if filtering failed.
            return signersList;
        }

        /// <summary>
        /// Uses the same filtering as GetSignersList, applied to the sign copy-to list.
        /// </summary>
        public string[] GetSignCopyToList(string prefixText)
        {
            string[] signersList = null;

            try
            {
                prefixText = prefixText.TrimStart();

                signersList = Signing.GetSignCopyToList(Application);

                if (signersList != null && !string.IsNullOrEmpty(prefixText))
                {
                    List<string> filteredList = new List<string>();
                    foreach (string signerName in signersList)
                    {
                        if (signerName.StartsWith(prefixText, StringComparison.InvariantCultureIgnoreCase))
                        {
                            filteredList.Add(signerName);
                        }
                    }
                    return filteredList.ToArray();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return signersList;
        }

        /// <summary>
        /// Replaces the selection in the saved signing request with the files listed in the
        /// argument, renaming each listed file, and saves the request. Nothing happens when no
        /// request is loaded.
        /// </summary>
        public void UpdateSigningRequest(string sSelectedChangedFileNames)
        {
            SigningRequest signingRequest = Signing.LoadRequest(Application);

            if (signingRequest != null)
            {
                // First clear all selected attributes
                foreach (SigningRequestFile fileToSign in signingRequest.Files)
                {
                    fileToSign.Selected = false;
                }

                string[] splitChangedFileNames = sSelectedChangedFileNames.Split('|');
                foreach (string sChangedFileName in splitChangedFileNames)
                {
                    if (sChangedFileName.Length > 0)
                    {
                        int firstSplitIndex = sChangedFileName.IndexOf('\u0001');
                        int secondSplitIndex = sChangedFileName.IndexOf('\u0002', firstSplitIndex + 1);
                        // Both markers must be present and the blob key must not be empty.
                        // Otherwise the entry is skipped.
                        if (firstSplitIndex > 0 && secondSplitIndex > 0)
                        {
                            string sBlobKey = sChangedFileName.Substring(0, firstSplitIndex);
                            string sName = sChangedFileName.Substring(firstSplitIndex + 1, secondSplitIndex - firstSplitIndex - 1);             // Amount of chars between the 2 split markers

                            // Keys that match no file are ignored. Two files with the same ItemKey
                            // make SingleOrDefault throw, and this method has no catch.
                            SigningRequestFile fileToSign = signingRequest.Files.Where(f => f.ItemKey == sBlobKey).SingleOrDefault();
                            if (fileToSign != null)
                            {
                                fileToSign.Selected = true;
                                fileToSign.Name = sName;
                            }

                        }
                    }
                }

                // Update the saved request
                Signing.SaveRequest(Application, signingRequest);
            }

        }
        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// Find specified value.
        /// </summary>
        /// <param name="sTableKey">tablekey.</param>
        /// <param name="iTableLevel"></param>
        /// <param name="sSelectedValue"></param>
        /// <returns></returns>
        private string FindTableValueKey(string sTableKey, int iTableLevel, string sSelectedValue)
        {
            // Splits a "parent|value" selection into parent key and value for the table lookup.
            // Without a pipe after position 0, the parent key is empty. Only the first two parts
            // are used, and errors give an empty string.
            try
            {
                GaltaNiaTable tableContainer = new GaltaNiaTable(sTableKey, Application);

                if (sSelectedValue.IndexOf('|') > 0)
                {
                    string[] sCurrentValue = sSelectedValue.Split('|');
                    return tableContainer.FindTableValueKey(sCurrentValue[0], iTableLevel, sCurrentValue[1]);
                }
                else
                    return tableContainer.FindTableValueKey(string.Empty, iTableLevel, sSelectedValue);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Core table autocomplete. It configures a table container from the form item and the
        /// field context, fetches matching values and returns "value|display" strings trimmed to
        /// the field width. When a lower level has no previous value, when there are no rows, or on
        /// error, it returns null.
        /// </summary>
        string[] GetListItems(string sPrefix, string sParentKey, int iTableLevel, int iCount, string sChildType, string sPrevSelectedTableValueKey, int iUsedLen, string sFormItemKey, bool bListView, string sFieldName, string sContactItemKey = "", bool bBulkModifyWindow = false)
        {
            try
            {
                // Uses the same gate as the other list builders: a typed prefix, or a count of
                // zero or less.
                if ((sPrefix.Length > 0) || (iCount <= 0))
                {
                    string assignedUserRole = string.Empty;
                    bool isAssignedToUser = false;

                    GaltaNiaTable tableContainer = new GaltaNiaTable(sParentKey, Application);
                    if (tableContainer != null)
                    {
                        try
                        {
                            // TableValueKey style is used only when a form item key is given, its
                            // type is neither CONTAINER nor FAVORITES, and the list is not in list
                            // view. Every other case uses TabletroonValueKey.
                            string sFormType = Application.Item.GetItemType(sFormItemKey);
                            if (sFormItemKey != null && sFormItemKey.Length > 0 && "|CONTAINER|FAVORITES|".IndexOf("|" + sFormType + "|") < 0 && !bListView)       // deze kan af want zit ook in GetPrevTableValues()
                            {
                                tableContainer.CurrentTableValueStyle = Dorneno.GaltaNia.GaltaNiaTable.TableValueStyle.TableValueKey;
                            }
                            else
                            {
                                tableContainer.CurrentTableValueStyle = Dorneno.GaltaNia.GaltaNiaTable.TableValueStyle.TabletroonValueKey;

                                if (String.Compare(sFormType, "FAVORITES") == 0)
                                {
                                    string sFavoriteItemKey = string.Empty;
                                    string sFavoriteSearchKey = string.Empty;
                                    // A favorite is replaced by the item it points to, so the
                                    // lookups below work on the real item.
                                    if (Application.Item.GetFavoriteData(sFormItemKey, ref sFavoriteItemKey, ref sFavoriteSearchKey))
                                    {
                                        sFormItemKey = sFavoriteItemKey;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Errors while choosing the style are only traced. The listing goes on
                            // with whatever style and form key are set at that point.
                            Trace.Write(e);
                        }

                        sPrefix = sPrefix.Replace("''", "'");
                        // The values already chosen on the levels above this one restrict the
                        // query.
                        Hashtable prevTableValues = tableContainer.GetPrevTableValues(sParentKey, iTableLevel, sPrevSelectedTableValueKey);

                        // Above level 1, if no upper-level values are known and the form has any
                        // field on this table at a lower level, null is returned. The upper level
                        // has to be filled first.
                        if (iTableLevel > 1)
                        {
                            if ((prevTableValues == null) || (prevTableValues.Count == 0))
                            {
                                if (sFormItemKey != null && sFormItemKey.Length > 0)
                                {
                                    foreach (DornenoField formfield in GaltaNiaTable.GetIGaltaNiaFromKey(sFormItemKey, tableContainer.Application).FormFields)
                                    {

                                        if (String.Compare(formfield.TableKey, sParentKey, true) == 0 && formfield.TableLevel > 0 && formfield.TableLevel < iTableLevel)
                                        {
                                            return null;
                                        }
                                    }
                                }
                            }
                        }

                        string contactItemKey = string.Empty;
                        IGaltaNiaWFLinkInstance linkInstance = null;

                        // Workflow and contact context is set up only for the USERMENU table when
                        // a form item key is present.
                        if (sFormItemKey != null && sFormItemKey.Length > 0 && String.Compare(sParentKey, "USERMENU", true) == 0)
                        {
                            string sFormItemType = tableContainer.Application.Item.GetItemType(sFormItemKey);
                            if (sFormItemType == "WORKFLOWLINKINSTANCE")
                            {
                                linkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFormItemKey, tableContainer.Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                                // A role assignment stores the role key in the display context and
                                // keeps the role name, so it can later be put at the top of the
                                // results.
                                if (linkInstance.AssignedToUserRole || linkInstance.IsManualActivityAssignedToUserRole)		    //AssignedToUserRole doet direct een query, alle roles ophalen voor het geval later selectie nuttig is.
                                {
                                    tableContainer.DisplayContext["USERROLEKEY"] = linkInstance.UserRoleKey;
                                    assignedUserRole = linkInstance.UserRoleName;
                                    //if managed item, voeg alle users, roles toe aan suggestions (aan top zodat je hem normaliter kan overschrijven met je eigen keuze)
                                    //en set alleen active users, roles
                                    if (String.Compare(sParentKey, "USERMENU", true) == 0 && String.Compare(sChildType, "USRINFO", true) == 0 && String.Compare(sFieldName, "TEXT6", true) == 0)
                                    {
                                        tableContainer.DisplayContext["ASSIGNEDTOUSER"] = true;
                                        isAssignedToUser = true;
                                    }

                                }
                                // A link without a WorkflowLink sets no forward type here, even
                                // when it is assigned to a role.
                                if (linkInstance.WorkflowLink != null && (linkInstance.AssignedToUserRole || linkInstance.WorkflowLink.ForwardType == ForwardType.ForwardManual))
                                {
                                    tableContainer.DisplayContext["FORWARDTYPE"] = linkInstance.WorkflowLink.ForwardType;
                                }
                                // When set, the link's main item replaces the form key, so the
                                // contact, address, report and folder checks below look at that
                                // main item.
                                if (!string.IsNullOrEmpty(linkInstance.MainItemKey))
                                {
                                    sFormItemKey = linkInstance.MainItemKey;
                                }

                                sFormItemType = tableContainer.Application.Item.GetItemType(sFormItemKey);
                                // Manual links and the bulk modify window force ForwardManual,
                                // overriding any forward type set just above.
                                if (linkInstance.IsManual || bBulkModifyWindow)
                                {
                                    tableContainer.DisplayContext["FORWARDTYPE"] = ForwardType.ForwardManual;
                                }
                            }
                            // The contact key comes from the parent container of the form item,
                            // which may by now be the link's main item.
                            contactItemKey = tableContainer.Application.Item.GetParentContFromKey(sFormItemKey, sFormItemType);
                        }
                        if (String.Compare(sChildType, "ADDRESS", true) == 0)
                        {
                            string sItemType = string.Empty;
                            if (sFormItemKey != null && sFormItemKey.Length > 0)
                            {
                                sItemType = tableContainer.Application.Item.GetItemType2(sFormItemKey);
                            }
                            if (String.Compare(sItemType, "ADDRESS", true) == 0)
                            {
                                if (String.Compare(tableContainer.Application.Item.GetItemType(sFormItemKey), "FAVORITES") != 0)
                                {
                                    sParentKey = sFormItemKey;
                                }
                                else
                                {
                                    sParentKey = Application.Item.QueryField("MARK", sFormItemKey);
                                }
                            }
                            else
                            {
                                //this was a table-level-down refresh
                                sChildType = tableContainer.Application.Item.GetItemType2(sParentKey);			//if parentkey is tablebuffer on one level one, then this returns the parenttype (ie CONTAINER)
                                //if the sourceform was also a native form update the parent with the sourceform. (e.g. if a form with a combokey is rendered as a pop-up from mainform-context)
                                if (tableContainer.CurrentTableValueStyle == Dorneno.GaltaNia.GaltaNiaTable.TableValueStyle.TabletroonValueKey && tableContainer.Application.Item.RootItemTypes.IndexOf("|" + sItemType + "|") >= 0)
                                    sParentKey = sFormItemKey;
                            }
                        }
                        #region For action: zetten van repoort config data: OPMERKINGEN TEKST
                        // Report forms get a report object with this application and item key,
                        // placed in the display context under MAINITEM_OBJECT.
                        if (String.Compare(tableContainer.Application.Item.GetItemType(sFormItemKey), "REPORT", true) == 0)
                        {
                            tableContainer.DisplayContext["ITEMTYPE"] = "REPORT";
                            IGaltaNiaRpt reportItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType("REPORT") as IGaltaNiaRpt;
                            reportItem.Application = this.Application;
                            reportItem.ItemKey = sFormItemKey;
                            if (reportItem != null)
                            {
                                tableContainer.DisplayContext["MAINITEM_OBJECT"] = reportItem;
                            }
                        }
                        #endregion
                        //DECOSOS-2075 vullen van organisatorischeunits bij aanpassen van Subzaaktypen.
                        if (String.Compare(tableContainer.Application.Item.GetItemType(sFormItemKey), "FOLDER", true) == 0)
                        {
                            // Folder forms can add two settings: a decision-making flag for
                            // organizational-unit lists, and, for the URL field of a
                            // directing-partner container, a FETCHURL item type with the table key
                            // used as contact key.
                            IGaltaNiaFolder folderItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFormItemKey, tableContainer.Application, "FOLDER") as IGaltaNiaFolder;
                            if (String.Compare(sParentKey, "ORGANIZATIONALUNIT", true) == 0)
                            {
                                ZtcInfo ztcInfo = ZtcCommon.GetZtcCaseTypeInfo(folderItem.Container.MetaDataItem);
                                tableContainer.DisplayContext["ISDECISIONMAKINGFOLDER"] = Application.Item.IsDecisionMakingFolderBook(ztcInfo);
                            }
                            if (folderItem != null && folderItem.Container.IsDirectingPartner == true && String.Compare(sFieldName, "URL", true) == 0)
                            {
                                //link type
                                contactItemKey = sParentKey;
                                tableContainer.DisplayContext["ITEMTYPE"] = "FETCHURL";
                            }

                        }

                        //Add a possibilty for location awareness to the session context.
                        if (!String.IsNullOrEmpty(sContactItemKey))
                        {
                            tableContainer.DisplayContext["CONTACTITEMKEY"] = sContactItemKey;
                        }
                        #region DECOSOS-2268
                        // Descriptions are shown with values only when the container's ItemType2
                        // is not a main item type and the container allows table value
                        // descriptions.
                        bool showValueWithDescription = (tableContainer.Application.MainItemTypes.IndexOf("|" + tableContainer.ItemType2 + "|") < 0) && tableContainer.ShowTableValueDescription;

                        #endregion
                        // The prefix is also put in the display context under "AutoComplete", and
                        // it is passed to GetTableValues.
                        tableContainer.DisplayContext["AutoComplete"] = sPrefix;
                        // The dataset is disposed when this block ends, so all strings are copied
                        // out of it inside the block.
                        using (DataSet ds = tableContainer.GetTableValues(sParentKey, sChildType, sPrefix, false, iTableLevel, prevTableValues, contactItemKey, false, false, showValueWithDescription))
                        {
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                // For workflow links, the two member columns are added if missing
                                // so that an assigned role row can be inserted.
                                if (linkInstance != null && linkInstance.WorkflowLink != null)
                                {
                                    if (!ds.Tables[0].Columns.Contains("DISPLAYMEMBER"))
                                    {
                                        ds.Tables[0].Columns.Add("DISPLAYMEMBER", typeof(System.String));
                                    }
                                    if (!ds.Tables[0].Columns.Contains("VALUEMEMBER"))
                                    {
                                        ds.Tables[0].Columns.Add("VALUEMEMBER", typeof(System.String));
                                    }
                                    //Add last assigned role to resultset on index zero.
                                    if (linkInstance.WorkflowLink.ForwardType == ForwardType.ForwardCompleteManual && assignedUserRole.Length > 0)
                                    {
                                        if (sPrefix.Length == 0 || assignedUserRole.StartsWith(sPrefix, StringComparison.OrdinalIgnoreCase))
                                        {
                                            if (!DornenoGlobal.ConvertNullToBool(tableContainer.DisplayContext["ASSIGNEDTOUSER"]))
                                            {

                                                DataRow newRow = ds.Tables[0].NewRow();
                                                newRow["VALUEMEMBER"] = assignedUserRole;
                                                newRow["DISPLAYMEMBER"] = assignedUserRole;
                                                ds.Tables[0].Rows.InsertAt(newRow, 0);
                                            }
                                        }
                                    }

                                }
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // A count of 0, or one above the row count, becomes the row
                                    // count. With 50 rows and count 10, ten entries are returned.
                                    // With 3 rows and count 10, three are returned.
                                    if (ds.Tables[0].Rows.Count < iCount || iCount == 0)
                                    {
                                        iCount = ds.Tables[0].Rows.Count;
                                    }

                                    string[] sa = new string[iCount];
                                    for (int i = 0; i < iCount; i++)
                                    {
                                        /*BEGIN: DECOSOS-1664*/
                                        string sValueMember = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["VALUEMEMBER"]);
                                        string sDisplayMember = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["DISPLAYMEMBER"]);
                                        // sameValue is computed before an empty display member is
                                        // replaced, so an empty display with a non-empty value
                                        // counts as different.
                                        bool sameValue = String.Compare(sDisplayMember, sValueMember) == 0;
                                        if (sDisplayMember.Length == 0)
                                            sDisplayMember = sValueMember;
                                        try
                                        {
                                            // Width rules apply only when a positive used length
                                            // is given. Otherwise the full display text is kept.
                                            if (iUsedLen > 0)
                                            {
                                                // only if string to big, and width is limited. OTHERWISE SHOW ALL
                                                if (sDisplayMember.Length > iUsedLen || ((!DornenoField.UsedLenIsMultiLine(iUsedLen)) && sDisplayMember.IndexOfAny("\r\n".ToCharArray()) >= 0))
                                                {
                                                    // A non-breaking space separates the main text from
                                                    // a trailing part. Only the main text is cut.
                                                    string[] saValues = sDisplayMember.Split('\u00A0');
                                                    sDisplayMember = saValues[0];

                                                    // Assigned-to-user lists keep the full main text
                                                    // even when it is longer than the width.
                                                    if (sDisplayMember.Length > iUsedLen && isAssignedToUser == false)
                                                    {
                                                        sDisplayMember = sDisplayMember.Substring(0, iUsedLen);
                                                    }
                                                    if (!DornenoField.UsedLenIsMultiLine(iUsedLen))
                                                    {
                                                        sDisplayMember = Dorneno.EvdaBex.DornenoField.GetValueFirstLine(sDisplayMember);
                                                    }

                                                    sDisplayMember = sDisplayMember + "\u00A0";
                                                    if (saValues.Length > 1)
                                                    {
                                                        // add trailing part
                                                        sDisplayMember = sDisplayMember + saValues[1];
                                                    }
                                                    else if (!sameValue)
                                                    {
                                                        // append the valuemember
                                                        sDisplayMember = sDisplayMember + sValueMember;
                                                    }
                                                }
                                            }
                                        }

                                        catch (Exception e) { Trace.Write(e); }
                                        //only changed below line - add valuemember and displaymemberstring, not just valuemember
                                        sa[i] = sValueMember + "|" + sDisplayMember;
                                        /*END: DECOSOS-1664*/
                                    }
                                    // Predictions are merged using the form item's type and the
                                    // field name, both of which may have been changed by the
                                    // branches above.
                                    if (sa.Length != 0 && UseMailClassifier == true)
                                    {
                                        sa = GetMergedListWithPredictedValues(sa, tableContainer.Application.Item.GetItemType(sFormItemKey), sFieldName, sPrefix);
                                    }
                                    // Rows were present at this point, so an empty array can only
                                    // come back from the prediction merge.
                                    if (sa.Length == 0)
                                    {
                                        Trace.WriteLine(String.Format("Auto complete did not return results: {0} prefix {1}", sParentKey, sPrefix), "WARNING");
                                    }
                                    return sa;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Add data to a dataset that comes from UserRoles
        /// </summary>
        /// <param name="sFilterValue"></param>
        /// <param name="dsToUpdate"></param>
        private void UpdateDataSetWithUserRoles(string sFilterValue, DataSet dsToUpdate)
        {
            try
            {
                if (dsToUpdate != null && dsToUpdate.Tables.Count > 0)
                {
                    string sTemp = string.Empty;
                    DataTable dtUserRoles;
                    dtUserRoles = new DornenoUserRole(this.Application).GetAllUserRoles("UserRole", sFilterValue);
                    // No rows are added when the role lookup returns null or an empty table.
                    if (dtUserRoles != null && dtUserRoles.Rows != null && dtUserRoles.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtUserRoles.Rows)
                        {
                            DataRow r = dsToUpdate.Tables[0].NewRow();
                            sTemp = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
                            r["VALUEMEMBER"] = sTemp;
                            r["DISPLAYMEMBER"] = sTemp;
                            dsToUpdate.Tables[0].Rows.Add(r);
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
        /// Lists the versions of a blob as "link|display" pairs, one per version row. It returns
        /// null when the blob does not exist, has no version rows, or an error occurs.
        /// </summary>
        private string[] GetFileVersionAutoCompleteList(string sBlobKey)
        {
            string[] outvals = null;
            try
            {
                App app = this.Application;
                var blob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB") as IGaltaNiaBlob;
                if (blob.Exists == true)
                {
                    var ds = blob.GetFileVersionDataSet();
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        outvals = new string[ds.Tables[0].Rows.Count];
                        string sVersionMinor = string.Empty;
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Row 0 uses an empty version string. Each later row uses
                            // "major.minor" when database file storage is on, and only the major
                            // version otherwise.
                            if (i > 0)
                            {
                                if (app.Config.DatabaseFileStorageEnabled == true)
                                    sVersionMinor = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["VersionMajor"]) + "." + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["VersionMinor"]);
                                else
                                    sVersionMinor = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["VersionMajor"]);
                            }
                            // Every "|u|" in the open-file link is turned into "/u/" before the
                            // "|" separator and the row's DisplayValue are appended.
                            outvals[i] = CommonShared.GetOpenFileRefForBlobWithJS(blob, sVersionMinor, false, false).Replace("|u|", "/u/") + "|" + DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["DisplayValue"]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return outvals;
        }
        #endregion

    }

}
