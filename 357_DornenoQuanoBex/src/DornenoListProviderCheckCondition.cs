/*
 * Lists the conditions of one check for editing. GetData loads the check named by ParentKey, read
 * from parameter 0, and returns its conditions table. It returns an empty table from the check
 * when the check does not exist, and null when no key is given. Before existing conditions are
 * returned, UpdateOperateValues rewrites each OPERATOR value into a single XML key/value pair that
 * pairs the SQL operator with its text from COMPARISON_VALUES. GetProfile supplies five columns
 * whose titles come only from resources.
 */
using System;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNiaCheck = Dorneno.GaltaNias.OGaltaNiaCheck;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderCheckCondition : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fildInfos = null;

            try
            {
                fildInfos = new FieldInfo[5];
                fildInfos[0] = new FieldInfo("DELETE", string.Empty, "[DELETE]", string.Empty, 10, 2);
                // NAME is read-only, OPERATOR and COMPOSITE are dropdowns, and VALUE is editable.
                fildInfos[1] = new FieldInfo("NAME", GetFieldTitle("OVERVIEW_QUERYDEF_COLUMNHEADER_FIELDNAME"), "[READONLY][EXT]", string.Empty, 75, 35);
                fildInfos[2] = new FieldInfo("OPERATOR", GetFieldTitle("COMPARISON"), "[DROPDOWN]", string.Empty, 20, 18);
                fildInfos[3] = new FieldInfo("VALUE", GetFieldTitle("VALUE"), "[EDIT]", string.Empty, 100, 35);
                fildInfos[4] = new FieldInfo("COMPOSITE", GetFieldTitle("COMPOSITE"), "[DROPDOWN]", string.Empty, 5, 6);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return fildInfos;
        }

        private string GetFieldTitle(string sId)
        {
            // A resource failure is logged and leaves this title empty, so GetProfile keeps
            // building the other columns.
            string sTitle = string.Empty;

            try
            {
                sTitle = DornenoGlobal.FirstUpper(Resources.LoadString(sId));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sTitle;
        }

        /// <summary>
        /// Get the conditions by parent key(ProfileTypeKey).
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataTable dtCond = null;

            try
            {
                if (!string.IsNullOrEmpty(this.ParentKey))
                {
                    GaltaNiaCheck check = new GaltaNiaCheck(this.ParentKey, m_App);
                    // A missing check yields the table from CreateEmptyTable, and the operator
                    // rewrite is skipped for it.
                    if (check.Exists)
                    {
                        dtCond = check.GetConditionsAsDataTable();
                        UpdateOperateValues(dtCond);
                    }
                    else
                    {
                        dtCond = check.CreateEmptyTable();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return dtCond;
        }

        private void UpdateOperateValues(DataTable dtCond)
        {
            try
            {
                if (dtCond.Rows.Count > 0)
                {
                    //Operate Symble.
                    string[] sOperateValues = Resources.LoadString("COMPARISON_VALUES").Split(new char[] { '|' });
                    // The positions must line up: the operator at index i is shown with part i of
                    // COMPARISON_VALUES, so that resource needs at least nine parts in this order.
                    // Example: a row holding 'like' matches index 2, ignoring case, and is shown
                    // with the third part.
                    string[] sKeyValues = new string[] { "=", "<>", "LIKE", "IS NULL", "IS NOT NULL", ">", ">=", "<", "<=" };
                    foreach (DataRow dr in dtCond.Rows)
                    {
                        for (int i = 0; i < sKeyValues.Length; i++)
                        {
                            if (string.Compare(dr["OPERATOR"].ToString(), sKeyValues[i], true) == 0)
                            {
                                // Both key and text are XML-encoded because operators such as '<>'
                                // and '<' contain characters that would break the attribute
                                // markup. Operators not in the list keep their stored value.
                                dr["OPERATOR"] = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + DornenoGlobal.XmlEncode(sKeyValues[i]) + "' VALUE='" + DornenoGlobal.XmlEncode(sOperateValues[i]) + "' /></KEY_VALUE_PAIRS>";
                                break;
                            }
                        }
                    }
                    // Accepting the changes makes the rewritten operators the rows' original
                    // values, so they are not reported as pending edits.
                    dtCond.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The same lazy read of parameter 0 as in the check list, cached in base.ParentKey.
        /// </summary>
        public override string ParentKey
        {
            get
            {
                if (string.IsNullOrEmpty(base.ParentKey))
                {
                    base.ParentKey = DornenoGlobal.ConvertNullAndTrim(GetParameter(0));
                }
                return base.ParentKey;
            }
            set
            {
                base.ParentKey = value;
            }
        }
    }
}
