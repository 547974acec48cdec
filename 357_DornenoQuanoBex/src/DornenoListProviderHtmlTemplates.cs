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
    /// Lists the HTML mail templates, stored as BLOB items of second type HTMLMAIL under
    /// HTMLMAILTEMPLATEMENU.
    /// </summary>
    class DornenoListProviderHtmlTemplates : DornenoListProvider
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
                new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_HTMLTEMPLATES_TEXT1"), "[DS]", "TEXT1")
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
                StringBuilder sbSelect = new StringBuilder();

                // Prepare the select statement                
                sbSelect.Append("SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY='HTMLMAILTEMPLATEMENU' AND ITEMTYPE_KEY2='HTMLMAIL' AND ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL");
                				
                // Handle the filter, sort and container
                HandleFilterSortAndContainer(sbSelect, true);
                
                // Query the database
                m_App.DataConn.SqlQuery(sbSelect.ToString(), dsDataSet, "HTMLTEMPLATES", Db.Index.SEARCH);

                // Query errors are traced and null is returned, as in the other item lists.
                if (dsDataSet.Tables.Count > 0)
                {
                    return dsDataSet.Tables[0];
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

		/// <summary>
		/// Gets the parent key
		/// </summary>
		public override string ParentKey
		{
			get
			{
				// Must match the IT_PARENT_KEY used in the query so the list and its parent agree.
				return "HTMLMAILTEMPLATEMENU";
			}
		}		
		#endregion
    }
}
