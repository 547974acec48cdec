// The profile members that the TorraDex site's lists, forms and edit-form controls (012, 458) call and no file
// declares, written from those calls: a mask stripped with spaces kept or not, the profile named for linked items
// of an item type, a profile whose field changes are never stored, the user's own column order, whether the profile
// has fields, and the item type and column a default macro names ("%TYPE_COLUMN%", as DornenoMacro reads it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		private static readonly Regex s_rxTableFieldMacro = new Regex("^%([A-Z]+)[_.]([A-Z0-9_]+)%$", RegexOptions.IgnoreCase);

		/// <summary>The fields are only read: CommitFields stores nothing.</summary>
		public bool NeverStoreChanges { get; set; }

		/// <summary>The value without the field's input mask; bKeepSpaces keeps spaces that stand at placeholders.</summary>
		public static string StripInputMaskFromValue(DornenoField df, string sValue, bool bKeepSpaces)
		{
			return df == null ? sValue : StripInputMaskFromValue(df.InputMask, sValue, bKeepSpaces, false);
		}

		/// <summary>The profile this profile names for linked items of the item type (ADDRESS, CONTACT, DOCUMENT, DSP,
		/// FOLDER, LBCATALOG); sDefault when it names none or the type has no such profile.</summary>
		public string GetLinkedProfileKey(string sItemType, string sDefault)
		{
			int i = LinkedProfileItemTypeIndex(sItemType);
			string s = i < 0 ? null : GetLinkedProfileKey((LinkedProfileItemType)i);
			return string.IsNullOrEmpty(s) ? sDefault : s;
		}

		/// <summary>Reads the fields when they were not read yet; true when the profile has fields.</summary>
		public bool ProfileLoaded()
		{
			if (m_dtFields == null)
				Load();
			return m_lstFields.Count > 0;
		}

		/// <summary>Puts the fields in the order the user gave the columns (the field names, or column ids ending in
		/// them, separated by commas, semicolons, bars or blanks); fields not named keep their order after them.</summary>
		public void OrderFieldsByCustomSortOrder(string sCustomSortOrder)
		{
			string[] asNames = (sCustomSortOrder ?? string.Empty).Split(new[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			List<DornenoField> lstOrdered = new List<DornenoField>();
			foreach (string sName in asNames)
			{
				DornenoField df = m_lstFields.FirstOrDefault(f => !lstOrdered.Contains(f) && f.Field.Length > 0
					&& (string.Compare(f.Field, sName, true) == 0 || sName.EndsWith("_" + f.Field, StringComparison.OrdinalIgnoreCase) || sName.EndsWith("$" + f.Field, StringComparison.OrdinalIgnoreCase)));
				if (df != null)
					lstOrdered.Add(df);
			}
			lstOrdered.AddRange(m_lstFields.Where(f => !lstOrdered.Contains(f)).ToList());
			m_lstFields.Clear();
			m_lstFields.AddRange(lstOrdered);
		}

		/// <summary>The item type a default macro "%TYPE_COLUMN%" takes its value from, and the column (sTableField);
		/// both empty for another kind of macro.</summary>
		public static string ExtractTableFieldFromMacro(string sMacro, out string sTableField)
		{
			Match m = s_rxTableFieldMacro.Match((sMacro ?? string.Empty).Trim());
			sTableField = m.Success ? m.Groups[2].Value.ToUpperInvariant() : string.Empty;
			return m.Success ? m.Groups[1].Value.ToUpperInvariant() : string.Empty;
		}
	}
}
