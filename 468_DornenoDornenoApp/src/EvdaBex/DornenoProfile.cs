// A profile: the fields an item is shown and edited with, written from its callers in the object model (304) and
// the pages. Its fields are the ITEMFIELD rows of the profile (ITEMPROFILE_KEY), their captions the DORNENO_STRING
// text (STRING_KEY) in the user's language; a form profile holds the fields shown in the form (SHOW_IN_FORM), a
// list profile those shown in the list (SHOW_IN_LIST), an ItemFields profile the ITEMFIELD rows whose keys it is
// given (a |-list). An item type's default profile has the type's name. Input masks (INPUTMASK) are the
// placeholders 9 # 0 (digit), A L ? (letter), X & C a (any) and the literal characters around them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile : IEnumerable
	{
		private readonly App m_App;
		private readonly ProfileType m_ptType;
		private readonly List<DornenoField> m_lstFields = new List<DornenoField>();
		private DataTable m_dtFields;

		public DornenoProfile(App app, string sProfileKey, ProfileType ptType)
		{
			m_App = app;
			ProfileKey = (sProfileKey ?? string.Empty).Trim();
			m_ptType = ptType;
		}

		public string ProfileKey { get; set; }

		/// <summary>True when the profile is shown in the admin application: fields are not left out there.</summary>
		public bool ShownInAdmin { get; set; }

		/// <summary>Set on a book's list profile when the book's own fields are listed with its items.</summary>
		public bool AddBookFieldsInList { get; set; }

		/// <summary>The table level the profile was set up for (a table item's level).</summary>
		public int TableLevel { get; private set; }

		/// <summary>The item the fields' macros are worked out for.</summary>
		public IGaltaNia MainItem { get; private set; }

		public string MainItemType { get; private set; }

		public string MainItemKey { get; private set; }

		public IDictionary MainItemContext { get; private set; }

		public void SetMainItem(IGaltaNia diItem)
		{
			MainItem = diItem;
			MainItemType = diItem == null ? string.Empty : diItem.ItemType;
			MainItemKey = diItem == null ? string.Empty : diItem.ItemKey;
		}

		/// <summary>The main item named by its type and key (a book's first linked item), with its display context.</summary>
		public void SetMainItem(string sItemType, string sItemKey, IDictionary context)
		{
			MainItem = null;
			MainItemType = sItemType ?? string.Empty;
			MainItemKey = sItemKey ?? string.Empty;
			MainItemContext = context;
		}

		/// <summary>Reads the profile's fields.</summary>
		public void Load()
		{
			m_lstFields.Clear();
			if (ProfileKey.Length == 0)
			{
				m_dtFields = new DataTable("ITEMFIELD");
				return;
			}
			string sLanguage = string.IsNullOrEmpty(Language) ? m_App.User.Language : Language;
			string sSelect = "SELECT F.*, S.DESCRIPTION, S.DESCRIPTION AS DECOSSTRING FROM ITEMFIELD F LEFT JOIN DORNENO_STRING S ON S.STRING_KEY = F.STRING_KEY AND S.LANGUAGE_CODE = {0} AND (S.STRING_TYPE IS NULL OR S.STRING_TYPE = 'SINGULAR')";
			if (m_ptType == ProfileType.ItemFields)
			{
				string[] asKeys = ProfileKey.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
				object[] aoValues = new object[] { sLanguage }.Concat(asKeys).ToArray();
				m_dtFields = m_App.ParamQuery("ITEMFIELD", sSelect + " WHERE F.ITEMFIELD_KEY IN (" + string.Join(", ", asKeys.Select((s, i) => "{" + (i + 1) + "}")) + ")", aoValues);
			}
			else
			{
				string sShow = string.Empty;
				if (!ShownInAdmin && IsListProfile)
					sShow = " AND F.SHOW_IN_LIST = 1";
				else if (!ShownInAdmin && (m_ptType == ProfileType.Form || m_ptType == ProfileType.FormProfile || m_ptType == ProfileType.FormFields))
					sShow = " AND F.SHOW_IN_FORM = 1";
				m_dtFields = m_App.ParamQuery("ITEMFIELD", sSelect + " WHERE F.ITEMPROFILE_KEY = {1}" + sShow, sLanguage, ProfileKey);
			}
			if (m_dtFields.Columns.Contains("DESCRIPTION") && m_dtFields.Columns.Contains("DESCRIPTION1"))
				foreach (DataRow dr in m_dtFields.Rows)
					if (DornenoGlobal.ConvertNullAndTrim(dr["DESCRIPTION"]).Length == 0)
						dr["DESCRIPTION"] = dr["DESCRIPTION1"];
			foreach (DataRow dr in m_dtFields.Rows)
				m_lstFields.Add(new DornenoField(dr, m_ptType, m_App));
		}

		private bool IsListProfile
		{
			get { return m_ptType == ProfileType.List || m_ptType == ProfileType.ListForm; }
		}

		/// <summary>The profile's ITEMFIELD rows (a row per field, in the fields' order), in a DataSet; a profile not read
		/// yet is read first.</summary>
		public DataTable ProfileDataTable
		{
			get
			{
				if (m_dtFields == null)
					Load();
				if (m_dtFields.DataSet == null)
					new DataSet().Tables.Add(m_dtFields);
				return m_dtFields;
			}
		}

		/// <summary>The fields; a profile not read yet is read first.</summary>
		private List<DornenoField> Fields
		{
			get
			{
				if (m_dtFields == null && ProfileKey.Length > 0)
					Load();
				return m_lstFields;
			}
		}

		public int Count
		{
			get { return Fields.Count; }
		}

		public DornenoField this[int iIndex]
		{
			get { return Fields[iIndex]; }
		}

		/// <summary>The field of that column (bByFieldName), or of that column or caption; null when there is none.</summary>
		public DornenoField this[string sField, bool bByFieldName]
		{
			get
			{
				DornenoField df = FindField(sField);
				if (df == null && !bByFieldName)
					df = Fields.FirstOrDefault(f => string.Compare(f.Description, (sField ?? string.Empty).Trim(), true) == 0);
				return df;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return Fields.ToList().GetEnumerator();
		}

		public bool Contains(string sField)
		{
			return IndexOf(sField) >= 0;
		}

		public int IndexOf(string sField)
		{
			string s = (sField ?? string.Empty).Trim();
			return Fields.FindIndex(f => string.Compare(f.Field, s, true) == 0);
		}

		/// <summary>The field of that column; a profile not read yet is read first.</summary>
		public DornenoField FindField(string sField)
		{
			int i = IndexOf(sField);
			return i >= 0 ? m_lstFields[i] : null;
		}

		/// <summary>The column of the first field mapped to that outside name (FIELDMAP, compared without case); null
		/// when none is.</summary>
		public string GetDornenoFieldFromFieldMap(string sFieldMap)
		{
			DornenoField df = Fields.FirstOrDefault(f => !string.IsNullOrEmpty(sFieldMap) && string.Equals(f.FieldMap.Trim(), sFieldMap.Trim(), StringComparison.OrdinalIgnoreCase));
			return df == null ? null : df.Field;
		}

		public void RemoveAt(int iIndex)
		{
			m_lstFields.RemoveAt(iIndex);
		}

		/// <summary>Adds a field for the column (without a definition of its own) when the profile has none for it.</summary>
		public DornenoField AddField(string sField)
		{
			DornenoField df = FindField(sField);
			if (df != null)
				return df;
			if (m_dtFields == null)
				m_dtFields = new DataTable("ITEMFIELD");
			if (!m_dtFields.Columns.Contains("FIELD"))
				m_dtFields.Columns.Add("FIELD", typeof(string));
			DataRow dr = m_dtFields.NewRow();
			dr["FIELD"] = sField.Trim().ToUpperInvariant();
			m_dtFields.Rows.Add(dr);
			df = new DornenoField(dr, m_ptType, m_App);
			m_lstFields.Add(df);
			return df;
		}

		/// <summary>The first field whose default is one of the macros (a |-list, or one macro), compared without
		/// case and spaces; null when none is.</summary>
		public DornenoField GetMacroField(string sMacros)
		{
			string[] asMacros = (sMacros ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(Squeeze).ToArray();
			return Fields.FirstOrDefault(f => f.DefaultIsMacro && asMacros.Contains(Squeeze(f.DefaultValue)));
		}

		private static string Squeeze(string s)
		{
			return (s ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
		}

		/// <summary>The profile's memo field; null when it has none.</summary>
		public DornenoField MemoField
		{
			get { return FindField("MEMO"); }
		}

		/// <summary>The table level the profile is for: that of the table item it shows.</summary>
		public void UpdateTableLevelFields(int iTableLevel, DataRow drItem)
		{
			TableLevel = iTableLevel;
		}

		/// <summary>Adds the profile's columns of ITEM (prefixed) to a query's field list.</summary>
		public void AddFieldsToSqlFieldList(DornenoStringList dslFields, string sTablePrefix)
		{
			foreach (DornenoField df in Fields)
				if (df.Field.Length > 0 && df.FieldType != App.FieldType.MEMO)
					dslFields.AddStringToList((sTablePrefix ?? string.Empty) + df.Field);
		}

		/// <summary>The type of the items the field's values are chosen from (FOLDER for a field filled from a book
		/// of folders); empty for a field without a table.</summary>
		public string IsTableField(string sField)
		{
			DornenoField df = FindField(sField);
			if (df == null || df.TableKey.Length == 0)
				return string.Empty;
			string sType = m_App.Item.GetItemType2(df.TableKey);
			return (sType.Length > 0 ? sType : m_App.Item.GetItemType(df.TableKey)).ToUpperInvariant();
		}

		/// <summary>The item's values of the profile's fields, by field (as ValidateItem takes them).</summary>
		public Hashtable GetItemFields(IGaltaNia diItem)
		{
			Hashtable ht = new Hashtable(StringComparer.OrdinalIgnoreCase);
			DataRow dr = diItem == null ? null : diItem.ItemDataRow;
			foreach (DornenoField df in Fields)
				if (dr != null && dr.Table.Columns.Contains(df.Field))
					ht[df.Field] = dr[df.Field];
			return ht;
		}

		public string ValidateItem(IGaltaNia diItem)
		{
			return ValidateItem(null, ValidateItemFormat.NotifyBookValidationErrors, diItem);
		}

		public string ValidateItem(IGaltaNia diItem, ValidateItemFormat format)
		{
			return ValidateItem(null, format, diItem);
		}

		/// <summary>As below, for the values of an imported line given by field (the fields and values in the same order).</summary>
		public string ValidateItem(string[] asFields, string[] asValues)
		{
			Hashtable ht = new Hashtable(StringComparer.OrdinalIgnoreCase);
			for (int i = 0; asFields != null && asValues != null && i < asFields.Length && i < asValues.Length; i++)
				ht[(asFields[i] ?? string.Empty).Trim()] = asValues[i];
			return ValidateItem(ht, ValidateItemFormat.NotifyBookValidationErrors, null);
		}

		/// <summary>Checks the item's values (or those given by field) against the fields: a mandatory field is filled,
		/// a text fits its length, a number and a date can be read. Empty when all hold, else one line per fault.</summary>
		public string ValidateItem(Hashtable htValues, ValidateItemFormat format, IGaltaNia diItem)
		{
			DataRow dr = diItem == null ? null : diItem.ItemDataRow;
			List<string> lst = new List<string>();
			foreach (DornenoField df in Fields)
			{
				string sField = df.Field;
				object oValue = htValues != null && htValues.ContainsKey(sField) ? htValues[sField]
					: dr != null && dr.Table.Columns.Contains(sField) ? dr[sField] : null;
				string sValue = DornenoGlobal.ConvertNullAndTrim(oValue);
				string sName = df.Description.Length > 0 ? df.Description : sField;
				if (sValue.Length == 0)
				{
					if (df.Mandatory && !df.ReadOnly)
						lst.Add(sName + ": a value is required");
					continue;
				}
				if (df.FieldType == App.FieldType.TEXT && df.UsedLen > 0 && sValue.Length > df.UsedLen)
					lst.Add(sName + ": at most " + df.UsedLen + " characters");
				else if (df.FieldType == App.FieldType.NUMERIC && !(oValue is ValueType) && !double.TryParse(sValue, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) && !double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
					lst.Add(sName + ": not a number");
				else if (df.FieldType == App.FieldType.DATE && !(oValue is DateTime) && !DateTime.TryParse(sValue, out DateTime dt))
					lst.Add(sName + ": not a date");
			}
			return string.Join(Environment.NewLine, lst);
		}

		private static readonly System.Text.RegularExpressions.Regex s_rxRelatedMacro = new System.Text.RegularExpressions.Regex("^%([A-Z]+)_([A-Z0-9_]+)%$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

		/// <summary>The fields of this profile filled from a related item of the type by their default macro
		/// (%ADDRESS_COMPANY% fills the field from the address's COMPANY), as pairs in order.</summary>
		private IEnumerable<KeyValuePair<string, string>> RelatedFields(string sRelItemType)
		{
			foreach (DornenoField df in Fields)
			{
				if (!df.DefaultIsMacro)
					continue;
				var m = s_rxRelatedMacro.Match(df.DefaultValue.Trim());
				if (m.Success && string.Compare(m.Groups[1].Value, sRelItemType, true) == 0)
					yield return new KeyValuePair<string, string>(m.Groups[2].Value.ToUpperInvariant(), df.Field);
			}
		}

		/// <summary>The columns of a related item of the type (sources) and the fields of this profile they fill
		/// (targets), each a comma-separated list in the same order.</summary>
		public void GetRelatedFieldNames(out string sSourceFields, out string sTargetFields, string sRelItemType, bool bUnused1, bool bUnused2)
		{
			var pairs = RelatedFields(sRelItemType).ToList();
			sSourceFields = string.Join(",", pairs.Select(p => p.Key));
			sTargetFields = string.Join(",", pairs.Select(p => p.Value));
		}

		/// <summary>Drops from the default copy lists (targets and sources, in the same order) the targets that this
		/// profile already fills by a macro of its own.</summary>
		public void RemoveMacroFieldsFromDefaultFields(ref string sTargetFields, ref string sSourceFields, char cSeparator)
		{
			string[] asTargets = (sTargetFields ?? string.Empty).Split(cSeparator);
			string[] asSources = (sSourceFields ?? string.Empty).Split(cSeparator);
			List<string> lstTargets = new List<string>(), lstSources = new List<string>();
			for (int i = 0; i < asTargets.Length; i++)
			{
				DornenoField df = FindField(asTargets[i]);
				if (asTargets[i].Trim().Length == 0 || (df != null && df.DefaultIsMacro && df.DefaultValue.Trim().Length > 0))
					continue;
				lstTargets.Add(asTargets[i]);
				lstSources.Add(i < asSources.Length ? asSources[i] : asTargets[i]);
			}
			sTargetFields = string.Join(cSeparator.ToString(), lstTargets);
			sSourceFields = string.Join(cSeparator.ToString(), lstSources);
		}

		/// <summary>The values the related item gives this profile's fields, as "1|FIELD=value|FIELD=value" (the first
		/// part tells that values follow); empty when it gives none.</summary>
		public string GetRelatedItemFieldValues(string sItemKey, string sRelItemType)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var pair in RelatedFields(sRelItemType))
				sb.Append('|').Append(pair.Value).Append('=').Append(m_App.Item.QueryField(pair.Key, sItemKey).Replace('|', ' '));
			return sb.Length == 0 ? string.Empty : "1" + sb;
		}

		/// <summary>The field of a document that holds its folder's mark (default macro %FOLDER_MARK%); empty for none.</summary>
		public string FolderMarkField
		{
			get { return RelatedFields("FOLDER").Where(p => p.Key == "MARK").Select(p => p.Value).FirstOrDefault() ?? string.Empty; }
		}

		/// <summary>The fields of tables with more levels, by table and level: FIELD, TABLEKEY, TABLELEVEL and the field
		/// of the level above (DEPENDENT_FIELD); null when the profile has none.</summary>
		public DataView GetDependentTableLevelInfo()
		{
			var levels = Fields.Where(f => f.TableKey.Length > 0 && f.TableLevel > 0).ToList();
			var multi = levels.GroupBy(f => f.TableKey.ToUpperInvariant()).Where(g => g.Count() > 1).SelectMany(g => g).ToList();
			if (multi.Count == 0)
				return null;
			DataTable dt = new DataTable("TABLELEVELS");
			dt.Columns.Add("FIELD", typeof(string));
			dt.Columns.Add("TABLEKEY", typeof(string));
			dt.Columns.Add("TABLELEVEL", typeof(int));
			dt.Columns.Add("DEPENDENT_FIELD", typeof(string));
			foreach (DornenoField df in multi)
			{
				DornenoField dfAbove = multi.FirstOrDefault(f => string.Compare(f.TableKey, df.TableKey, true) == 0 && f.TableLevel == df.TableLevel - 1);
				dt.Rows.Add(df.Field, df.TableKey, df.TableLevel, dfAbove == null ? string.Empty : dfAbove.Field);
			}
			return new DataView(dt, string.Empty, "TABLEKEY, TABLELEVEL", DataViewRowState.CurrentRows);
		}

		/// <summary>The item types whose items a profile names a profile for (the profile's ADDRESS_PROFILE,
		/// CONTACT_PROFILE... columns in ITEMPROFILE, as the profile admin writes them).</summary>
		public enum LinkedProfileItemType
		{
			ADDRESSPROFILE,
			CONTACTPROFILE,
			DOCUMENTPROFILE,
			DSPPROFILE,
			FOLDERPROFILE,
			LIBRARYCATALOGPROFILE
		}

		private static readonly string[] s_asLinkedItemTypes = { "ADDRESS", "CONTACT", "DOCUMENT", "DSP", "FOLDER", "LBCATALOG" };
		private static readonly string[] s_asLinkedColumns = { "ADDRESS_PROFILE", "CONTACT_PROFILE", "DOCUMENT_PROFILE", "DSP_PROFILE", "FOLDER_PROFILE", "LIBRARYCATALOG_PROFILE" };

		/// <summary>The <see cref="LinkedProfileItemType"/> (as a number) of items of that type; -1 for a type without one.</summary>
		public static int LinkedProfileItemTypeIndex(string sItemType)
		{
			return Array.IndexOf(s_asLinkedItemTypes, (sItemType ?? string.Empty).Trim().ToUpperInvariant());
		}

		/// <summary>The profile this profile names for linked items of the kind; null when it names none.</summary>
		public string GetLinkedProfileKey(LinkedProfileItemType eType)
		{
			string s = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT " + s_asLinkedColumns[(int)eType] + " FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", ProfileKey)).ConvertNullAndTrim();
			return s.Length > 0 ? s : null;
		}

		/// <summary>The default profile of an item type: the profile named after the type.</summary>
		public static string GetDefaultProfileByType(string sItemType)
		{
			return (sItemType ?? string.Empty).Trim().ToUpperInvariant();
		}

		public static string StripInputMaskFromValue(DornenoField df, string sValue)
		{
			return df == null ? sValue : StripInputMaskFromValue(df.InputMask, sValue, false, false);
		}

		private const string MASK_PLACEHOLDERS = "90#AL?X&Ca";

		/// <summary>The value without the mask's literal characters: what stands at the placeholders. With bCheckOnly
		/// (the fourth argument) an empty text comes back when the value does not fit the mask, else the value as
		/// given; bKeepSpaces keeps spaces that stand at placeholders. Without a mask the value comes back.</summary>
		public static string StripInputMaskFromValue(string sMask, string sValue, bool bKeepSpaces, bool bCheckOnly)
		{
			sValue = sValue ?? string.Empty;
			if (string.IsNullOrEmpty(sMask) || sValue.Length == 0)
				return sValue;
			StringBuilder sb = new StringBuilder();
			int iValue = 0;
			for (int iMask = 0; iMask < sMask.Length && iValue < sValue.Length; iMask++)
			{
				char m = sMask[iMask];
				if (m == '\\' && iMask + 1 < sMask.Length)
				{
					m = sMask[++iMask];
					if (sValue[iValue] == m)
						iValue++;
					continue;
				}
				char c = sValue[iValue];
				if (MASK_PLACEHOLDERS.IndexOf(m) < 0)
				{
					if (c == m)
						iValue++;
					continue;
				}
				bool bFits = "90#".IndexOf(m) >= 0 ? char.IsDigit(c) || (c == ' ' && m != '0') : "AL?".IndexOf(m) >= 0 ? char.IsLetter(c) || (c == ' ' && m == '?') : true;
				if (!bFits)
					return bCheckOnly ? string.Empty : sValue;
				if (c != ' ' || bKeepSpaces)
					sb.Append(c);
				iValue++;
			}
			if (iValue < sValue.Length && bCheckOnly)
				return string.Empty;
			return bCheckOnly ? sValue : sb.ToString();
		}

		/// <summary>A number written with its format (grouping, currency sign) as the number; other values as given.</summary>
		public static string StripFormatFromValue(DornenoField df, string sValue)
		{
			if (df == null || df.FieldType != App.FieldType.NUMERIC || string.IsNullOrEmpty(sValue) || df.Format.Length == 0)
				return sValue;
			double d;
			NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
			string s = new string(sValue.Where(c => char.IsDigit(c) || c == '-' || nfi.NumberDecimalSeparator.IndexOf(c) >= 0 || nfi.NumberGroupSeparator.IndexOf(c) >= 0).ToArray());
			return double.TryParse(s, NumberStyles.Number, nfi, out d) ? d.ToString(CultureInfo.CurrentCulture) : sValue;
		}
	}

	public partial class DornenoField
	{
		/// <summary>The input mask values are typed with (see <see cref="DornenoProfile.StripInputMaskFromValue(string, string, bool, bool)"/>).</summary>
		public string InputMask
		{
			get { return ItemFieldRow != null && ItemFieldRow.Table.Columns.Contains("INPUTMASK") ? DornenoGlobal.ConvertNullAndTrim(ItemFieldRow["INPUTMASK"]) : string.Empty; }
		}

		/// <summary>The format values are shown with; empty for none.</summary>
		public string Format
		{
			get { return ItemFieldRow != null && ItemFieldRow.Table.Columns.Contains("FORMAT") ? DornenoGlobal.ConvertNullAndTrim(ItemFieldRow["FORMAT"]) : string.Empty; }
		}
	}
}
