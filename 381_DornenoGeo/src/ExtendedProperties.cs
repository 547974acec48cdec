/*
 * Builds database table names: each part keeps only letters, digits and underscores, the parts are
 * joined with an underscore, then cut to 30 characters and uppercased.
 */
using System;
using System.Text;

namespace Dorneno.Geo
{
	// Supporting functions for the geo lookup.
	public class ExtendedProperties
	{
		private const int MAX_DB_NAME_LENGTH = 30;

		public static string TruncateDbName(string sName)
		{
			if (sName.Length > MAX_DB_NAME_LENGTH)
			{
				sName = sName.Substring(0, MAX_DB_NAME_LENGTH);
			}
			return sName;
		}

		public static string GetTableName(string sDataSetClass, string sDataSetName)
		{
			sDataSetClass = StripIllegalNameChars(sDataSetClass);
			sDataSetName = StripIllegalNameChars(sDataSetName);
			// A class such as "9x" becomes "T9x", and an empty class gives "T_" plus the name.
			if (sDataSetClass.Length == 0 || !Char.IsLetter(sDataSetClass[0]))
			{
				sDataSetClass = "T" + sDataSetClass;
			}
			return TruncateDbName(String.Format("{0}_{1}", sDataSetClass, sDataSetName)).ToUpper();
		}

		public static string StripIllegalNameChars(string s)
		{
			StringBuilder sb = new StringBuilder(s);
			// Walking backwards means each removal shifts only characters already checked.
			for (int i = sb.Length - 1; i >= 0; i--)
			{
				char c = sb[i];
				if (!(Char.IsLetterOrDigit(c) || c == '_'))
				{
					sb.Remove(i, 1);
				}
			}
			return sb.ToString();
		}
	}
}
