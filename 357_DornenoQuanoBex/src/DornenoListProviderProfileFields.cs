using System;
using System.Data;
using System.Text;
using System.Diagnostics;


using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // ITEMPROFILE fields provider 
    //
    // ==============================================================================
    internal class DornenoListProviderProfileFields : DornenoListProvider
    {	
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fields = new FieldInfo[1] {
				new FieldInfo( 
					"DESCRIPTION",
					Resources.LoadString("LIST_COLUMNHEADER_ADMINLEVELS_TEXT1"), 
					"", 
					"DESCRIPTION", 
					255, 
					50)
			};
			return fields;
		}


		/// <summary>
		/// Get the data associated with the current profile fields list.  
		/// </summary>
		/// <returns></returns>
		public override DataTable GetData() 
		{			
			// ItemProfile do not have a key (AdminContainerKey). 
			// ItemType combined with ItemProfile_key are the keys for an itemprofile
			// Use the DornenoListProvider with ITEMPROFILE 
			DeduplicateList = false;

			try
			{
				string sLanguageCode = m_App.User.Language;
				string sItemProfile = GetParameter(0);
                string sFilter = GetParameter(1);

				StringBuilder sbSql = new StringBuilder();
				
				sbSql.Append("SELECT S.DESCRIPTION, I.FIELD, I.TABLE_KEY AS TABLEKEY, I.TABLE_LEVEL AS TLEVEL, I.DEFAULTVALUE, I.DEFAULT_IS_MACRO AS ISMACRO FROM ITEMFIELD I, DORNENO_STRING S WHERE I.STRING_KEY=S.STRING_KEY AND S.STRING_TYPE='SINGULAR' AND S.LANGUAGE_CODE=" + m_App.DataConn.SqlEncode( sLanguageCode ) + " AND ITEMPROFILE_KEY="+ m_App.DataConn.SqlEncode( sItemProfile ) );
                sbSql.Append(" AND S.DESCRIPTION IS NOT NULL AND (I.SHOW_IN_FORM='1'OR I.SHOW_IN_LIST='1')");
				// Oracle stores empty strings as NULL, so the extra empty-string check is only
				// added for other databases.
				if( m_App.DataConn.DbType != DbProvider.Oracle )
				{
					// for Oracle empty strings and NULL are the same, so we should not check for empty string 
					sbSql.Append(" AND S.DESCRIPTION <> ''");
				}

				// ===========================================
				// Use sFilter
				// ===========================================
                
				if (string.Compare(sFilter, "GETTABLEKEYSWITHBOLFIELDS", true) == 0)
				{
					// Get list with fields without DATE (and such) and TABLE_KEYS
					// or with BOL fields
					sbSql.Append(" AND ((I.FIELD NOT IN ('PROCESSED') AND I.FIELD NOT LIKE '%DATE%' AND I.TABLE_KEY IS NOT NULL");
					if( m_App.DataConn.DbType != DbProvider.Oracle )
					{
						sbSql.Append(" AND I.TABLE_KEY <> ''");
					}
					sbSql.Append(") OR (I.FIELD LIKE 'BOL%'))");
				}
				else if (string.Compare(sFilter, "GETDATEFIELDS", true) == 0)
				{
					// Get list with DATE  fields
					sbSql.Append(" AND (I.FIELD LIKE '%DATE%')");
				}
                else if (string.Compare(sFilter, "GETUSERTABLEFIELDS", true) == 0)
                {
                    // Get list with USERMENU  fields
                    sbSql.Append(" AND (I.TABLE_KEY IN ('USERMENU'))");
                }
                else if (string.Compare(sFilter, "GETUSERROLETABLEFIELDS", true) == 0)
                {
                    // Get list with USERROLE  fields
                    sbSql.Append(" AND (I.TABLE_KEY IN ('USERROLE'))");
                }
				// ===========================================
				else if (string.Compare(sFilter, "NONDATEFIELDS", true) == 0) 
				{
					// Get list with fields without DATE (and such) and without MEMO
					sbSql.Append(" AND (I.FIELD NOT LIKE '%DATE%') AND (I.FIELD <> 'MEMO')");
				}
				else if(string.Compare(sFilter, "GETTABLEKEY", true) == 0)
				{
					//
					// Get fields with TABLE_KEY != null
					//
					sbSql.Append(" AND TABLE_KEY IS NOT NULL");					
				}

				//
				// Process sort order
				//
				HandleFilterSortAndContainer(sbSql, true);

				DataSet dtSet = new DataSet();
                
				//
				// Fill query results
				//
				m_App.DataConn.SqlQuery(sbSql.ToString(), dtSet, "ITEMFIELD", Dorneno.DornenoApp.Db.Index.ITEMFIELD_ITEMPROFILE_KEY_LANGUAGE_CODE, "I");

				if (dtSet.Tables.Count > 0) 
				{
					// Add FIELD_TYPE to each row in dtSet.Tables[0]
					return AddFieldType(dtSet.Tables[0]);
				}

				return null;
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex);
			}

			return null;
		}

		public override string SortField
		{
			get 
			{
				m_sSortField = base.SortField;
				if (m_sSortField.Length <= 0)
					m_sSortField = "DESCRIPTION"; // Default sortfield
				return m_sSortField;
			}

			set 
			{
				base.SortField = value;
			}
		}


		/// <summary>
		/// Add column FIELD_TYPE to the returned DataTable that we keep for display.
		/// </summary>
		/// <param name="dtFields"></param>
		/// <returns></returns>
		private DataTable AddFieldType(DataTable dtFields)
		{
			DataRow row = null;
			App.FieldType type = App.FieldType.TEXT;

			// Fields whose type matches none of the cases keep a null FIELD_TYPE.
			dtFields.Columns.Add("FIELD_TYPE", typeof(string));
			
			for (int i=0; i < dtFields.Rows.Count; i++)
			{
				row = dtFields.Rows[i];

				type = App.ItemFieldType( DornenoGlobal.ConvertNullAndTrim( row["FIELD"] ) );
				switch (type)
				{
					case App.FieldType.BOOLEAN:
						row["FIELD_TYPE"] = "bool";
						break;
					case App.FieldType.DATE:
						row["FIELD_TYPE"] = "date";
						break;
					case App.FieldType.NUMBER:
						row["FIELD_TYPE"] = "number";
						break;
					case App.FieldType.TEXT:
						row["FIELD_TYPE"] = "text";
						break;
					default:
						break;
				}
			}
			
			return dtFields;

		}

	}
}
