// The ZTC mapping that the case-type synchronisation (414) keeps in the global memo ZTCD5MAPPINGXML: one table per
// kind of mapped thing (casetype, document, tables, Statustable, Resulttable, rootcase, Handlingrole...), each row
// linking a ZTC id to an item key; a row the synchronisation gave up is marked "deleted". The object model (304)
// locks mapped books and items against editing while a ZTC root book is set.
using System;
using System.Data;
using System.IO;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The ZTC mapping as the synchronisation stored it; an empty data set when there is none.</summary>
		public DataSet GetMappingDataSet()
		{
			DataSet ds = new DataSet();
			string sXml = m_App.Config.GetGlobalMemo("ZTCD5MAPPINGXML", true);
			if (!String.IsNullOrEmpty(sXml))
			{
				using (StringReader sr = new StringReader(sXml))
					ds.ReadXml(sr);
			}
			return ds;
		}

		/// <summary>Whether mapped books are locked: the ZTC synchronisation is set up (a ZTC root book is configured).</summary>
		public bool RespectMappingDataSetLocks()
		{
			return !String.IsNullOrEmpty(m_App.Config.ZtcRootBookKey);
		}

		/// <summary>Whether the mapping's table holds a row whose column is the value (case-insensitive); with bSkipDeleted
		/// rows marked deleted do not count. The item is the one asked about, when there is one.</summary>
		public bool MappedInZtcDataSet(string sTable, string sColumn, string sValue, Dorneno.GaltaNia.IGaltaNia oItem, bool bSkipDeleted)
		{
			if (String.IsNullOrEmpty(sValue))
				return false;
			DataSet ds = GetMappingDataSet();
			DataTable dt = null;
			foreach (DataTable t in ds.Tables)
				if (String.Compare(t.TableName, sTable, true) == 0)
					dt = t;
			if (dt == null || !dt.Columns.Contains(sColumn))
				return false;
			foreach (DataRow dr in dt.Rows)
			{
				if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr[sColumn]), sValue, true) != 0)
					continue;
				if (bSkipDeleted && dt.Columns.Contains("deleted") && DornenoGlobal.ConvertNullToBool(dr["deleted"]))
					continue;
				return true;
			}
			return false;
		}

		/// <summary>The item key of the book mapped to the ZTC case type id (the mapping's casetype table: ztcid,
		/// itemkey), rows marked deleted left out; "" when it is not mapped.</summary>
		public string GetItemKeyFromZtcCaseTypeId(string sZtcCaseTypeId)
		{
			return MappedCaseTypeValue("ztcid", sZtcCaseTypeId, "itemkey");
		}

		/// <summary>The ZTC case type id mapped to the book; "" when it is not mapped.</summary>
		public string GetZtcCaseTypeIdFromItemKey(string sItemKey)
		{
			return MappedCaseTypeValue("itemkey", sItemKey, "ztcid");
		}

		private string MappedCaseTypeValue(string sColumn, string sValue, string sResultColumn)
		{
			DataTable dt = String.IsNullOrEmpty(sValue) ? null : GetMappingDataSet().Tables["casetype"];
			if (dt == null || !dt.Columns.Contains(sColumn) || !dt.Columns.Contains(sResultColumn))
				return String.Empty;
			foreach (DataRow dr in dt.Rows)
				if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr[sColumn]), sValue.Trim(), true) == 0
					&& !(dt.Columns.Contains("deleted") && DornenoGlobal.ConvertNullToBool(dr["deleted"])))
					return DornenoGlobal.ConvertNullAndTrim(dr[sResultColumn]);
			return String.Empty;
		}
	}
}
