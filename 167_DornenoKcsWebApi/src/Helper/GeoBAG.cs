using System;
using System.Text;
using System.Diagnostics;

namespace Dorneno.Kcs.Web.Api.Helper
{
	/// <summary>
	/// Geometry helpers for Dutch BAG data conversion
	/// </summary>
	public class GeoBAG
	{
		#region spatial constants

		/// <summary>
		/// House number occupies the lowest 5 decimal digits of the encoded value, so only 1..99999
		/// can be stored.
		/// </summary>
		private const int RANGE_HUISNUMMER = 100000;
		private const int MIN_POSTCODEDIGITS = 1000;
		private const int MAX_POSTCODEDIGITS = 9999;
		/// <summary>
		/// 9000 postcode digit values (1000..9999), stored offset by 1000.
		/// </summary>
		private const int RANGE_POSTCODEDIGITS = MAX_POSTCODEDIGITS - MIN_POSTCODEDIGITS + 1;
		private const int RANGE_POSTCODELETTER = 'Z' - 'A' + 1;
		private const char MIN_POSTCODELETTER = 'A';

		private const int MIN_RDX = -7000;
		private const int MAX_RDX = 300000;
		private const int MIN_RDY = 289000;
		private const int MAX_RDY = 629000;
		/// <summary>
		/// Wider than MAX_RDX - MIN_RDX + 1 (307001) so every X offset gets its own block of Y
		/// values; 311296 * 311296 fits in 40 bits.
		/// </summary>
		private const int RANGE_RDX = 311296;
		private const int RANGE_RDY = 344064;
		/// <summary>
		/// Value used to signal incorrect RD coordinates.
		/// </summary>
		public const int INVALID_RDCOORD = 1048575;

		private const long MAX_BAGID = 9999999999999999;
		private const string FMT_BAGID = "0000000000000000";

		/// <summary>
		/// Largest value that fits in 5 bytes (40 bits), the width used by ToByteArray and ToGuid.
		/// </summary>
		private const long MAX_5BYTES = 1099511627775;
		#endregion
		#region constants for conversions

		/// <summary>
		/// Reference point of the RD/WGS84 series; offsets from it are scaled by 100000 so the
		/// polynomial terms stay small.
		/// </summary>
		private const int x0 = 155000;
		private const int y0 = 463000;
		private const double xyScale = 100000;
		private const double Lat0 = 52.1551744;
		private const double Long0 = 5.38720621;
		#endregion

		/// <summary>
		/// Returns 0 for null, short or malformed postcodes, numbers outside 1..99999 or any parse
		/// failure, so 0 means "not encodable".
		/// </summary>
		public static long EncodePostcodeHuisnummer(string sPostcode, int iHuisnummer)
		{
			//result is huisnummer + (postcode digits + postcode letters * range postcode digits) * range huisnummer
			try
			{
				if (sPostcode != null && sPostcode.Length >= 6 && iHuisnummer > 0 && iHuisnummer < RANGE_HUISNUMMER)
				{
					// 4-digit postcode
					int iPostcodeNum = Int32.Parse(sPostcode.Substring(0, 4));
					if (iPostcodeNum >= MIN_POSTCODEDIGITS && iPostcodeNum <= MAX_POSTCODEDIGITS)
					{
						iPostcodeNum -= MIN_POSTCODEDIGITS;
						// Letters are taken from the end, so "1234 AB" with a space and "1234AB"
						// encode the same.
						string sPost2 = sPostcode.Substring(sPostcode.Length - 2, 2).ToUpper(); // upper-case of postcode letters AA..ZZ
						// Both characters must be letters 'A'..'Z'; pairs such as "A[" or "B1" are rejected.
						if (sPost2[0] >= 'A' && sPost2[0] <= 'Z' && sPost2[1] >= 'A' && sPost2[1] <= 'Z')
						{
							// First letter is the low digit in base 26: "AB" gives 0 + 26 * 1 =
							// 26.
							int iPostcodeLetter = (sPost2[0] - MIN_POSTCODELETTER) + RANGE_POSTCODELETTER * (sPost2[1] - MIN_POSTCODELETTER);
							// Example: "1234AB", 12 gives 12 + (234 + 26 * 9000) * 100000 =
							// 23423400012.
							return iHuisnummer + (iPostcodeNum + iPostcodeLetter * (long)RANGE_POSTCODEDIGITS) * RANGE_HUISNUMMER;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return 0;
		}


		/// <summary>
		/// Inverse of EncodePostcodeHuisnummer; 23423400012 gives "1234AB12". Non-positive input
		/// yields an empty string.
		/// </summary>
		public static string DecodePostcodeHuisnummer(long lEncodedPostcodeHuisnummer)
		{
			try
			{
				if (lEncodedPostcodeHuisnummer > 0)
				{
					int iHuisnummer = (int)(lEncodedPostcodeHuisnummer % RANGE_HUISNUMMER);
					lEncodedPostcodeHuisnummer /= RANGE_HUISNUMMER;
					int iPostcodeNum = (int)(lEncodedPostcodeHuisnummer % RANGE_POSTCODEDIGITS) + MIN_POSTCODEDIGITS;
					int iPostcodeLetter = (int)(lEncodedPostcodeHuisnummer / RANGE_POSTCODEDIGITS);
					StringBuilder sbPostcode2 = new StringBuilder(2);
					// Low base-26 digit is the first letter, matching the order used when
					// encoding.
					sbPostcode2.Append((char)(MIN_POSTCODELETTER + iPostcodeLetter % RANGE_POSTCODELETTER));
					sbPostcode2.Append((char)(MIN_POSTCODELETTER + iPostcodeLetter / RANGE_POSTCODELETTER));
					return String.Format("{0:0000}{1}{2}", iPostcodeNum, sbPostcode2.ToString(0, 2), iHuisnummer);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return String.Empty;
		}


		public static bool ValidRDCoordinates(int iRDX, int iRDY)
		{
			// Bounds are inclusive on both axes.
			return iRDX >= MIN_RDX && iRDX <= MAX_RDX && iRDY >= MIN_RDY && iRDY <= MAX_RDY;
		}


		public static bool ValidRDCoordinates(double dblRDX, double dblRDY)
		{
			return dblRDX >= MIN_RDX && dblRDX <= MAX_RDX && dblRDY >= MIN_RDY && dblRDY <= MAX_RDY;
		}


		/// <summary>
		/// RDX and RDY from m^2 values represented as integer values
		/// </summary>
		/// <param name="iRDX"></param>
		/// <param name="iRDY"></param>
		/// <returns>Encoded data; 40 bits</returns>
		public static long EncodeRDGeo(int iRDX, int iRDY)
		{
			//RDX # -7000 - 300000m
			//RDY # 289000 - 629000m
			//result = (RDX * rangeRDX) + RDY
			try
			{
				// Out-of-range coordinates give 0, which the decoders treat as invalid.
				if (ValidRDCoordinates(iRDX, iRDY))
				{
					// RD-coordinates are stored in m^2 steps
					return (iRDX - MIN_RDX) * (long)RANGE_RDX + (iRDY - MIN_RDY);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return 0;
		}


		/// <summary>
		/// Extract RDX coordinate from coded RDGeo
		/// </summary>
		/// <param name="lEncodedRDGeo"></param>
		/// <returns>INVALID_RDCOORD
		/// or RDX coordinate</returns>
		public static int DecodeRDGeoX(long lEncodedRDGeo)
		{
			try
			{
				// 0 is reserved for "not encoded", so an actual encoding of (MIN_RDX, MIN_RDY)
				// also decodes as invalid.
				if (lEncodedRDGeo > 0)
				{
					// RD-coordinates are stored in m^2 steps
					return (int)(lEncodedRDGeo / RANGE_RDX + MIN_RDX);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return INVALID_RDCOORD;
		}


		/// <summary>
		/// Extract RDY coordinate from coded RDGeo record id.
		/// </summary>
		/// <param name="lEncodedRDGeo"></param>
		/// <returns>INVALID_RDCOORD
		/// or RDY coordinate</returns>
		public static int DecodeRDGeoY(long lEncodedRDGeo)
		{
			try
			{
				if (lEncodedRDGeo > 0)
				{
					// RD-coordinates are stored in m^2 steps
					return (int)(lEncodedRDGeo % RANGE_RDX + MIN_RDY);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return INVALID_RDCOORD;
		}


		public static long EncodeBAGID(string sId)
		{
			try
			{
				// Null or non-numeric ids and overflow all map to 0.
				return Int64.Parse(sId);
			}
			catch
			{
			}
			return 0;
		}


		/// <summary>
		/// Encode the type of BAG data object + house letter + house number extension:<br/>
		/// 7 possible types (0..6)<br/>
		/// 27 possible letters (0..26)<br/>
		/// extension limited to the last 4 alphanumeric characters, 37 values each
		/// </summary>
		/// <param name="sHouseLetter"></param>
		/// <param name="sHouseNumberExt"></param>
		/// <param name="sObjectType"></param>
		/// <returns>0 or encoded integer</returns>
		public static int EncodeBAGDataObjectType(string sHouseLetter, string sHouseNumberExt, string sObjectType)
		{
			try
			{
				int iHouseLetterPart = 0;
				int iHouseNumExtPart = 0;
				if (sHouseLetter != null && sHouseLetter.Length > 0)
				{
					iHouseLetterPart = AlNumToInt(sHouseLetter[0]);
				}
				if (sHouseNumberExt != null && sHouseNumberExt.Length > 0)
				{
					// Walks from the last character and skips characters that map to 0, so at most
					// the last 4 letters or digits are kept; the first kept character becomes the
					// lowest base-37 digit after reversal.
					for (int i = 0, j = sHouseNumberExt.Length - 1; j >= 0 && i < 4; j--)
					{
						int encodedChar = AlNumToInt(sHouseNumberExt[j]);
						if (encodedChar > 0)
						{
							// 4 digits of base 37 (max 37^4 - 1) times 27 times 7 stays below
							// Int32.MaxValue.
							iHouseNumExtPart = 37 * iHouseNumExtPart + encodedChar;
							i++;
						}
					}
				}
				// Exact, case-sensitive match; unknown or null types fall back to index 0,
				// "Unknown".
				int iObjectTypeType = Array.IndexOf(asAddressableObjectTypes, sObjectType);
				if (iObjectTypeType < 0)
				{
					iObjectTypeType = 0;
				}
				// Mixed radix: type in base 7, letter in base 27, extension above. Letter 'A' type
				// "Ligplaats" with no extension gives 1 * 7 + 3 = 10.
				return ((27 * iHouseNumExtPart + iHouseLetterPart) * 7) + iObjectTypeType;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return 0;
		}


		/// <summary>
		/// Letters map to 1..26 regardless of case, digits to 27..36, anything else to 0 so callers
		/// can skip it.
		/// </summary>
		private static int AlNumToInt(char c)
		{
			int iVal = 0;
			if (c >= 'A' && c <= 'Z')
			{
				iVal = 1 + (c - 'A');
			}
			else if (c >= 'a' && c <= 'z')
			{
				iVal = 1 + (c - 'a');
			}
			else if (c >= '0' && c <= '9')
			{
				iVal = 27 + (c - '0');
			}
			return iVal;
		}


		private static char IntToAlNum(int i)
		{
			char c = '\0';
			// Values above 36 are reduced to their lowest base-37 digit, letting callers pass the
			// remaining quotient directly.
			if (i > 36)
			{
				i %= 37;
			}
			if (i >= 1 && i <= RANGE_POSTCODELETTER)
			{
				c = (char)('A' + i - 1);
			}
			else if (i >= 27 && i <= 36)
			{
				c = (char)('0' + i - 27);
			}
			// 0 (and so a remainder of 0) yields '\0'.
			return c;
		}


		/// <summary>
		/// Format encoded BAG type of data object and retrieve type as string
		/// </summary>
		/// <param name="iEncodedDataObjectType">integer obtained through EncodeBAGDataObjectType(sHouseLetter, sHouseNumberExt, sObjectType)</param>
		/// <returns>"ObjectType|Letter|Ext"</returns>
		public static string FormatBAGDataObjectType(int iEncodedDataObjectType)
		{
			if (iEncodedDataObjectType >= 0)
			{
				// retrieve object type
				int iType = iEncodedDataObjectType % 7;
				// Type digits 4..6 are possible in the encoding but have no name; they show as
				// "Unknown".
				if (iType >= asAddressableObjectTypes.Length)
				{
					iType = 0;
				}
				iEncodedDataObjectType /= 7;
				// retrieve huisnummer letter
				int i = iEncodedDataObjectType % 27;
				string sHuisnummerLetter = String.Empty;
				if (i > 0)
				{
					sHuisnummerLetter = IntToAlNum(i).ToString().ToLower();
				}
				// retrieve extension
				iEncodedDataObjectType /= 27;
				StringBuilder sbExtension = new StringBuilder();
				// Digits come out lowest first, which undoes the reversal done while encoding, so
				// the extension reads in original order.
				while (iEncodedDataObjectType > 0)
				{
					sbExtension.Append(IntToAlNum(iEncodedDataObjectType));
					iEncodedDataObjectType /= 37;
				}
				string sHuisnummerExt = sbExtension.ToString();
				if (sHuisnummerExt.StartsWith("BS"))
				{
					// Expands a leading "BS" to "bis " after the readable pairs; the trailing
					// space is trimmed when nothing follows.
					sHuisnummerExt = sHuisnummerExt.Replace("BS", "bis ").TrimEnd();
				}
				else if (sHuisnummerExt.EndsWith("BIS"))
				{
					// if not previously replaced, convert to expected case lower: "bis"
					sHuisnummerExt = sHuisnummerExt.ToLower();
				}
				// A dash separates the number from the suffix when a letter is present or the
				// extension starts with a digit.
				if (sHuisnummerLetter.Length > 0 || (sHuisnummerExt.Length > 0 && Char.IsDigit(sHuisnummerExt[0])))
				{
					sHuisnummerExt = "-" + sHuisnummerExt;
				}
				return String.Format("{0}|{1}|{2}", asAddressableObjectTypes[iType], sHuisnummerLetter, sHuisnummerExt);
			}
			return String.Empty;
		}


		public static string DecodeBAGID(long lId)
		{
			// Formatted to 16 digits with leading zeros; 0, negatives and values above 16 digits
			// give an empty string.
			if (lId > 0 && lId <= MAX_BAGID)
			{
				return lId.ToString(FMT_BAGID);
			}
			return String.Empty;
		}


		/// <summary>
		/// Convert encoded PostcodeHuisnummer and a GUID to a byte array:<br/>
		/// 5 bytes PostcodeHuisnummer followed by all 16 bytes of the GUID
		/// </summary>
		/// <param name="lEncodedPostcodeHuisnummer"></param>
		/// <param name="gData"></param>
		/// <param name="abOutput"></param>
		/// <returns></returns>
		public static bool ToByteArray(long lEncodedPostcodeHuisnummer, Guid gData, ref byte[] abOutput)
		{
			bool bOk = false;
			try
			{
				// Caller's buffer must hold at least 21 bytes; a short buffer throws inside and
				// the method returns false.
				if (lEncodedPostcodeHuisnummer > 0 && lEncodedPostcodeHuisnummer <= MAX_5BYTES)
				{
					byte[] abGuidAsByteArray = gData.ToByteArray();

					// encodedPostcodeHuisnummer (40 bits)
					int iIndex = PutBytes(lEncodedPostcodeHuisnummer, ref abOutput, 0, 5);
					// All 16 GUID bytes follow the 5-byte prefix.
					Array.Copy(abGuidAsByteArray, 0, abOutput, iIndex, 16);
					bOk = true;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return bOk;
		}
		/// <summary>
		/// Pack encoded RDGeo, BAGId and DataObjectType into a GUID
		/// </summary>
		/// <param name="abDataBuffer">buffer of at least 16 bytes</param>
		/// <param name="lEncodedRDGeo"></param>
		/// <param name="lBAGId">BAGId: 56 bits enough</param>
		/// <param name="iDataObjectType">DataObjectType: 32 bits enough</param>
		/// <returns></returns>
		public static Guid ToGuid(ref byte[] abDataBuffer, long lEncodedRDGeo, long lBAGId, int iDataObjectType)
		{
			int iIndex = 0;
			// Buffer must hold 16 bytes; the three fields fill exactly 5 + 7 + 4 = 16.
			Array.Clear(abDataBuffer, 0, 16);
			//   lEncodedRDGeo: 5 bytes / 40 bits
			iIndex = PutBytes(lEncodedRDGeo, ref abDataBuffer, iIndex, 5);
			//   lBAGId:  7 bytes / 56 bits enough (16 BAG Id digits)
			iIndex = PutBytes(lBAGId, ref abDataBuffer, iIndex, 7);
			//   iDataObjectType:  4 bytes / 32 bits
			iIndex = PutBytes(iDataObjectType, ref abDataBuffer, iIndex, 4);
			// return as Guid
			return new Guid(abDataBuffer);
		}


		private static int PutBytes(long lData, ref byte[] abOutput, int iOutputIndex, int iBytes)
		{
			// BitConverter uses machine byte order; on little-endian platforms the low bytes come
			// first, matching GetBytes. Higher bytes of lData are dropped.
			byte[] abDataAsByteArray = BitConverter.GetBytes(lData);
			int iData = 0;
			while (iBytes > 0)
			{
				abOutput[iOutputIndex] = abDataAsByteArray[iData];
				iBytes--;
				iOutputIndex++;
				iData++;
			}
			return iOutputIndex;
		}


		/// <summary>
		/// Convert a byte array back to PostcodeHuisnummer, RDGeo, BAGId and ObjectType
		/// </summary>
		/// <param name="abInput"></param>
		/// <param name="lEncodedPostcodeHuisnummer"></param>
		/// <param name="lEncodedRDGeo"></param>
		/// <param name="lBAGId"></param>
		/// <param name="iEncodedDateObjectType"></param>
		/// <returns></returns>
		public static bool FromByteArray(ref byte[] abInput, out long lEncodedPostcodeHuisnummer, out long lEncodedRDGeo, out long lBAGId, out int iEncodedDateObjectType)
		{
			// Reads 21 bytes (5 + 5 + 7 + 4); any part equal to 0 makes the result false although
			// the out values are still set.
			if (abInput.Length >= 21)
			{
				int iIndex = 0;
				lEncodedPostcodeHuisnummer = GetBytes(abInput, iIndex, 5);
				iIndex += 5;
				lEncodedRDGeo = GetBytes(abInput, iIndex, 5);
				iIndex += 5;
				lBAGId = GetBytes(abInput, iIndex, 7);
				iIndex += 7;
				// A 4th byte of 0x80 or above turns the type negative after the cast.
				iEncodedDateObjectType = (int)GetBytes(abInput, iIndex, 4);
				return lEncodedPostcodeHuisnummer > 0 && lEncodedRDGeo > 0 && lBAGId > 0 && iEncodedDateObjectType > 0;
			}
			lEncodedPostcodeHuisnummer = 0;
			lEncodedRDGeo = 0;
			lBAGId = 0;
			iEncodedDateObjectType = 0;
			return false;
		}


		private static long GetBytes(byte[] abInput, int iInputIndex, int iBytes)
		{
			// little-endian:
			long lRes = 0;
			iBytes--;
			while (iBytes >= 0)
			{
				// Reads from the highest index down, so the first byte is the least significant.
				lRes = (lRes << 8) + abInput[iInputIndex + iBytes];
				iBytes--;
			}
			return lRes;
		}


		private static string[] asAddressableObjectTypes = new[] { "Unknown", "Verblijfsobject", "Standplaats", "Ligplaats" };



		#region TOP10NL conversions

		#region private low-level math conversion routines

		/// <summary>
		/// Integer to double power with double result
		/// </summary>
		/// <param name="d"></param>
		/// <param name="p"></param>
		/// <returns></returns>
		private static double pow(double d, int p)
		{
			// Exponents are small non-negative ints; a negative exponent returns 1.
			double r = 1;
			for (int i = 0; i < p; i++)
			{
				r *= d;
			}
			return r;
		}
		#endregion



		#region public methods


		/// <summary>
		/// Converts RD-coordinates in meters to Latitude and Longitude in degrees
		/// </summary>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="dblLatitude"></param>
		/// <param name="dblLongitude"></param>
		public static void RDToLatLong(int iX, int iY, out double dblLatitude, out double dblLongitude)
		{
			dblLatitude = 0;
			dblLongitude = 0;
			try
			{
				// Term i adds Kp1[i] * Rp^pa[i] * Rq^pb[i]; the three arrays must stay the same
				// length and in step.
				int[] pa = new[] { 0, 2, 0, 2, 0, 2, 1, 4, 2, 4, 1 };
				int[] pb = new[] { 1, 0, 2, 1, 3, 2, 0, 0, 3, 1, 1 };
				double[] Kp1 = new[] { 3235.65389, -32.58297, -0.2475, -0.84978, -0.0655, -0.01709, -0.00738, 0.0053, -0.00039, 0.00033, -0.00012 };
				int[] pq = new[] { 1, 1, 1, 3, 1, 3, 0, 3, 1, 0, 2, 5 };
				int[] pr = new[] { 0, 1, 2, 0, 3, 1, 1, 2, 4, 2, 0, 0 };
				double[] Kq1 = new[] { 5260.52916, 105.94684, 2.45656, -0.81885, 0.05594, -0.05607, 0.01199, -0.00256, 0.00128, 0.00022, -0.00022, 0.00026 };

				double Rp = (iX - x0) / xyScale;
				double Rq = (iY - y0) / xyScale;

				double somp1 = 0;
				for (int i = 0; i < pa.Length; i++)
				{
					somp1 += Kp1[i] * pow(Rp, pa[i]) * pow(Rq, pb[i]);
				}

				double somq1 = 0;
				for (int i = 0; i < pq.Length; i++)
				{
					somq1 += Kq1[i] * pow(Rp, pq[i]) * pow(Rq, pr[i]);
				}

				// Sums are in arc seconds, hence division by 3600 to get degrees.
				dblLatitude = Lat0 + (somp1 / 3600);
				dblLongitude = Long0 + (somq1 / 3600);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}


		/// <summary>
		/// Converts Latitude and Longitude in degrees to RD-coordinates in meters
		/// </summary>
		/// <param name="dblLatitude"></param>
		/// <param name="dblLongitude"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		public static void LatLongToRD(double dblLatitude, double dblLongitude, out int iX, out int iY)
		{
			iX = 0;
			iY = 0;
			try
			{
				int[] pa = new[] { 0, 1, 2, 0, 1, 3, 1, 0, 2 };
				int[] pb = new[] { 1, 1, 1, 3, 0, 1, 3, 2, 3 };
				double[] K1 = new[] { 190094.945, -11832.228, -114.221, -32.391, -0.705, -2.34, -0.608, -0.008, 0.148 };
				int[] pq = new[] { 1, 0, 2, 1, 3, 0, 2, 1, 0, 1 };
				int[] pr = new[] { 0, 2, 0, 2, 0, 1, 2, 1, 4, 4 };
				double[] K2 = new[] { 309056.544, 3638.893, 73.077, -157.984, 59.788, 0.433, -6.439, -0.032, 0.092, -0.054 };

				// Degree offsets times 0.36 equal offsets in units of 10000 arc seconds, the scale
				// the K1/K2 coefficients expect.
				double dLatitude = 0.36 * (dblLatitude - Lat0);
				double dLongitude = 0.36 * (dblLongitude - Long0);

				double somp1 = 0;
				for (int i = 0; i < pa.Length; i++)
				{
					somp1 += K1[i] * pow(dLatitude, pa[i]) * pow(dLongitude, pb[i]);
				}
				double somq1 = 0;
				for (int i = 0; i < pq.Length; i++)
				{
					somq1 += K2[i] * pow(dLatitude, pq[i]) * pow(dLongitude, pr[i]);
				}

				// Results are rounded to whole meters.
				iX = x0 + (int)Math.Round(somp1);
				iY = y0 + (int)Math.Round(somq1);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		#endregion
		#endregion
	}
}
