// A profile as the management site's item profile form (395) locks, copies, exports and imports it, written from its
// callers on the ITEMPROFILE row and the profile's ITEMFIELD rows. An exported profile is a DataSet written as XML (with
// its schema): the tables ITEMPROFILE and ITEMFIELD and the other tables asked for that have an ITEMPROFILE_KEY column
// (their rows of the profile); an import makes a new profile from the file's ITEMPROFILE and ITEMFIELD rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		/// <summary>The profile is held by the case type mapping (its item profile, as the mapped books are): the management
		/// site does not change it.</summary>
		public bool Locked()
		{
			Item itm = m_App.Item;
			return itm != null && itm.RespectMappingDataSetLocks() && itm.MappedInZtcDataSet("casetype", "itemprofile", ProfileKey, null, true);
		}

		/// <summary>A copy of the profile with its fields under a new key and the name given.</summary>
		public DornenoProfile Clone(string sNewProfileName)
		{
			string sNewKey = DornenoGlobal.DornenoGetUID();
			DataTable dtProfile = m_App.ParamQuery("ITEMPROFILE", "SELECT * FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", ProfileKey);
			if (dtProfile.Rows.Count == 0)
				return null;
			InsertRow("ITEMPROFILE", dtProfile.Rows[0], new Dictionary<string, object> { { "ITEMPROFILE_KEY", sNewKey }, { "PROFILE_NAME", sNewProfileName ?? String.Empty } });
			foreach (DataRow dr in m_App.ParamQuery("ITEMFIELD", "SELECT * FROM ITEMFIELD WHERE ITEMPROFILE_KEY = {0}", ProfileKey).Rows)
				InsertRow("ITEMFIELD", dr, new Dictionary<string, object> { { "ITEMFIELD_KEY", DornenoGlobal.DornenoGetUID() }, { "ITEMPROFILE_KEY", sNewKey } });
			return new DornenoProfile(m_App, sNewKey, m_ptType);
		}

		/// <summary>Writes the profile to an XML file in the folder (named after the profile); the file's name.</summary>
		public string ExportToXml(string sFolder, string sTablesToExport)
		{
			DataSet ds = new DataSet("PROFILE");
			ds.Tables.Add(m_App.ParamQuery("ITEMPROFILE", "SELECT * FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", ProfileKey).Copy());
			ds.Tables[ds.Tables.Count - 1].TableName = "ITEMPROFILE";
			ds.Tables.Add(m_App.ParamQuery("ITEMFIELD", "SELECT * FROM ITEMFIELD WHERE ITEMPROFILE_KEY = {0}", ProfileKey).Copy());
			ds.Tables[ds.Tables.Count - 1].TableName = "ITEMFIELD";
			foreach (string sTable in (sTablesToExport ?? String.Empty).Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim().ToUpperInvariant()).Distinct())
			{
				if (ds.Tables.Contains(sTable) || !System.Text.RegularExpressions.Regex.IsMatch(sTable, "^[A-Z0-9_]+$") || !m_App.DataConn.TableExists(sTable))
					continue;
				DataTable dt = m_App.ParamQuery(sTable, "SELECT * FROM " + sTable + " WHERE 1 = 0");
				if (!dt.Columns.Contains("ITEMPROFILE_KEY"))
					continue;
				dt = m_App.ParamQuery(sTable, "SELECT * FROM " + sTable + " WHERE ITEMPROFILE_KEY = {0}", ProfileKey).Copy();
				dt.TableName = sTable;
				ds.Tables.Add(dt);
			}
			string sName = String.Join("_", (ProfileName.Length > 0 ? ProfileName : ProfileKey).Split(Path.GetInvalidFileNameChars())) + ".xml";
			ds.WriteXml(Path.Combine(String.IsNullOrEmpty(sFolder) ? Path.GetTempPath() : sFolder, sName), XmlWriteMode.WriteSchema);
			return sName;
		}

		/// <summary>Makes a new profile from an exported file (of the item type given, else the file's); its key, empty when the
		/// file holds no profile.</summary>
		public string ImportFromXml(string sFilePath, string sItemType)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(sFilePath, XmlReadMode.ReadSchema);
			if (!ds.Tables.Contains("ITEMPROFILE") || ds.Tables["ITEMPROFILE"].Rows.Count == 0)
				return String.Empty;
			string sNewKey = DornenoGlobal.DornenoGetUID();
			var over = new Dictionary<string, object> { { "ITEMPROFILE_KEY", sNewKey } };
			if (!String.IsNullOrEmpty(sItemType))
				over["ITEMTYPE_KEY"] = sItemType;
			InsertRow("ITEMPROFILE", ds.Tables["ITEMPROFILE"].Rows[0], over);
			if (ds.Tables.Contains("ITEMFIELD"))
				foreach (DataRow dr in ds.Tables["ITEMFIELD"].Rows)
					InsertRow("ITEMFIELD", dr, new Dictionary<string, object> { { "ITEMFIELD_KEY", DornenoGlobal.DornenoGetUID() }, { "ITEMPROFILE_KEY", sNewKey } });
			ProfileKey = sNewKey;
			ProfileName = null;
			return sNewKey;
		}

		/// <summary>Inserts the row's values into the table (the columns the table has), with the values given in place of
		/// the row's.</summary>
		private void InsertRow(string sTable, DataRow dr, IDictionary<string, object> over)
		{
			DataTable dtTarget = m_App.ParamQuery(sTable, "SELECT * FROM " + sTable + " WHERE 1 = 0");
			var columns = new List<string>();
			var values = new List<object>();
			foreach (DataColumn dc in dtTarget.Columns)
			{
				object o;
				if (!over.TryGetValue(dc.ColumnName, out o))
				{
					if (!dr.Table.Columns.Contains(dc.ColumnName) || dr[dc.ColumnName] == DBNull.Value)
						continue;
					o = dr[dc.ColumnName];
				}
				columns.Add(dc.ColumnName);
				values.Add(o);
			}
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO " + sTable + " (" + String.Join(", ", columns) + ") VALUES ("
				+ String.Join(", ", columns.Select((s, i) => "{" + i + "}")) + ")", values.ToArray()));
		}
	}
}
