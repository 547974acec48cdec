// Adding a field to a profile and storing the profile's fields (ITEMFIELD rows), as the start-up configuration (343)
// and the case type synchronisation (414) do it: written from those callers, the first commit declares neither.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		/// <summary>Adds the column as a field of the profile with its widths on the form and in lists and its length;
		/// bSave stores it at once. A field the profile has already is returned as it is.</summary>
		public DornenoField AddField(string sField, int iFormWidth, int iListWidth, int iUsedLen, bool bSave)
		{
			DornenoField df = FindField(sField);
			if (df != null)
				return df;
			df = AddField(sField);
			SetColumn(df.ItemFieldRow, "ITEMPROFILE_KEY", ProfileKey);
			SetColumn(df.ItemFieldRow, "DISPLAY_WIDTH_FORM", iFormWidth);
			SetColumn(df.ItemFieldRow, "DISPLAY_WIDTH_LIST", iListWidth);
			SetColumn(df.ItemFieldRow, "USED_LEN", iUsedLen);
			if (bSave)
				CommitFields();
			return df;
		}

		/// <summary>The profile's field that takes that level of the table; null when it has none.</summary>
		public DornenoField GetFieldFromTableKey(string sTableKey, int iLevel = 1)
		{
			foreach (DornenoField df in this)
				if (string.Compare(df.TableKey, sTableKey, true) == 0 && Math.Max(df.TableLevel, 1) == iLevel)
					return df;
			return null;
		}

		private static void SetColumn(DataRow dr, string sColumn, object oValue)
		{
			if (!dr.Table.Columns.Contains(sColumn))
				dr.Table.Columns.Add(sColumn, oValue is int ? typeof(int) : typeof(string));
			dr[sColumn] = oValue;
		}

		/// <summary>Stores the fields added or changed since the profile was read: a new field gets its key and row,
		/// a changed one its ITEMFIELD columns.</summary>
		public void CommitFields()
		{
			if (m_dtFields == null || NeverStoreChanges)
				return;
			DataTable dtTable = m_App.ParamQuery("ITEMFIELD", "SELECT * FROM ITEMFIELD WHERE 1 = 0");
			if (!m_dtFields.Columns.Contains("ITEMFIELD_KEY"))
				m_dtFields.Columns.Add("ITEMFIELD_KEY", typeof(string));
			foreach (DataRow dr in m_dtFields.Rows)
			{
				if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
					continue;
				List<string> lstColumns = m_dtFields.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
					.Where(c => dtTable.Columns.Contains(c) && c != "ITEMFIELD_KEY").ToList();
				List<object> lstValues = lstColumns.Select(c => dr[c]).ToList();
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMFIELD_KEY"]);
				if (sKey.Length == 0)
				{
					sKey = DornenoGlobal.DornenoGetUID();
					dr["ITEMFIELD_KEY"] = sKey;
					lstColumns.Insert(0, "ITEMFIELD_KEY");
					lstValues.Insert(0, sKey);
					m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMFIELD (" + string.Join(", ", lstColumns) + ") VALUES ("
						+ string.Join(", ", lstColumns.Select((c, i) => "{" + i + "}")) + ")", lstValues.ToArray()));
				}
				else if (lstColumns.Count > 0)
				{
					lstValues.Add(sKey);
					m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMFIELD SET " + string.Join(", ", lstColumns.Select((c, i) => c + " = {" + i + "}"))
						+ " WHERE ITEMFIELD_KEY = {" + lstColumns.Count + "}", lstValues.ToArray()));
				}
			}
			m_dtFields.AcceptChanges();
		}
	}
}
