/*
 * Builds the restore list: deleted item relations, each with a type label and a backslash-joined
 * path of ancestor descriptions. With no filter SQL, GetData uses the base query. Otherwise it
 * runs its own ITEM/ITEMREL join, passes the rows to CreateRestoreDataTable and sorts the result.
 * CreateRestoreDataTable skips repeated parent/child pairs via IsDuplicate and can drop BLOB rows
 * whose file is gone. It builds DETAILS with GetDetails for the row and GetFullDetails for its
 * ancestors. Errors are written to Trace and swallowed, so callers get null or a partly filled
 * table instead of an exception.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    internal class DornenoListProviderRestore : DornenoListProvider
    {

        /// <summary>
        /// The four column names match columns that CreateRestoreDataTable creates and fills.
        /// </summary>
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[]
            {
                new FieldInfo("ITEM_DELETED", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_ITEM_DELETED"), "", "ITEM_DELETED", 25, 25),
                new FieldInfo("ITEMTYPE_KEY", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_ITEMTYPE_KEY"), "", "ITEMTYPE_KEY", 20, 20),
                new FieldInfo("DETAILS", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_DETAILS"), "", "DETAILS", 60, 60),
                new FieldInfo("SEQUENCE", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_SEQUENCE"), "", "SEQUENCE", 10, 10)
            };
        }


        public override DataTable GetData()
        {
            DataTable dt = null;
            // The current timeout is kept so it can be put back after the query, which runs with a
            // timeout of zero; the finally block restores it again if SqlQuery throws first.
            int iCommandTimeout = m_App.DataConn.CommandTimeout;
            try
            {
                // A blank filter uses the base class query unchanged; only a filtered list takes
                // the custom join below.
                if (Filter.FilterSql.Trim().Length == 0)
                {
                    dt = base.GetData();
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    // The join keeps only primary relations whose parent is the item's own
                    // IT_PARENT_KEY; HandleFilter then appends the filter conditions to this text.
                    sb.Append("SELECT ITEMREL_KEY, PARENT_KEY, CHILD_KEY, CHILD_TYPE, ITEMREL_DELETED, SEQUENCE, TEXT1, IT_SEQUENCE, COMPANY, MARK, SURNAME, SUBJECT1, SUBJECT2 FROM ITEM I, ITEMREL R WHERE I.ITEM_KEY = R.CHILD_KEY AND R.PRIMARY_REL='1' AND R.PARENT_KEY=I.IT_PARENT_KEY ");
                    base.HandleFilter(sb);

                    DataSet ds = new DataSet();
                    m_App.DataConn.CommandTimeout = 0;
                    m_App.DataConn.SqlQuery(sb.ToString(), ds, "RESTORE", EvdaBex.DornenoGlobal.DATASET_DB_INDEX, "R");
                    m_App.DataConn.CommandTimeout = iCommandTimeout;
                    // With no table or no rows, dt stays null and null is returned.
                    if (ds.Tables.Count > 0 && ds.Tables["RESTORE"].Rows.Count > 0)
                    {
                        dt = CreateRestoreDataTable(ds.Tables["RESTORE"]);
                        if (dt.Rows.Count > 0)
                        {
                            // Example: SortField SEQUENCE with SortDescending set gives the sort
                            // "SEQUENCE DESC"; ToTable copies the rows in that order, so the
                            // returned table itself is sorted.
                            dt.DefaultView.Sort = SortField + (SortDescending ? " DESC" : "");
                            dt = dt.DefaultView.ToTable();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error, dt is returned as it stood when the error occurred, usually
                // null.
                System.Diagnostics.Trace.WriteLine(ex);
            }
            finally
            {
                if (m_App.DataConn.CommandTimeout != iCommandTimeout)
                    m_App.DataConn.CommandTimeout = iCommandTimeout;
            }
            return dt;
        }

        private DataTable CreateRestoreDataTable(DataTable dt)
        {
            DataTable dtNew = new DataTable();

            try
            {
                dtNew = CreateRestoreDatatablScchema();
                // BLOB rows are checked against the file system only when the global
                // DELETEFILESOFBLOB is "1"; with any other value, or the default "0", no row is
                // dropped for a missing file.
                bool bDeleteBlobFiles = m_App.Config.GetGlobalVar("DELETEFILESOFBLOB", "0") == "1";
                bool bExcludeRow = true;
                string sItemTypeKey = String.Empty;
                foreach (DataRow dr in dt.Rows)
                {
                    // The check runs against rows already added to dtNew, so the first row for a
                    // parent/child pair in query order wins and later ones are skipped.
                    if (!IsDuplicate(dtNew, DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"])))
                    {
                        bExcludeRow = true;
                        // bExcludeRow true means the row is added; it turns false only for a BLOB
                        // row whose file, built from DocRoot, then SUBJECT1, then SUBJECT2, does
                        // not exist.
                        if (bDeleteBlobFiles && string.Compare(dr["CHILD_TYPE"].ToString().Trim(), "BLOB", true) == 0 && !DornenoFSO.FileExists(DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.DocRoot, dr["SUBJECT1"].ToString().Trim()), dr["SUBJECT2"].ToString().Trim())))
                        {
                            bExcludeRow = false;
                        }
                        if (bExcludeRow)
                        {
                            DataRow drNew = dtNew.NewRow();
                            drNew["ITEMREL_KEY"] = DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]);
                            drNew["PARENT_KEY"] = DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]);
                            drNew["CHILD_KEY"] = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]);
                            drNew["CHILD_TYPE"] = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]);
                            // ITEM_DELETED takes the relation's ITEMREL_DELETED value, not an item
                            // column; the schema types it as DateTime.
                            drNew["ITEM_DELETED"] = dr["ITEMREL_DELETED"];
                            drNew["SEQUENCE"] = DornenoGlobal.ConvertNullToInt32(dr["SEQUENCE"]);
                            // The label is the SINGULAR text for CHILD_TYPE from the ITEMTYPE
                            // table, first letter upper-cased and ampersands removed; if that ends
                            // up empty the raw CHILD_TYPE is shown.
                            sItemTypeKey = m_App.GetDornenoStringFromTable("ITEMTYPE", DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]), "SINGULAR");
                            sItemTypeKey = DornenoGlobal.FirstUpper(sItemTypeKey).Replace("&", string.Empty);
                            if (sItemTypeKey.Length == 0)
                                sItemTypeKey = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]);
                            drNew["ITEMTYPE_KEY"] = sItemTypeKey;
                            // GetDetails gives the child's own text, then GetFullDetails prefixes
                            // ancestor texts. Example: a BLOB with IT_SEQUENCE 3 and TEXT1 Letter
                            // gives "3 Letter"; a FOLDER parent with IT_SEQUENCE 12 and MARK A1
                            // turns it into "12 A1\3 Letter".
                            string sDetails = GetDetails(dr, DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]), string.Empty);
                            GetFullDetails(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]), DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]), ref sDetails);
                            drNew["DETAILS"] = sDetails;
                            dtNew.Rows.Add(drNew);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error partway through returns the rows added so far.
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dtNew;
        }

        /// <summary>
        /// Filters dtNew's shared DefaultView for the pair, then clears the filter so the next call
        /// starts from an unfiltered view; an error is reported as not a duplicate.
        /// </summary>
        private bool IsDuplicate(DataTable dt, string sParentKey, string sChildKey)
        {
            bool bDuplicate = false;
            try
            {
                DataView dv = dt.DefaultView;
                dv.RowFilter = "PARENT_KEY =" + m_App.DataConn.SqlEncode(sParentKey) + " AND CHILD_KEY=" + m_App.DataConn.SqlEncode(sChildKey);
                bDuplicate = dv.Count > 0;
                dv.RowFilter = "";
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bDuplicate;
        }

        /// <summary>
        /// Walks up the tree one parent per call, prefixing each parent's description to sDetails.
        /// The first call uses the exact parent/child relation. Each recursive call passes an empty
        /// parent key, so the second query looks for a primary CONTAINER parent of the previous
        /// parent, skipping ROOT, ONDERHOUDMENU and BEHEERMENU. Recursion stops when no row is
        /// found or the parent key equals sType, ignoring case. An error stops the walk and
        /// sDetails keeps what was built.
        /// </summary>
        private void GetFullDetails(string sType, string sParentKey, string sChildKey, ref string sDetails)
        {
            try
            {
                string sQuery = string.Empty;
                if (sParentKey.Length > 0)
                    sQuery = "SELECT PARENT_KEY, PARENT_TYPE, IT_SEQUENCE, COMPANY, MARK, SURNAME, TEXT1, SUBJECT1 FROM ITEM I, ITEMREL R WHERE R.PARENT_KEY = " + m_App.DataConn.SqlEncode(sParentKey) + " AND R.CHILD_KEY =" + m_App.DataConn.SqlEncode(sChildKey) + " AND I.ITEM_KEY = R.PARENT_KEY AND PRIMARY_REL='1'";
                else
                    sQuery = "SELECT PARENT_KEY, PARENT_TYPE, IT_SEQUENCE, COMPANY, MARK, SURNAME, TEXT1, SUBJECT1 FROM ITEM I, ITEMREL R WHERE R.CHILD_KEY = " + m_App.DataConn.SqlEncode(sChildKey) + " AND R.PARENT_KEY <> 'ROOT' AND R.PARENT_KEY <> 'ONDERHOUDMENU' AND R.PARENT_KEY <> 'BEHEERMENU' AND R.PARENT_TYPE = 'CONTAINER' AND I.ITEM_KEY = R.PARENT_KEY AND PRIMARY_REL='1'";

                DataRow drParent = m_App.DataConn.SqlFirstRow(sQuery, DornenoGlobal.ITEMREL_DB_INDEX);
                if (drParent != null && string.Compare(DornenoGlobal.ConvertNullAndTrim(drParent["PARENT_KEY"]), sType, true) != 0)
                {
                    sDetails = GetDetails(drParent, DornenoGlobal.ConvertNullAndTrim(drParent["PARENT_TYPE"]), sDetails);
                    // For these four child types sType becomes the parent's type, which the stop
                    // test on the next level compares against.
                    if (sType == "ACTIVITY" || sType == "BLOB" || sType == "SCAN" || sType == "CONTACT")
                        sType = DornenoGlobal.ConvertNullAndTrim(drParent["PARENT_TYPE"]);
                    GetFullDetails(sType, string.Empty, DornenoGlobal.ConvertNullAndTrim(drParent["PARENT_KEY"]), ref sDetails);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Picks the description columns by item type; when both parts are non-empty it returns
        /// this row's text, a backslash, then sDetails, and when sDetails is empty the row text
        /// alone.
        /// </summary>
        private string GetDetails(DataRow dr, string sType, string sDetails)
        {
            string sDetailsOne = string.Empty;
            try
            {
                switch (sType)
                {
                    // Containers show only TEXT1; the other types lead with IT_SEQUENCE and a
                    // space.
                    case "CONTAINER":
                        sDetailsOne = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
                        break;
                    case "ADDRESS":
                        sDetailsOne = DornenoGlobal.ConvertNullAndTrim(dr["IT_SEQUENCE"]) + " " + DornenoGlobal.ConvertNullAndTrim(dr["COMPANY"]);
                        break;
                    case "FOLDER":
                        sDetailsOne = DornenoGlobal.ConvertNullAndTrim(dr["IT_SEQUENCE"]) + " " + DornenoGlobal.ConvertNullAndTrim(dr["MARK"]);
                        break;
                    case "CONTACT":
                    case "USRINFO":
                        sDetailsOne = DornenoGlobal.ConvertNullAndTrim(dr["IT_SEQUENCE"]) + " " + DornenoGlobal.ConvertNullAndTrim(dr["SURNAME"]);
                        break;
                    case "BLOB":
                        sDetailsOne = DornenoGlobal.ConvertNullAndTrim(dr["IT_SEQUENCE"]) + " " + DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
                        break;
                    // Other types use SUBJECT1, or TEXT1 when SUBJECT1 is blank.
                    default:
                        sDetailsOne = DornenoGlobal.ConvertNullAndTrim(dr["IT_SEQUENCE"]) + " " + ((DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]).Length > 0) ? DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]) : DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]));
                        break;
                }
                if (sDetailsOne.Length > 0 && sDetails.Length > 0)
                    sDetailsOne = sDetailsOne + "\\" + sDetails;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sDetailsOne;
        }

        /// <summary>
        /// Typed columns matter for sorting: ITEM_DELETED as DateTime and SEQUENCE as Int32 sort by
        /// value, not as text.
        /// </summary>
        private DataTable CreateRestoreDatatablScchema()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("ITEMREL_KEY", System.Type.GetType("System.String"));
                dt.Columns.Add("PARENT_KEY", System.Type.GetType("System.String"));
                dt.Columns.Add("CHILD_KEY", System.Type.GetType("System.String"));
                dt.Columns.Add("CHILD_TYPE", System.Type.GetType("System.String"));
                dt.Columns.Add("ITEM_DELETED", System.Type.GetType("System.DateTime"));
                dt.Columns.Add("SEQUENCE", System.Type.GetType("System.Int32"));
                dt.Columns.Add("ITEMTYPE_KEY", System.Type.GetType("System.String"));
                dt.Columns.Add("DETAILS", System.Type.GetType("System.String"));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dt;
        }

        /// <summary>
        /// A list without a stored sort field sorts on ITEM_DELETED.
        /// </summary>
        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                    m_sSortField = "ITEM_DELETED";
                return m_sSortField;
            }
            set { base.SortField = value; }
        }
    }
}
