using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Lists formulas from the FORMULA table, with the key aliased to ITEM_KEY so the list can
    /// treat rows like items.
    /// </summary>
    class DornenoListProviderFormulas : DornenoListProvider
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
                new FieldInfo("FORMULA_NAME", Resources.LoadString("LIST_COLUMNHEADER_FORMULA_NAME"), "", "FORMULA_NAME", 255, 50)
            };
            return aProfile;
        }

        /// <summary>
        /// Gets the data for this list provider
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {          
			try
            {
                StringBuilder sbSelect = new StringBuilder();
                // Unlike the item lists, the flag starts true, which the admin-level handling
                // receives by reference.
                bool bHasAdminContainerFilter = true;
                
                // formula table has no special parent key
				sbSelect.Append("SELECT FORMULA_KEY AS ITEM_KEY, FORMULA_NAME FROM FORMULA");

                // Admin Level diversions
                HandleAdminLevel(sbSelect, "FORMULA_KEY", m_App.User.AdminLevel, ref bHasAdminContainerFilter);
                
                // Handle the filter, sort and container
				HandleFilterSortAndContainer(sbSelect, false, "FORMULA");
                
                // Query the database
               
                DataSet oDataSet = new DataSet();
				m_App.DataConn.SqlQuery(sbSelect.ToString(), oDataSet, "FORMULA", Db.Index.DEFAULT);
                
                // Return the data
                if (oDataSet.Tables.Count > 0)
                {
                    return oDataSet.Tables[0];
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;

		}

		/// <summary>
		/// Returns the number children for this list provider
		/// </summary>
		/// <returns></returns>
		public override int CountChildren(string sAdminContainerKey)
		{
			int iReturnValue = 0;
			try
			{
				// A null key throws here and the count comes back 0; an empty key counts every
				// formula with no admin filter.
				if( sAdminContainerKey.Length > 0)
				{
					iReturnValue = m_App.Item.CountChildrenOfAdminContainer("FORMULA", sAdminContainerKey, false);
				}
				else
				{
					iReturnValue = m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM FORMULA");
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
			return iReturnValue;
		}


        /// <summary>
        /// Gets the parent key
        /// </summary>
        public override string ParentKey
        {
            get
            {
                // Formulas have no parent item, so this fixed key names the list for callers that
                // ask.
                return "_FORMULAS";
            }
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
                    m_sSortField = "FORMULA_NAME";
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
