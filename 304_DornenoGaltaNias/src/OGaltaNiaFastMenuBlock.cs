/*
 * Exposes a fast menu block item as typed read-only properties over its ITEM row columns,
 * converting nulls to empty strings, false or zero. It can also mark the block as converted with a
 * direct SQL update.
 */
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public class OGaltaNiaFastMenuBlock : OGaltaNia,
		IGaltaNiaFastMenuBlock
	{
		#region OGaltaNiaFastMenuBlock constructors

        public OGaltaNiaFastMenuBlock()
        {
        }
        
        public OGaltaNiaFastMenuBlock(string sItemKey) : this(sItemKey, null)
		{
		}

		public OGaltaNiaFastMenuBlock(string sItemKey, App app) : base(sItemKey, app)
		{
		}

		#endregion

		public string BookKey
		{
			get{ return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]); }
		}

		public string BookItemType
		{
			get{ return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]); }
		}

		public string SortField
		{
			get{ return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]); }
		}

		public string Title
		{
			get{ return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT4"]); }
		}
		
		public bool SortDescending
		{
			get{ return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]); }
		}

		/// <summary>
		/// NUM1 and NUM2 are read as Int32, so a null column gives 0 rows or columns.
		/// </summary>
		public int Rows
		{
			get{ return DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]); }
		}

		public int Columns
		{
			get{ return DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]); }
		}

		/// <summary>
		/// Mark the fastmenublock as converted
		/// </summary>
		public void MarkAsConverted()
		{
			// Copies the row's own ITEM_TIMESTAMP into MARK in a single statement, bypassing the
			// in-memory ItemDataRow.
			string sql = "UPDATE ITEM SET MARK=ITEM_TIMESTAMP WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(ItemKey);
			Application.DataConn.SqlExec(sql);
		}
	}
}
