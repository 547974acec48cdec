// Engine utilities that the first commit uses and declares nowhere; the members are those its
// callers use, written from how they call them.
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>How the conditions of a filter on a list of keys are joined (AND, OR, an IN list, =, &lt;=, a
		/// binary OR, EXCEPT...); the upper-case names are the same operators as their callers spell them.</summary>
		public enum FilterQueryOperator
		{
			And,
			Or,
			In,
			Equal,
			Le,
			Except,
			BinaryOR,
			fqoNotEqual,
			AND = And,
			OR = Or,
			IN = In,
			FilterQueryOperator_Equal = Equal
		}

		/// <summary>The value as trimmed text; null and DBNull give an empty string.</summary>
		public static string ConvertNullAndTrim(this object oValue)
		{
			if (oValue == null || oValue is DBNull)
				return string.Empty;
			return Convert.ToString(oValue, CultureInfo.InvariantCulture).Trim();
		}

		/// <summary>True for a non-zero number, true, and the texts 1, -1, true, y, yes, j, ja.</summary>
		public static bool ConvertNullToBool(this object oValue)
		{
			if (oValue == null || oValue is DBNull)
				return false;
			if (oValue is bool)
				return (bool)oValue;
			if (oValue is IConvertible && !(oValue is string))
			{
				try { return Convert.ToDecimal(oValue, CultureInfo.InvariantCulture) != 0; }
				catch (FormatException) { return false; }
				catch (InvalidCastException) { return false; }
			}
			switch (ConvertNullAndTrim(oValue).ToLowerInvariant())
			{
				case "1":
				case "-1":
				case "true":
				case "y":
				case "yes":
				case "j":
				case "ja":
					return true;
			}
			return false;
		}

		public static int ConvertNullToInt32(this object oValue)
		{
			return (int)ConvertNullToInt64(oValue);
		}

		/// <summary>The value as a number (an enum's its number); null, DBNull and text that is no number give 0.</summary>
		public static long ConvertNullToInt64(this object oValue)
		{
			if (oValue == null || oValue is DBNull)
				return 0;
			if (oValue is bool)
				return (bool)oValue ? 1 : 0;
			if (oValue is Enum)
				return Convert.ToInt64(oValue);
			decimal dValue;
			if (decimal.TryParse(ConvertNullAndTrim(oValue), NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
				return (long)dValue;
			return 0;
		}

		/// <summary>The value as a date; null, DBNull and text that is no date give DateTime.MinValue.</summary>
		public static DateTime ConvertNullToDate(this object oValue)
		{
			if (oValue == null || oValue is DBNull)
				return DateTime.MinValue;
			if (oValue is DateTime)
				return (DateTime)oValue;
			DateTime dtValue;
			if (DateTime.TryParse(ConvertNullAndTrim(oValue), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
				return dtValue;
			return DateTime.MinValue;
		}

		/// <summary>A new unique key: 32 upper-case hexadecimal digits.</summary>
		public static string DornenoGetUID()
		{
			return Guid.NewGuid().ToString("N").ToUpperInvariant();
		}

		/// <summary>Copies the rest of the source to the destination, flushing it when asked.</summary>
		public static void CopyStream(Stream strSource, Stream strDestination, bool bFlush, bool bSynchronous)
		{
			if (bSynchronous)
				strSource.CopyTo(strDestination);
			else
				strSource.CopyToAsync(strDestination).GetAwaiter().GetResult();
			if (bFlush)
				strDestination.Flush();
		}
	}

	/// <summary>Runs asynchronous work to its end on the calling thread.</summary>
	public static class AsyncHelper
	{
		public static void RunSync(Func<Task> fnTask)
		{
			Task.Run(fnTask).GetAwaiter().GetResult();
		}

		public static T RunSync<T>(Func<Task<T>> fnTask)
		{
			return Task.Run(fnTask).GetAwaiter().GetResult();
		}
	}

	/// <summary>The SHA256 hash of a file, as upper-case hexadecimal; empty when hashing is off.</summary>
	public partial class FileHash
	{
		private readonly string m_sFilePath;
		private readonly bool m_bEnabled;
		private string m_sHash;

		/// <summary>The hash of a file item's stored file; empty when the file is not there.</summary>
		public FileHash(Dorneno.GaltaNia.IGaltaNiaBlob blob)
			: this(blob.GetFileName(), File.Exists(blob.GetFileName()), false)
		{
		}

		public FileHash(string sFilePath, bool bEnabled, bool bCalculateNow)
		{
			m_sFilePath = sFilePath;
			m_bEnabled = bEnabled;
			if (bCalculateNow)
				GetHash(true);
		}

		public string GetHash(bool bRecalculate)
		{
			if (!m_bEnabled)
				return string.Empty;
			if (m_sHash == null || bRecalculate)
			{
				using (var sha = SHA256.Create())
				using (var fs = File.OpenRead(m_sFilePath))
				{
					var sb = new StringBuilder();
					foreach (byte b in sha.ComputeHash(fs))
						sb.Append(b.ToString("X2"));
					m_sHash = sb.ToString();
				}
			}
			return m_sHash;
		}
	}
}
