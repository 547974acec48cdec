// Field definition properties that the object model (304) reads and the first commit declares nowhere, from the
// ITEMFIELD columns that the field administration (357) edits: AUTONUM (numbered by the engine, see DORNENO_LOCK
// AUTONUM_<field>), TABLEVALUES (only the table's values), MANDATORY_MACRO, FORMAT, SHOW_AS_LINK; a macro default is
// DEFAULT_IS_MACRO with DEFAULTVALUE, and a domain macro ranges over linked items ("ANY <type>").
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		/// <summary>The longest value a one-line text field holds; a longer used length is edited on several lines.</summary>
		private const int MaxSingleLineLength = 255;

		/// <summary>The outside name (a ZGW property) that the field is mapped to (FIELDMAP).</summary>
		public string FieldMap
		{
			get { return Text("FIELDMAP"); }
		}

		public bool AutoNum
		{
			get { return IsSet("AUTONUM"); }
			set { Set("AUTONUM", value ? 1 : 0); }
		}

		/// <summary>Only values of the field's table may be chosen.</summary>
		public bool OnlyTableValues
		{
			get { return IsSet("TABLEVALUES"); }
			set { Set("TABLEVALUES", value ? 1 : 0); }
		}

		/// <summary>The field's table is looked up only from a typed beginning (LIMITED_ENTRY): its values are not all listed.</summary>
		public bool FastTable
		{
			get { return IsSet("LIMITED_ENTRY"); }
			set { Set("LIMITED_ENTRY", value ? 1 : 0); }
		}

		public string MandatoryMacro
		{
			get { return Text("MANDATORY_MACRO"); }
			set { Set("MANDATORY_MACRO", value); }
		}

		public bool HasFormat
		{
			get { return Format.Length > 0; }
		}

		/// <summary>The default value is a macro the engine computes.</summary>
		public bool HasMathMacro
		{
			get { return DefaultIsMacro && DefaultValue.Length > 0; }
		}

		/// <summary>The default value is a macro over linked items ("... ANY &lt;type&gt; ...").</summary>
		public bool HasMathDomainMacro
		{
			get { return HasMathMacro && DefaultValue.IndexOf("ANY ", StringComparison.OrdinalIgnoreCase) >= 0; }
		}

		/// <summary>A memo, or a text whose used length is more than one line holds.</summary>
		public bool IsMultiLine
		{
			get { return FieldType == App.FieldType.MEMO || FieldType == App.FieldType.TEXT && UsedLenIsMultiLine(UsedLen); }
		}

		public static bool UsedLenIsMultiLine(int iUsedLen)
		{
			return iUsedLen > MaxSingleLineLength;
		}

		/// <summary>Whether the field's values come from items of a custom item type: its TABLE_KEY is such a type
		/// ("TYPE", or "TYPE.FIELD" for the field shown; SUBJECT1 when none is named).</summary>
		public bool IsCustomItemTypeTableField(out string sTableItemType, out string sTableField)
		{
			string[] asParts = TableKey.Split('.');
			sTableItemType = asParts[0].Trim().ToUpperInvariant();
			sTableField = asParts.Length > 1 && asParts[1].Trim().Length > 0 ? asParts[1].Trim().ToUpperInvariant() : "SUBJECT1";
			if (sTableItemType.Length > 0 && m_App != null && m_App.Item.IsCustomItemType(sTableItemType))
				return true;
			sTableItemType = sTableField = string.Empty;
			return false;
		}

		/// <summary>The field's value in the item row as shown (see App.FieldFormat) and, for a field shown as a link
		/// (SHOW_AS_LINK) holding an address, the link. False when the row has no such column.</summary>
		public bool FormatDisplayTextAndLink(DataRow drItem, out string sValue, out string sLink, out bool bLink, out bool bDocLink)
		{
			sValue = sLink = string.Empty;
			bLink = bDocLink = false;
			string sColumn = DornenoGlobal.TranslateItemField(Field);
			if (drItem == null || !drItem.Table.Columns.Contains(sColumn))
				return false;
			sValue = m_App != null ? m_App.FieldFormat.GetFormattedField(this, drItem[sColumn]) : DornenoGlobal.ConvertNullAndTrim(drItem[sColumn]);
			if (IsSet("SHOW_AS_LINK") && sValue.IndexOf("://", StringComparison.Ordinal) > 0)
			{
				sLink = sValue;
				bLink = true;
			}
			return true;
		}
	}

	/// <summary>Field values as the forms and mails show them: dates in the field's format (else the day), numbers
	/// without needless decimals, flags as 1/0, other values trimmed.</summary>
	public partial class FieldFormat
	{
		public string Language { get; set; }

		public string GetFormattedField(DornenoField field, object oValue)
		{
			if (oValue == null || oValue == DBNull.Value)
				return string.Empty;
			switch (field == null ? App.FieldType.TEXT : field.FieldType)
			{
				case App.FieldType.DATE:
					DateTime dt = DornenoGlobal.ConvertNullToDate(oValue);
					if (dt == DateTime.MinValue)
						return DornenoGlobal.ConvertNullAndTrim(oValue);
					string sFormat = field.Format.StartsWith("display:") ? field.Format.Substring(8) : field.Format;
					return dt.ToString(sFormat.Length > 0 ? sFormat : "dd-MM-yyyy");
				case App.FieldType.NUMERIC:
				case App.FieldType.DORNENO_FIELD_TYPE_ENUM:
					return DornenoGlobal.ConvertNullToDouble(oValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
				case App.FieldType.BOOL:
					return DornenoGlobal.ConvertNullToBool(oValue) ? "1" : "0";
				default:
					return DornenoGlobal.ConvertNullAndTrim(oValue);
			}
		}
	}

	public static partial class DornenoGlobal
	{
		/// <summary>The MIME type of a file by its extension (application/octet-stream when it is not known).</summary>
		public static string GetContentTypeFromExtension(string sFileName)
		{
			return System.Web.MimeMapping.GetMimeMapping(sFileName ?? string.Empty);
		}

		/// <summary>The item column a field name stands for: without a table alias ("A.COMPANY" is COMPANY), in capitals.</summary>
		public static string TranslateItemField(this string sField)
		{
			string s = (sField ?? string.Empty).Trim();
			int i = s.LastIndexOf('.');
			return (i >= 0 ? s.Substring(i + 1) : s).ToUpperInvariant();
		}

		/// <summary>Whether links of the relation type are stored in both directions. No file names such a relation type,
		/// so none is.</summary>
		public static bool ItemRelShouldBeDuplicated(this string sRelType)
		{
			return false;
		}

		/// <summary>The column name of a contact's function on the database: a quoted name on DB2, where FUNCTION is a
		/// reserved word; the plain name elsewhere.</summary>
		public static string GetCorrectFunctionFieldName(Dorneno.DornenoApp.Db.DbProvider eDbType)
		{
			return eDbType == Dorneno.DornenoApp.Db.DbProvider.DORNENO_DB_PROVIDER_DB2 ? "\"FUNCTION\"" : "FUNCTION";
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private Dorneno.EvdaBex.FieldFormat m_FieldFormat;

		/// <summary>How field values are shown (see FieldFormat).</summary>
		public Dorneno.EvdaBex.FieldFormat FieldFormat
		{
			get { return m_FieldFormat ?? (m_FieldFormat = new Dorneno.EvdaBex.FieldFormat { Language = Config.DefaultLanguage }); }
		}

		/// <summary>The language the values are shown in.</summary>
		public void SetFormatLanguage(string sLanguage)
		{
			FieldFormat.Language = sLanguage;
		}
	}
}
