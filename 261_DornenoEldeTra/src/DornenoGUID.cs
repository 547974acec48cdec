/*
 * Wraps a string key and converts implicitly from string and Guid and back to string, so it can
 * stand in for plain key strings. The setter ignores null and keeps the previous value. It stores
 * any other value, tracing a warning when a non-empty value is not exactly 32 characters long.
 */
using System;
using System.Diagnostics;

namespace Dorneno.EldeTra
{
	public class DornenoGUID
	{
		public const string KEY_IS_EMPTY_OR_NULL = "WARNING: Setting GUID value to NULL or empty";
		public const string KEY_IS_SHORTER_THAN_32 = "WARNING: Setting GUID value with length < 32 => ";
		public const string KEY_IS_LONGER_THAN_32 = "WARNING: Setting GUID value with length > 32 => ";

		private string m_sValue = String.Empty;

		public string GUID {
			get{
				return m_sValue;
			}
			set{
				if (value != null)
				{
					if (value.Length > 0 && value.Length < 32)
					{
						Trace.WriteLine(KEY_IS_SHORTER_THAN_32 + value);
					}
					else if (value.Length > 32)
					{
						Trace.WriteLine(KEY_IS_LONGER_THAN_32 + value);
					}
					
					m_sValue = value;
				}
			}
		}
		
		public DornenoGUID(string sUniqueKey)
		{
			GUID = sUniqueKey;
		}

		// insert code so that expression of type DornenoGUID is automatically convertible to string type
		public static implicit operator DornenoGUID (string sValue)
		{
			return new DornenoGUID (sValue);
		}

		public static implicit operator DornenoGUID (Guid guidValue)
		{
			// The "N" format gives 32 hex digits without hyphens, so a Guid conversion never
			// triggers a length warning.
			return new DornenoGUID (guidValue.ToString ("N"));
		}

		public static implicit operator string (DornenoGUID guidValue)
		{
			// A null DornenoGUID reference would throw here.
			return guidValue.GUID;
		}
	}
}
