// The value formats that the TorraDex site's checklist and edit-form controls (012, 458) ask for and no file
// declares, written from those calls: a value formatted by the kind of its ITEM column, a date in the field's format,
// and the description of a table value (the value's TABLECON item under the table: TEXT1 the value, SUBJECT1 its
// description).
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class FieldFormat
	{
		/// <summary>The value shown as the ITEM column's kind gives it (dates as dd-MM-yyyy).</summary>
		public string GetFormattedField(string sField, object oValue)
		{
			if (oValue == null || oValue == DBNull.Value)
				return string.Empty;
			if (App.ItemFieldType(sField) == App.FieldType.DATE)
			{
				DateTime dt = DornenoGlobal.ConvertNullToDate(oValue);
				return dt == DateTime.MinValue ? DornenoGlobal.ConvertNullAndTrim(oValue) : dt.ToString("dd-MM-yyyy");
			}
			return GetFormattedField((DornenoField)null, oValue);
		}

		/// <summary>The date in the field's format; empty for no date.</summary>
		public string GetFormattedDateField(DornenoField field, DateTime dt)
		{
			if (dt == DateTime.MinValue)
				return string.Empty;
			string sFormat = field == null ? string.Empty : field.Format.StartsWith("display:") ? field.Format.Substring(8) : field.Format;
			return dt.ToString(sFormat.Length > 0 ? sFormat : "dd-MM-yyyy");
		}

		/// <summary>The description of the value in the field's table; the value itself when the table has none.</summary>
		public string GetTableDescription(DornenoField field, string sValue, string sLanguage)
		{
			if (field == null || field.OwnerApp == null || string.IsNullOrEmpty(sValue) || field.TableKey.Length == 0)
				return sValue ?? string.Empty;
			string sDescription = DornenoGlobal.ConvertNullAndTrim(field.OwnerApp.DataConn.SqlFirstString(field.OwnerApp.ParamCommand(
				"SELECT SUBJECT1 FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'TABLECON' AND TEXT1 = {1} AND ITEM_DELETED IS NULL",
				field.TableKey, sValue)));
			return sDescription.Length > 0 ? sDescription : sValue;
		}
	}
}
