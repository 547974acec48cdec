/*
 * Lists XSD schema templates, stored as BLOB items under the fixed parent XSDSCHEMATEMPLATE, with
 * two text columns. GetData builds the base SELECT and lets the base class add admin-level,
 * filter, sort and container clauses before running it against the item table. CountChildren
 * counts the same parent and type, or an admin container when a key is given. ParentKey returns
 * the same constant that the query and the count use, and SortField defaults to the TEXT1 column.
 */
using System;
using Dorneno.DornenoApp;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoListProviderXSDSchema.
	/// </summary>
	public class DornenoListProviderXSDSchema : DornenoListProvider
	{
		internal override FieldInfo[] GetProfile()
		{
			return(new FieldInfo[] { 
				new FieldInfo(FIELDNAMETEXT1, Resources.LoadString("LIST_COLUMNHEADER_TEMPLATES_TEXT1"), "", FIELDNAMETEXT1, SIZETEXT1, LISTCHARWIDTH),
				new FieldInfo(FIELDNAMESUBJECT2, Resources.LoadString("LIST_COLUMNHEADER_TEMPLATES_SUBJECT2"), "", FIELDNAMESUBJECT2, SIZESUBJECT2, LISTCHARWIDTH),			
				}								   
			);
		}
		
		public override DataTable GetData()
		{
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            bool bAdminLevelHandled = false;

            try
            {
                // The parent key and item type are fixed literals, so nothing here needs
                // SqlEncode.
                sbQuery.Append(@"SELECT ITEM_KEY, TEXT1, SUBJECT2 FROM ITEM WHERE " +
                    @"IT_PARENT_KEY='XSDSCHEMATEMPLATE' AND " +
                    @"ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL");

                HandleAdminLevel(sbQuery, ITEMKEYFIELD, m_App.User.AdminLevel, ref bAdminLevelHandled);

                HandleFilterSortAndContainer(sbQuery, true);

                DataSet dsResult = new DataSet();
                m_App.DataConn.SqlQuery(sbQuery.ToString(), dsResult, ITEMTABLE, Index.idx_itemtype_act_parentkey);

                if (dsResult.Tables.Count > 0)
                {
                    return (dsResult.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Reached when no table came back or the query threw; both give null.
            return (null);
        }

		public override int CountChildren(string sAdminContainerKey)
		{
			// A key that is blank after trimming counts templates by parent and type. Any other
			// key counts the admin container instead.
			if (sAdminContainerKey.Trim().Length == 0)
			{
				return(base.m_App.Item.CountChildren("XSDSCHEMATEMPLATE", "BLOB"));
			}
			else
			{
				return(base.m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false));
			}
		}

		public override string ParentKey 
		{
			get
			{
				return("XSDSCHEMATEMPLATE");
			}
		}
		
		public override string SortField
		{
			get
			{
				m_sSortField = base.SortField;
				// An empty base sort falls back to TEXT1.
				if (m_sSortField.Length <= 0)
				{
					m_sSortField = FIELDNAMETEXT1;
				}
				return(m_sSortField);
			}
			set
			{
				base.SortField = value;
			}
		}
	}
}
