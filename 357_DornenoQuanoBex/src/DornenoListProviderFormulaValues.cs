using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Lists the values of one formula, editable and deletable, with the current value shown as a
    /// number.
    /// </summary>
    class DornenoListProviderFormulaValues : DornenoListProvider
    {
        #region DornenoListProvider_Overrides

        /// <summary>
        /// Returns the profile for this list provider
        /// </summary>
        /// <returns></returns>
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] aProfile = new FieldInfo[]
            {
                new FieldInfo("VALUEFOR", Resources.LoadString("LIST_COLUMNHEADER_FORMULA_VALUE"), "[EDIT]", "VALUEFOR", 255, 25),
				new FieldInfo("CUR_VALUE", Resources.LoadString("LIST_COLUMNHEADER_FORMULA_CURVALUE"), "[NUM][EDIT]", "CUR_VALUE", 50, 50),
				new FieldInfo("DELETE", "", "[DELETE]", "", 200, 10)
            };
            return aProfile;
        }

        /// <summary>
        /// Gets the data for this list provider
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataSet dsDataSet = new DataSet();
            try
            {
				// the formulakey
                string sFormulaKey = GetParameter(0);


                // Prepare the select statement and get the items
                StringBuilder sbSelect = new StringBuilder();
                
				// select all the formula's values 
				sbSelect.Append("SELECT * FROM FORMULA_VALUE WHERE FORMULA_KEY = " + m_App.DataConn.SqlEncode(sFormulaKey));
                
                // Handle the filter, sort and container
                HandleFilterSortAndContainer(sbSelect, false);
                
                // Query the database
                m_App.DataConn.SqlQuery(sbSelect.ToString(), dsDataSet, "FORMULAVALUES");

                // Preserve changes to make lists editable
                return GetDataTableWithChangesToBePreserved(dsDataSet.Tables[0]);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // Only reached after an exception, and returns the raw table (or an empty one if none)
            // without preserved changes.
            return dsDataSet.Tables.Count > 0 ? dsDataSet.Tables[0] : new DataTable();
        }

        /// <summary>
        /// Gets the default sort field
        /// </summary>
        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;

                if (m_sSortField.Length <= 0)
                {
                    m_sSortField = "VALUEFOR";
                }
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }
        #endregion
    }
}
