/*
 * Links each item selected in a report to the items of a chosen book whose field value matches a
 * field of the report item. ExecuteAction reads the parameters and saves the chosen book and
 * fields as user variables. It then loads the book's rows once and walks the selected keys from
 * the stored next index. LinkItems finds the matching book rows, and LinkItem creates a relation
 * only when it does not already exist. The counters Succeeded, AlreadyLinked, NoMatch and
 * FailedRights feed BulkActionResult.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Dorneno.EvdaBex
{
    class OPritaNorItemLink : OPritaNor, IPritaNor
    {
        /// <summary>
        /// Field of the report item whose value is matched. SEQUENCE is rewritten to IT_SEQUENCE on
        /// first use.
        /// </summary>
        string m_sReportField = string.Empty;
        /// <summary>
        /// Field of the book rows that is compared against the report field, with the same SEQUENCE
        /// rewrite.
        /// </summary>
        string m_sBookField = string.Empty;
        string m_sSelectedBookKey = string.Empty;
        string m_sSelectedBookItemType = string.Empty;
        /// <summary>
        /// Relation type used for every link. It also decides whether a reverse link is added.
        /// </summary>
        string m_sRelType = string.Empty;
        /// <summary>
        /// When true, the report item is linked as parent. The flag is passed to both the relation
        /// existence check and LinkItemByKey.
        /// </summary>
        bool m_bLinkAsParent = false;
        int m_iBulkSeq = 1;

        private const string ERROR_CODE = "ERROR";

        public OPritaNorItemLink()
        { }

        public override void ExecuteAction()
        {
            try
            {
                if (GetParameters())
                {
                    // The chosen book and fields are saved as user variables before the report is
                    // loaded.
                    Application.User.SetUserVar("SEL_BULK_BOOK", m_sSelectedBookKey);
                    Application.User.SetUserVar("SEL_BULK_OVFIELD", m_sReportField);
                    Application.User.SetUserVar("SEL_BULK_BOOKFIELD", m_sBookField);

                    Status = Application.LoadString("BULK_ACTION_LINKITEMS");

                    if (this.BulkProgressData.NextKeyIndex == 0)
                        SetProgressChanged(0, Status);

                    if (Report.FromKey(ReportKey))
                    {
                        string[] sItemKeys = GetSelectedItemKeysAndUpdateParameter(1);

                        if (sItemKeys.Length > 0)
                        {
                            string sItemType = Report.Query.ItemType;
                            GaltaNia.IGaltaNia di = null;
                            GaltaNia.IGaltaNia diBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sSelectedBookKey, Application);

                            if (diBook != null && diBook.Exists)
                            {
                                // When the book's handled items are read-only and the user may not
                                // edit processed items, only rows whose PROCESSED is N, 0 or null
                                // are loaded.
                                if (diBook.AreHandledItemsReadOnly() && !Application.User.MayEditProcessedItem)
                                {
                                    diBook.Filter.FilterSql = " PROCESSED='N' OR PROCESSED='0' OR PROCESSED IS NULL";
                                }

                                // The book's rows are loaded once, and every selected item is
                                // matched against this same data set.
                                diBook.SetItemFromParent(m_sSelectedBookItemType);

                                // If the book has no rows, no key is handled and Status keeps the
                                // start text instead of Completed.
                                if (diBook.ItemDataSet.Tables.Count > 0 && diBook.ItemDataSet.Tables[0].Rows.Count > 0)
                                {
                                    float fPercentage = 1;

                                    this.BulkProgressData.TotalKeys = sItemKeys.Length;

                                    for (int i = this.BulkProgressData.NextKeyIndex; i < sItemKeys.Length && !this.ShouldAbort; )
                                    {
                                        string sItemKey = sItemKeys[i];

                                        try
                                        {
                                            fPercentage = (((float)(i + 1) / (float)sItemKeys.Length) * 100);

                                            SetProgressChanged(Convert.ToInt32(fPercentage), Status);
                                        }
                                        catch (Exception ex)
                                        { System.Diagnostics.Trace.WriteLine(ex); }

                                        // The item is loaded with the report's item type. A
                                        // missing item is skipped inside LinkItems without
                                        // changing any counter.
                                        di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, sItemType);

                                        LinkItems(di, diBook.ItemDataSet);

                                        ++i;

                                        UpdateBulkProgress(i);
                                    }

                                    Status = "Completed";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Status = ERROR_CODE;
                System.Diagnostics.Trace.WriteLine(e);
            }
            SetProgressChanged(100, Status);
        }

        /// <summary>
        /// Finds the book rows whose book field equals the item's report field, links the item to
        /// each one and commits once per row. Counters change once per item, not per row.
        /// </summary>
        private void LinkItems(GaltaNia.IGaltaNia di, DataSet ds)
        {
            try 
            {
                string sItemKey = string.Empty;
                bool bLinked = false;

                if ((null != di) && di.Exists && null != ds)
                {
                    if (di.Rights.MayEdit)
                    {
                        if (string.Compare(m_sBookField, "SEQUENCE", true) == 0)
                            m_sBookField = "IT_SEQUENCE";

                        if (string.Compare(m_sReportField, "SEQUENCE", true) == 0)
                            m_sReportField = "IT_SEQUENCE";

                        DataRow[] rows = null;

                        // The filter literal depends on the report field's type. Enum values are
                        // quoted with apostrophes doubled, so O'Hara becomes 'O''Hara'. Non-empty
                        // Int values are written as a 64-bit number, such as FIELD=42. All other
                        // values, including an empty Int, go through SqlEncode.
                        DornenoApp.App.FieldType ft = DornenoApp.App.ItemFieldType(m_sReportField);

                        if (ft == DornenoApp.App.FieldType.Enum)
                            rows = ds.Tables[0].Select(m_sBookField + "='" + di.ItemDataRow[m_sReportField]?.ToString().Replace("'", "''") + "'");
                        else
                            if (ft == DornenoApp.App.FieldType.Int && di.ItemDataRow[m_sReportField].ToString().Length > 0)
                                rows = ds.Tables[0].Select(m_sBookField + "=" + di.ItemDataRow[m_sReportField].ConvertNullToInt64().ToString());
                            else
                                rows = ds.Tables[0].Select(m_sBookField + "=" + Application.DataConn.SqlEncode(di.ItemDataRow[m_sReportField]));

                        if (null != rows && rows.Length > 0)
                        {
                            foreach (DataRow dr in rows)
                            {
                                sItemKey = dr["ITEM_KEY"].ConvertNullAndTrim();

                                // bLinked is overwritten for each row, so the item's counter
                                // reflects only the link result of the last matching row.
                                bLinked = LinkItem(di, sItemKey, m_sSelectedBookItemType, m_bLinkAsParent);

                                // For relation types that must be duplicated, a reverse link is
                                // also added. This happens when the item is not a FOLDER, or when
                                // the book type is FOLDER and equivalent folder relationships are
                                // allowed.
                                if (m_sRelType.ItemRelShouldBeDuplicated())
                                    if (string.Compare(di.ItemType, "FOLDER", true) != 0 || string.Compare(m_sSelectedBookItemType, "FOLDER", true) == 0 && Application.Config.AllowEquivalentRelationshipForFolder)
                                        LinkItem(di, sItemKey, m_sSelectedBookItemType, !m_bLinkAsParent);

                                // Link fields are copied and the item committed for every matching
                                // row, even when no new link was made.
                                di.CopyLinkFields(sItemKey);

                                di.Commit();
                                m_iBulkSeq++;
                            }

                            if (bLinked)
                                ++Succeeded;
                            else
                                ++AlreadyLinked;
                        }
                        else
                        {
                            // When no row matches, the item counts as NoMatch and is not
                            // committed.
                            ++NoMatch;
                        }
                    }
                    else
                    {
                        ++FailedRights;
                    }
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
        }

        /// <summary>
        /// Checks for the relation in the requested direction and links only when it is absent.
        /// Returns true only when a link was made; returns false when the relation already existed
        /// or an exception occurred.
        /// </summary>
        private bool LinkItem(GaltaNia.IGaltaNia di, string sItemKeyToLink, string sItemTypeToLink, bool bLinkAsParent)
        {
            bool bResult = false;

            try
            {
                bool bRelExists = false;
                // As parent, the book item is the first key in the existence check; otherwise the
                // report item comes first.
                if (bLinkAsParent)
                {
                    bRelExists = Application.Item.ItemRelExists(sItemKeyToLink, di.ItemKey, sItemTypeToLink, di.ItemType, m_sRelType);
                }
                else
                {
                    bRelExists = Application.Item.ItemRelExists(di.ItemKey, sItemKeyToLink, di.ItemType, sItemTypeToLink, m_sRelType);
                }

                if (!bRelExists)
                {
                    di.LinkItemByKey(sItemKeyToLink, m_sRelType, bLinkAsParent, -1, false, m_sSelectedBookItemType);

                    bResult = true;
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }

            return bResult;
        }

        /// <summary>
        /// Parameter layout: 0 report key, 1 selected keys XML, 2 book item type, 3 book key, 4
        /// report field, 5 book field, 6 relation type, 7 link-as-parent flag. Any exception while
        /// reading is traced and yields false.
        /// </summary>
        private bool GetParameters()
        {
            bool bResult = false;

            try
            {
                if (null != Parameters && Parameters.Length >= 7)
                {
                    ReportKey = Parameters[0].ConvertNullAndTrim();

                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(1);

                    m_sSelectedBookItemType = Parameters[2].ConvertNullAndTrim();
                    m_sSelectedBookKey = Parameters[3].ConvertNullAndTrim();
                    m_sReportField = Parameters[4].ConvertNullAndTrim();
                    m_sBookField = Parameters[5].ConvertNullAndTrim();
                    m_sRelType = Parameters[6].ConvertNullAndTrim();

                    m_bLinkAsParent = Parameters[7].ConvertNullToBool();

                    bResult = true;
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
            finally
            { System.GC.Collect(); }

            return bResult;
        }

        #region properties

        /// <summary>
        /// Appends AlreadyLinked and NoMatch lines to the shared LINKITEMS summary, each with its
        /// count in %1. A %LF% separator is added only when text already precedes the line.
        /// </summary>
        public override string BulkActionResult
        {
            get
            {
                string sResult = string.Empty;

                try
                {
                    sResult = GetCommonBulkResult("LINKITEMS", null);

                    string sLinkResult = string.Empty;

                    if (AlreadyLinked > 0)
                    {
                        sLinkResult = Application.LoadString("BULK_ACTION_LINKITEMS_ALREADYLINKED");
                        sLinkResult = sLinkResult.Replace("%1", AlreadyLinked.ConvertNumToStr());

                        if (sResult.Length > 0)
                            sResult = sResult + "%LF%";

                        sResult = sResult + sLinkResult;
                    }

                    if (NoMatch > 0)
                    {
                        sLinkResult = Application.LoadString("BULK_ACTION_LINKITEMS_NOMATCH");
                        sLinkResult = sLinkResult.Replace("%1", NoMatch.ConvertNumToStr());

                        if (sResult.Length > 0)
                            sResult = sResult + "%LF%";

                        sResult = sResult + sLinkResult;
                    }
                }
                catch (Exception e)
                { Trace.WriteLine(e); }

                return sResult;
            }
        }

        #endregion
    }
}
