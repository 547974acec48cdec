// A value turned into the type of the ITEM column it is stored in, which the object model (304) uses and the first
// commit declares nowhere.
using System;
using System.Globalization;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The value for the column (by its name, see App.ItemFieldType): a date, a number, 1/0 for a
		/// yes/no field or text; DBNull for an empty value.</summary>
		public static object Parse(string sFieldName, object oValue)
		{
			if (oValue == null || oValue is DBNull || (oValue is string && ((string)oValue).Trim().Length == 0))
				return DBNull.Value;
			switch (App.ItemFieldType(sFieldName))
			{
				case App.FieldType.DATE:
					if (oValue is DateTime)
						return oValue;
					DateTime dt = StringToDate(oValue.ToString());
					return dt == DateTime.MinValue ? (object)DBNull.Value : dt;
				case App.FieldType.NUMERIC:
					decimal d;
					if (oValue is IConvertible && !(oValue is string))
						return Convert.ToDecimal(oValue, CultureInfo.InvariantCulture);
					return Decimal.TryParse(oValue.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d)
						|| Decimal.TryParse(oValue.ToString().Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : DBNull.Value;
				case App.FieldType.BOOL:
					return ConvertNullToBool(oValue) ? 1 : 0;
				default:
					return oValue.ToString();
			}
		}

		/// <summary>The first run of digits in the text ("100px" gives "100", "ADMINMENU_RIGHT_4" gives "4"); "" when
		/// it has none.</summary>
		public static string NumericPart(string sValue)
		{
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sValue ?? String.Empty, "[0-9]+");
			return m.Success ? m.Value : String.Empty;
		}
	}
}
