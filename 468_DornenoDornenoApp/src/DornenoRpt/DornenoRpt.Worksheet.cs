// The report as one table, as the worksheet report (301) writes it into a sheet: the report stand-in's (see
// DornenoRpt.Report.cs) first level-1 query, one row per live item of its type, the key first and then its shown fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		/// <summary>The report item's name (its SUBJECT1).</summary>
		public string ReportName
		{
			get
			{
				DataTable dt = m_App.ParamQuery("ITEM", "SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = {0}", Key ?? String.Empty);
				return dt.Rows.Count > 0 ? dt.Rows[0][0].ConvertNullAndTrim() : String.Empty;
			}
			set
			{
				Dorneno.GaltaNia.IGaltaNia di = ReportItem;
				if (di == null)
					return;
				di.ItemDataRow["SUBJECT1"] = value ?? String.Empty;
				di.ItemDataRow["TEXT1"] = value ?? String.Empty;
				di.Commit();
			}
		}

		/// <summary>Column 0 is ITEM_KEY, then one column per shown field (named as the field); htNameLabel maps each
		/// field's name to its Label. Null when the report has no level-1 query.</summary>
		public DataTable ToWorksheetDataTable(ref Hashtable htNameLabel)
		{
			DornenoRptQuery q = Query.Queries.Find(x => x.Level == 1);
			if (q == null)
				return null;
			htNameLabel = htNameLabel ?? new Hashtable();
			var dtResult = new DataTable(q.ItemType);
			dtResult.Columns.Add("ITEM_KEY");
			var lFields = new List<string>();
			foreach (Dictionary<string, string> field in q.Fields)
			{
				string sName, sShow, sLabel;
				if (!field.TryGetValue("Name", out sName) || sName.Length == 0 || dtResult.Columns.Contains(sName))
					continue;
				if (field.TryGetValue("Show", out sShow) && sShow != "1")
					continue;
				dtResult.Columns.Add(sName, typeof(object));
				htNameLabel[sName] = field.TryGetValue("Label", out sLabel) && sLabel.Length > 0 ? sLabel : sName;
				lFields.Add(sName);
			}
			DataTable dtItems = m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL" + m_App.Item.ItemArchivedCond(q.ItemType) + " ORDER BY ITEM_KEY", q.ItemType);
			foreach (DataRow dr in dtItems.Rows)
			{
				DataRow drNew = dtResult.NewRow();
				drNew["ITEM_KEY"] = dr["ITEM_KEY"];
				foreach (string sName in lFields)
					if (dtItems.Columns.Contains(sName))
						drNew[sName] = dr[sName];
				dtResult.Rows.Add(drNew);
			}
			return dtResult;
		}
	}
}
