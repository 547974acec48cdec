/*
 * Lists document templates, which are the BLOB items under DOCUMENTTEMPLATE, in three columns.
 * GetData builds one SELECT, restricts it by the user's admin level, adds an include filter on
 * file extensions from parameter 0 and an exclude filter from ExcludeTemplateExtensions, and then
 * applies the shared filter, sort and container handling. After the query runs,
 * ResolveTemplateTypes replaces the raw type keys with localized names before the table is passed
 * to GetDataTableWithChangesToBePreserved. Any failure returns null.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderTemplates : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[] 
          {   
              new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_TEMPLATES_TEXT1"), "", "TEXT1", 255, 50),
              new FieldInfo("ITEMTYPE_KEY2", Resources.LoadString("LIST_COLUMNHEADER_TEMPLATES_NUM1"), "[FILTERDROPDOWN]", "ITEMTYPE_KEY2", 50, 50),
              new FieldInfo("SUBJECT2", Resources.LoadString("LIST_COLUMNHEADER_TEMPLATES_SUBJECT2"), "", "SUBJECT2", 250, 50)
          };
        }

        public override DataTable GetData()
        {
            try
            {
                StringBuilder sbSql = new StringBuilder();
                bool bInit = false;
                // ITEMTYPE_KEY2 is selected twice so that TEMPLATETYPE keeps the raw key after
                // ResolveTemplateTypes overwrites ITEMTYPE_KEY2 with a display name.
                sbSql.Append("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 , SUBJECT2, ITEMTYPE_KEY2 AS TEMPLATETYPE FROM ITEM WHERE IT_PARENT_KEY='DOCUMENTTEMPLATE' AND ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL");
                HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bInit);
                string sParam = DornenoGlobal.ConvertNullAndTrim(GetParameter(0));
                if (sParam.Length > 0)
                {
                    // Underscores act as separators just like pipes, so "docx_pdf" becomes two
                    // extensions.
                    sParam = sParam.Replace("_", "|");
                }

                if (sParam.Length > 0)
                {
                    string[] values = sParam.Split('|');
                    sbSql.Append(" AND (");
                    for (int i = 0; i < values.Length; i++)
                    {
                        sParam = values[i].ToUpper();
                        // Each value is uppercased, given a leading dot if it lacks one, and
                        // matched as a suffix of SUBJECT2. All values are joined with OR inside
                        // one bracket. Example: "docx|.dot" gives SUBJECT2 LIKE '%.DOCX' OR
                        // SUBJECT2 LIKE '%.DOT'.
                        sParam = sParam.IndexOf('.') == 0 ? sParam : '.' + sParam;
                        if (i > 0)
                            sbSql.Append(" OR ");
                        sbSql.Append(" " + m_App.DataConn.UpperWhenNeeded("SUBJECT2") + " LIKE " + m_App.DataConn.SqlEncode("%" + sParam));
                    }
                    sbSql.Append(" )");
                }
                // Each exclusion adds its own AND NOT LIKE condition. Only pipes separate
                // exclusions, and each entry is trimmed before the dot is added.
                if (ExcludeTemplateExtensions.Length > 0)
                {
                    string[] extensions = ExcludeTemplateExtensions.Split('|');
                    string exclusionFilters = string.Empty;
                    if (extensions.Length > 0)
                    {
                        for (int i = 0; i < extensions.Length; i++)
                        {
                            sParam = extensions[i].Trim().ToUpper();
                            if (!sParam.StartsWith("."))
                            {
                                sParam = '.' + sParam;
                            }
                            exclusionFilters = exclusionFilters + " AND " + m_App.DataConn.UpperWhenNeeded("SUBJECT2") + " NOT LIKE " + m_App.DataConn.SqlEncode("%" + sParam);
                        }
                    }
                    if (exclusionFilters.Length > 0)
                    {
                        sbSql.Append(exclusionFilters);
                    }

                }
                // The shared handling is appended after all the conditions specific to templates.
                HandleFilterSortAndContainer(sbSql, true);

                DataSet ds = new DataSet();
                m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "ITEM", Dorneno.DornenoApp.Db.Index.Filtering);
                // If the query yields no table, control falls through to the null return.
                if (ds.Tables.Count > 0)
                {
                    ResolveTemplateTypes(ds.Tables[0]);
                    return GetDataTableWithChangesToBePreserved(ds.Tables[0]);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }


        /// <summary>
        /// Maps the type key "DOCUMENT" to STR_DOC and every other key to "STR_" plus the key. The
        /// looked-up string gets a capital first letter and has its ampersands removed. Rows with
        /// an empty type are left unchanged.
        /// </summary>
        private void ResolveTemplateTypes(DataTable dtTemplates)
        {
            try
            {
                string type = string.Empty, docType = string.Empty;
                foreach (DataRow dr in dtTemplates.Rows)
                {
                    type = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
                    if (!string.IsNullOrEmpty(type))
                    {
                        // The comparison is case-sensitive, so "document" maps to STR_document.
                        docType = string.Compare(type, "DOCUMENT") == 0 ? "STR_DOC" : "STR_" + type;
                        dr["ITEMTYPE_KEY2"] = DornenoGlobal.FirstUpper(QuanoBexGlobal.Application.GetDornenoString(docType)).Replace("&", string.Empty);
                    }
                }
                // AcceptChanges marks the rewritten rows as Unchanged, so the display names do not
                // appear as pending edits.
                dtTemplates.AcceptChanges();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// A blank or whitespace-only key counts every BLOB child of DOCUMENTTEMPLATE. Any other
        /// key counts the children of that admin container.
        /// </summary>
        public override int CountChildren(string sAdminContainerKey)
        {
            if (sAdminContainerKey.Trim().Length == 0)
            {
                return m_App.Item.CountChildren("DOCUMENTTEMPLATE", "BLOB");
            }
            else
            {
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
            }
        }

        public override string ParentKey
        {
            get { return "DOCUMENTTEMPLATE"; }
        }

        public override string SortField
        {
            get
            {
                // The base value is copied into m_sSortField, and an empty value becomes TEXT1.
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                    m_sSortField = "TEXT1";
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }


        private string m_sExcludeTemplateExtensions = string.Empty;
        /// <summary>
        /// A pipe-separated list of extensions, trimmed on read. When it is empty, no exclusion is
        /// added.
        /// </summary>
        public string ExcludeTemplateExtensions
        {
            get { return m_sExcludeTemplateExtensions.Trim(); }
            set { m_sExcludeTemplateExtensions = value; }
        }
    }
}
