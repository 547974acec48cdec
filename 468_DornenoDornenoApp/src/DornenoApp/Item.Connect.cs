// The Connect systems (CONNECTSYSTEMS: the outside systems that call the VelviVia services) and the book lists
// that Connect's mapping (444) and events (389) read, written from those callers.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Whether the systems have the column that says a system logs on with the user's password.</summary>
		public bool ConnectSystemsColumnExistForUserPassword
		{
			get { return m_App.DataConn.ColumnExists("SYSTEM_REQUIREUSERPWD", "CONNECTSYSTEMS", "SYSTEM_KEY"); }
		}

		/// <summary>The system's row, column name to value (null when none).</summary>
		public Dictionary<string, string> GetSystemDictionaryByKey(string sSystemKey)
		{
			return SystemDictionary(m_App.ParamQuery("CONNECTSYSTEMS", "SELECT * FROM CONNECTSYSTEMS WHERE SYSTEM_KEY = {0}", sSystemKey ?? String.Empty));
		}

		/// <summary>As above, by the system's code (compared in capitals).</summary>
		public Dictionary<string, string> GetSystemDictionaryByCode(string sSystemCode)
		{
			return SystemDictionary(m_App.ParamQuery("CONNECTSYSTEMS", "SELECT * FROM CONNECTSYSTEMS WHERE UPPER(SYSTEM_CODE) = {0}", (sSystemCode ?? String.Empty).ToUpperInvariant()));
		}

		private static Dictionary<string, string> SystemDictionary(DataTable dt)
		{
			if (dt.Rows.Count == 0)
				return null;
			var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (DataColumn dc in dt.Columns)
				dic[dc.ColumnName] = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][dc]);
			return dic;
		}

		/// <summary>The book and the books below it (with "R", those the user may see; with "N", all).</summary>
		public string[] GetHierachicalBookKeys(string sBookKey, string sRights)
		{
			var lst = new List<string> { sBookKey };
			AddHierarchicalBookKeys(lst, sBookKey, String.Compare(sRights, "R", true) == 0 ? new DornenoUser(m_App, m_App.User.UserName) : null, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { sBookKey ?? String.Empty });
			return lst.ToArray();
		}

		private void AddHierarchicalBookKeys(List<string> lst, string sParentKey, DornenoUser user, HashSet<string> seen)
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE", sParentKey).Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				if (!seen.Add(sKey) || user != null && !new DornenoRights(m_App, sKey, "CONTAINER", user, null).MayView)
					continue;
				lst.Add(sKey);
				AddHierarchicalBookKeys(lst, sKey, user, seen);
			}
		}
	}

	public partial class App
	{
		/// <summary>Whether the checksum (hexadecimal) is the one this installation gives the XML (see DornenoGlobal.XMLCrc32,
		/// keyed on the licensed company).</summary>
		public bool ValidCRC(string sXml, string sCrc)
		{
			int iCrc = DornenoGlobal.XMLCrc32(DornenoGlobal.GetVB6CompatibleXML(sXml), Config.License.CompanyName);
			return String.Compare(String.Format("{0:X2}", iCrc), (sCrc ?? String.Empty).Trim(), true) == 0;
		}
	}
}
