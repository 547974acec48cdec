// The item profiles of the books an overview lists, as the management site's overview designer (395) offers them in
// its profile list: declared in no file. A book gives its items its ITEMPROFILE_KEY2 (as the report's document types
// read it).
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The profiles of the books (keys separated by "|"), each once, separated by "|".</summary>
		public string GetItemProfilesByBookKeys(string sBookKeys)
		{
			var lProfiles = new List<string>();
			foreach (string sKey in (sBookKeys ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEMPROFILE_KEY2 FROM ITEM WHERE ITEM_KEY = {0}", sKey.Trim()).Rows)
				{
					string sProfile = dr[0].ConvertNullAndTrim();
					if (sProfile.Length > 0 && !lProfiles.Contains(sProfile))
						lProfiles.Add(sProfile);
				}
			return String.Join("|", lProfiles);
		}
	}
}
