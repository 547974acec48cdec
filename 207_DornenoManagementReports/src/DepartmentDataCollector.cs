/*
 * Loads the department lookup table. It finds the item key of the container under TABLEMENU whose
 * TEXT1 is the department table name, taking the one with the highest IT_SEQUENCE, and reads that
 * table's values into AllDepartments. CollectDepartments reports success only when a DataSet with
 * at least one table was obtained, and returns false after tracing any exception.
 */
using System;
using System.Data;
using Dorneno.DornenoApp.Db;
using System.Diagnostics;
using Dorneno.GaltaNia;

namespace Dorneno.ManagementReports
{
    public class DepartmentDataCollector
    {
        private DataSet m_AllDepartmens;
        public DataSet AllDepartments
        {
            get { return m_AllDepartmens; }
        }
        public ReportBase Report { get; set; }
        public bool CollectDepartments(Dorneno.DornenoApp.App App)
        {
            try
            {
                string szQuery = string.Format("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'TABLEMENU' AND ITEMTYPE_KEY = 'CONTAINER' AND {0} = 'ZAKEN - ORGANISATIEONDERDELEN' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE DESC", App.DataConn.UpperWhenNeeded("TEXT1"));
                string szTableDepartmentItemKey = App.DataConn.SqlFirstString(szQuery, Index.ITEM_PK);

                // When no key is found, the AllDepartments value from an earlier call is kept, so
                // a later call can still return true on that earlier data.
                if (!string.IsNullOrEmpty(szTableDepartmentItemKey))
                {
                    Dorneno.GaltaNias.OGaltaNiaTable itemTable = new Dorneno.GaltaNias.OGaltaNiaTable(szTableDepartmentItemKey, App);
                    m_AllDepartmens = itemTable.GetTableValues();
                }

                return (m_AllDepartmens != null && m_AllDepartmens.Tables.Count > 0);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }
    }
}
