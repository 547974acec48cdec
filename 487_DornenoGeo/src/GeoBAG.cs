using System;
using System.Diagnostics;
using System.Text;

namespace Dorneno.Geo
{
	public class GeoBAG
	{
		//---------------------------------------- Private fields --------
		static string[] asAddressableObjectTypes = { "Unknown", "Verblijfsobject", "Standplaats", "Ligplaats" };

		/// <summary>
		/// Each packed field gets a fixed mixed-radix slot. House numbers 1..99999 fill the lowest
		/// slot, so the postcode part starts at a multiple of 100000.
		/// </summary>
		const int RANGE_HUISNUMMER = 100000;
		const int MIN_POSTCODEDIGITS = 1000;
		const int MAX_POSTCODEDIGITS = 9999;
		/// <summary>
		/// The ten thousands of postcode numbers 1000..9999 give 9000 values, stored as 0..8999.
		/// </summary>
		const int RANGE_POSTCODEDIGITS = 9000;

		const int RANGE_POSTCODELETTER = 26;
		const char MIN_POSTCODELETTER = 'A';

		const int MIN_RDX = -7000;
		const int MAX_RDX = 300000;
		const int MIN_RDY = 289000;
		const int MAX_RDY = 629000;
		/// <summary>
		/// Larger than the RD-X span of 307001 values (-7000..300000), so X and Y can share one
		/// long without collisions.
		/// </summary>
		public const int RANGE_RDX = 311296;
		const int RANGE_RDY = 344064;
		/// <summary>
		/// 0xFFFFF is 20 bits, which no valid RD coordinate reaches. Decoders return it instead of
		/// a coordinate.
		/// </summary>
		public const int INVALID_RDCOORD = 1048575; // 0xFFFFF

		const long MAX_BAGID = 9999999999999999; // 16 decimal digits
		const string FMT_BAGID = "0000000000000000"; // 16 decimal digits

		/// <summary>
		/// This is 2^40 - 1, the largest value that fits in the 5 bytes written by PutBytes.
		/// </summary>
		const long MAX_5BYTES = 1099511627775L;

		//-------------------------------------------- Constants ---------
		const int x0 = 155000;
		const int y0 = 463000;
		const double xyScale = 100000;
		const double Lat0 = 52.1551744;
		const double Long0 = 5.38720621;

		//--------------------------------------- Encode dateobject -------
		/// <summary>
		/// Encode een postcode met huisnummer
		/// </summary>
		/// <param name="sPostcode"></param>
		/// <param name="iHuisnummer"></param>
		/// <returns>The encoded postcode/huisnummer</returns>
		public static long EncodePostcodeHuisnummer(string sPostcode, int iHuisnummer)
		{
			// Every invalid or unparsable input yields 0. Callers treat 0 as "no value", because a
			// valid code is at least 1.
			try
			{
				// 1. Check input
				int iDigits;
				if (sPostcode != null && sPostcode.Length >= 6 &&
					iHuisnummer > 0 && iHuisnummer < RANGE_HUISNUMMER &&
					int.TryParse(sPostcode.Substring(0, 4), out iDigits) && iDigits >= MIN_POSTCODEDIGITS && iDigits <= MAX_POSTCODEDIGITS)
				{
					// 2. Encode postcode (aantal cijfers 9000, aantal letters 676)
					iDigits -= MIN_POSTCODEDIGITS;
					// Only the last two characters are read. "1234AB" and "1234 AB" therefore
					// encode the same, and any characters between them are ignored.
					string sLetters = sPostcode.Substring(sPostcode.Length - 2, 2).ToUpper();
					// Both characters must be letters 'A'..'Z'. Lower case is already
					// upper-cased here, and pairs such as "A1" or "B1" are rejected.
					if (sLetters[0] >= 'A' && sLetters[0] <= 'Z' && sLetters[1] >= 'A' && sLetters[1] <= 'Z')
					{
						// The first letter is the low base-26 digit. For example, "AB" gives 0 +
						// 26*1 = 26.
						int iLetters = (int)(sLetters[0] - MIN_POSTCODELETTER) + RANGE_POSTCODELETTER * (int)(sLetters[1] - MIN_POSTCODELETTER);
						// For example, "1234AB" with number 5 gives 5 + 100000*(234 + 9000*26) =
						// 23423400005. The largest result, 608399999999, still fits in 5 bytes.
						return iHuisnummer + (long)RANGE_HUISNUMMER * (iDigits + (long)RANGE_POSTCODEDIGITS * iLetters);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return 0;
		}

		/// <summary>
		/// Decodeer de BAG postcode/huisnummer
		/// </summary>
		/// <param name="lEncodedPostcodeHuisnummer"></param>
		/// <returns>The decoded postcode. Format NNNNXY999</returns>
		public static string DecodePostcodeHuisnummer(long lEncodedPostcodeHuisnummer)
		{
			try
			{
				if (lEncodedPostcodeHuisnummer > 0)
				{
					// 1. decode huisnummer
					int iHuisnummer = (int)(lEncodedPostcodeHuisnummer % RANGE_HUISNUMMER);

					// 2. decode postcode
					lEncodedPostcodeHuisnummer /= RANGE_HUISNUMMER;

					// This undoes the encoding in reverse order. The remainder after the house
					// number gives the digits, and the quotient gives the letter pair.
					int iDigits = (int)(lEncodedPostcodeHuisnummer % RANGE_POSTCODEDIGITS) + MIN_POSTCODEDIGITS;
					int iLetters = (int)(lEncodedPostcodeHuisnummer / RANGE_POSTCODEDIGITS);
					StringBuilder sbLetters = new StringBuilder(2);
					// The low base-26 digit is the first letter, matching
					// EncodePostcodeHuisnummer.
					sbLetters.Append((char)(MIN_POSTCODELETTER + iLetters % RANGE_POSTCODELETTER));
					sbLetters.Append((char)(MIN_POSTCODELETTER + iLetters / RANGE_POSTCODELETTER));
					// The house number has no padding. The output is 4 digits plus 2 letters plus
					// 1..5 digits, so a caller cannot split it by fixed width beyond position 6.
					return string.Format("{0:0000}{1}{2}", iDigits, sbLetters.ToString(0, 2), iHuisnummer);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}

		//------------------------------------- Encode functions --------

		/// <summary>
		/// Check if the RD coordinates are valid
		/// </summary>
		/// <param name="iRDX"></param>
		/// <param name="iRDY"></param>
		/// <returns></returns>
		public static bool ValidRDCoordinates(int iRDX, int iRDY)
		{
			return iRDX >= MIN_RDX && iRDX <= MAX_RDX &&
				iRDY >= MIN_RDY && iRDY <= MAX_RDY;
		}
		/// <summary>
		/// Uses the same inclusive bounds as the int overload. NaN fails every comparison and is
		/// rejected here.
		/// </summary>
		public static bool ValidRDCoordinates(double dblRDX, double dblRDY)
		{
			return dblRDX >= MIN_RDX && dblRDX <= MAX_RDX &&
				dblRDY >= MIN_RDY && dblRDY <= MAX_RDY;
		}

		/// <summary>
		/// Constrain the given RD coordinates into the BAG valid range
		/// </summary>
		/// <param name="dblRDX"></param>
		/// <param name="dblRDY"></param>
		/// <note>Checks if the point is inside the predefined RD rect. If not, clamps it to
		/// the outside edge.</note>
		public static void ConstrainRDCoordinates(ref double dblRDX, ref double dblRDY)
		{
			// Each axis is clamped separately, so a point outside a corner moves to that corner.
			// NaN passes through unchanged.
			if (dblRDX < MIN_RDX)
				dblRDX = MIN_RDX;
			else if (dblRDX > MAX_RDX)
				dblRDX = MAX_RDX;
			if (dblRDY < MIN_RDY)
				dblRDY = MIN_RDY;
			else if (dblRDY > MAX_RDY)
				dblRDY = MAX_RDY;
		}

		/// <summary>
		/// Encodeert rd coordinaten
		/// </summary>
		/// <param name="iRDX"></param>
		/// <param name="iRDY"></param>
		/// <param name="iOverflowY">Geeft aan hoe vaak RD-Y (vanaf het minimum) het bereik RANGE_RDX overschrijdt</param>
		/// <returns>De geencodeerde rd geometriekoordinaat</returns>
		public static long EncodeRDGeo(int iRDX, int iRDY, out int iOverflowY)
		{
			iOverflowY = 0;
			try
			{
				// Out-of-range input returns 0 with iOverflowY 0. No valid encoding is 0 unless X
				// = MIN_RDX and Y = MIN_RDY.
				if (ValidRDCoordinates(iRDX, iRDY))
				{
					// Adjust Y to lower starting range
					iRDY -= MIN_RDY;
					// Y offsets run from 0 to 340000, which exceeds RANGE_RDX. Offsets of 311296
					// and above set iOverflowY to 1 and keep only the remainder.
					iOverflowY = iRDY / RANGE_RDX;
					// For example, X=155000 and Y=463000 give 162000*311296 + 174000. The maximum
					// is about 9.56e10, which fits in 5 bytes.
					return (long)(iRDX - MIN_RDX) * (long)RANGE_RDX + iRDY % RANGE_RDX;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return 0;
		}

		/// <summary>
		/// Decodeert RD_X waarde uit een geencodeerd RD punt
		/// </summary>
		/// <param name="lEncodedRDGeo"></param>
		/// <returns>RD_X</returns>
		public static int DecodeRDGeoX(long lEncodedRDGeo)
		{
			try
			{
				if (lEncodedRDGeo > 0)
					return (int)(lEncodedRDGeo / RANGE_RDX + MIN_RDX);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return INVALID_RDCOORD;
		}

		/// <summary>
		/// Decode RD_Y waarde uit een geencodeerd RD punt
		/// </summary>
		/// <param name="lEncodedRDGeo"></param>
		/// <returns>RD_Y</returns>
		public static int DecodeRDGeoY(long lEncodedRDGeo)
		{
			try
			{
				if (lEncodedRDGeo > 0)
					return (int)(lEncodedRDGeo % RANGE_RDX + MIN_RDY);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return INVALID_RDCOORD;
		}

		/// <summary>
		/// Encode a BAG ID
		/// </summary>
		/// <param name="sId"></param>
		/// <returns>The encoded Id</returns>
		public static long EncodeBAGID(string sId)
		{
			// Leading zeros from the 16-digit BAG format are lost here. DecodeBAGID restores them.
			if (long.TryParse(sId, out long encodedId))
				return encodedId;
			return 0;
		}

		/// <summary>
		/// Encode het soort object en het tekstgedeelte van het huisnummer
		/// </summary>
		/// <param name="sHouseLetter"></param>
		/// <param name="sHouseNumberExt"></param>
		/// <param name="sObjectType"></param>
		/// <returns>De geencodeerde datasobject type</returns>
		public static int EncodeBAGDataObjectType(string sHouseLetter, string sHouseNumberExt, string sObjectType)
		{
			try
			{
				int iHouseLetter = 0;
				int iNumberExt = 0;
				if (sHouseLetter != null && sHouseLetter.Length > 0)
					iHouseLetter = AlNumToInt(sHouseLetter[0]);	// 0..36
				if (sHouseNumberExt != null && sHouseNumberExt.Length > 0)
				{
					// Characters are read from the end. Characters that map to 0, such as spaces
					// and hyphens, are skipped, and at most the last four alphanumerics are kept.
					// After packing, the first kept character sits in the lowest base-37 digit.
					for (int ix = 0, iy = sHouseNumberExt.Length - 1; iy >= 0 && ix < 4; iy--)
					{
						int c = AlNumToInt(sHouseNumberExt[iy]);
						if (c > 0)
						{
							iNumberExt = 37 * iNumberExt + c;
							ix++;
						}
					}
				}
				// An unknown or null type name falls back to index 0, "Unknown".
				int iObjectType = Array.IndexOf(asAddressableObjectTypes, sObjectType);
				if (iObjectType < 0)
					iObjectType = 0;
				// Layout from low to high is type (base 7), letter (base 27), then extension (base
				// 37). With four extension characters the maximum is below 37^4*27*7, about 354
				// million, which fits in an int.
				return ((27 * iNumberExt + iHouseLetter) * 7 + iObjectType);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return 0;
		}
		private static int AlNumToInt(char c)
		{
			// 0 = none, 1 <= A-Z <= 26, 27 <= 0-9 <= 36
			int val = 0;
			if (c >= 'A' && c <= 'Z')
				val = 1 + (c - 'A');
			else if (c >= 'a' && c <= 'z')
				val = 1 + (c - 'a');
			else if (c >= '0' && c <= '9')
				val = 27 + (c - '0');
			return val;
		}
		private static char IntToAlNum(int i)
		{
			char c = '\0';
			// Values above 36 are reduced mod 37. The caller then passes the whole remaining
			// number and gets only its lowest base-37 digit.
			if (i > 36)
				i %= 37;
			if (i >= 1 && i <= 26)
				c = (char)('A' + i - 1);
			else if (i >= 27 && i <= 36)
				c = (char)('0' + i - 27);
			return c;
		}

		//----------------------------------- Decode functions ----------

		/// <summary>
		/// Decodeer de alfanumerieke huisletter en huisnummerextensie
		/// </summary>
		/// <param name="iEncodedDataObjectType"></param>
		/// <returns>Formatted datatype:[type]|[houseletter]|[huisnummerext]</returns>
		public static string FormatBAGDataObjectType(int iEncodedDataObjectType)
		{
			// Fields are peeled off in the reverse order of EncodeBAGDataObjectType: type, then
			// letter, then extension.
			if (iEncodedDataObjectType >= 0)
			{
				// [0] Get Type
				int iObjectType = iEncodedDataObjectType % 7;
				if (iObjectType >= asAddressableObjectTypes.Length)
					iObjectType = 0;
				iEncodedDataObjectType /= 7;

				// [1] Get HouseNumberLetter
				int iLetter = iEncodedDataObjectType % 27;
				string sLetter = string.Empty;
				if (iLetter > 0)
					sLetter = char.ToString(IntToAlNum(iLetter)).ToLower();
				iEncodedDataObjectType /= 27;

				// [2] Get HouseNumberExt
				StringBuilder sbExt = new StringBuilder();
				// Low digits come first, so the extension reads in its original left-to-right
				// order.
				for (; iEncodedDataObjectType > 0; iEncodedDataObjectType /= 37)
					sbExt.Append(IntToAlNum(iEncodedDataObjectType));
				string sExt = sbExt.ToString();
				// The packed form drops spaces, so a leading "BS" is expanded back to "bis" here.
				if (sExt.StartsWith("BS"))
					sExt = sExt.Replace("BS", "bis ").TrimEnd();
				else if (sExt.EndsWith("BIS"))
					sExt = sExt.ToLower();
				// A hyphen separates the extension from a house letter, or from a house number
				// when the extension starts with a digit.
				if (sLetter.Length > 0 || (sExt.Length > 0 && char.IsDigit(sExt[0])))
					sExt = "-" + sExt;
				return string.Format("{0}|{1}|{2}",
					asAddressableObjectTypes[iObjectType], sLetter, sExt);
			}
			return string.Empty;
		}

		/// <summary>
		/// Decodeer de BAG-Id
		/// </summary>
		/// <param name="lId"></param>
		/// <returns>The unencoded BAG ID</returns>
		public static string DecodeBAGID(long lId)
		{
			// Returns a zero-padded 16-digit string, which restores the leading zeros lost in
			// EncodeBAGID.
			if (lId > 0 && lId <= MAX_BAGID)
				return lId.ToString(FMT_BAGID);
			return string.Empty;
		}

		//--------------------------------- Bitset support --------
		/// <summary>
		/// Converts the encoded format into a binary format on 5 + 5 + 7 + 4 bytes
		/// </summary>
		/// <param name="lEncodedPostcodeHuisnummer"></param>
		/// <param name="gData"></param>
		/// <param name="abOutput"></param>
		/// <returns></returns>
		public static bool ToByteArray(long lEncodedPostcodeHuisnummer, Guid gData, ref byte[] abOutput)
		{
			try
			{
				if (lEncodedPostcodeHuisnummer > 0 && lEncodedPostcodeHuisnummer <= MAX_5BYTES)
				{
					// Output layout is 5 bytes of postcode/number followed by all 16 bytes
					// of the Guid. abOutput must therefore hold at least 21 bytes.
					byte[] abData = gData.ToByteArray();
					int iInputIndex = PutBytes(lEncodedPostcodeHuisnummer, ref abOutput, 0, 5);
					Array.Copy(abData, 0, abOutput, iInputIndex, 16);
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}
		public static Guid ToGuid(ref byte[] abDataBuffer,
			long lEncodedRDGeo, long lBAGId, int iDataObjectType)
		{
			int iInputIndex = 0;
			// Guid(byte[]) requires exactly 16 bytes. The layout of 5 + 7 + 4 bytes fills them
			// exactly, in the same order that FromByteArray reads after its first 5 bytes.
			Array.Clear(abDataBuffer, 0, 16);
			iInputIndex = PutBytes(lEncodedRDGeo, ref abDataBuffer, iInputIndex, 5);
			iInputIndex = PutBytes(lBAGId, ref abDataBuffer, iInputIndex, 7);
			iInputIndex = PutBytes(iDataObjectType, ref abDataBuffer, iInputIndex, 4);
			return new Guid(abDataBuffer);
		}

		private static int PutBytes(long lData, ref byte[] abOutput, int iOutputIndex, int iBytes)
		{
			// BitConverter uses the machine byte order. The low-order bytes come first on
			// little-endian hosts, which is what GetBytes assumes when it reads them back.
			byte[] abData = BitConverter.GetBytes(lData);
			int iDataIndex = 0;
			while (iBytes > 0)
			{
				abOutput[iOutputIndex] = abData[iDataIndex];
				iBytes--; iOutputIndex++; iDataIndex++;
			}
			return iOutputIndex;
		}

		/// <summary>
		/// Converts the binary format to the encoded format
		/// </summary>
		/// <param name="abInput"></param>
		/// <param name="lEncodedPostcodeHuisnummer"></param>
		/// <param name="lEncodedRDGeo"></param>
		/// <param name="lBAGId"></param>
		/// <param name="iEncodedDataObjectType"></param>
		/// <returns></returns>
		public static bool FromByteArray(ref byte[] abInput,
			out long lEncodedPostcodeHuisnummer,
			out long lEncodedRDGeo,
			out long lBAGId,
			out int iEncodedDataObjectType,
			out int iOverflowY)
		{
			iOverflowY = 0;
			// Needs 21 bytes, laid out as 5 + 5 + 7 + 4. Shorter input sets every output to 0 and
			// returns false.
			if (abInput.Length >= 21)
			{
				int iBlockIndex = 0;
				lEncodedPostcodeHuisnummer = GetBytes(abInput, iBlockIndex, 5);
				iBlockIndex += 5;
				lEncodedRDGeo = GetBytes(abInput, iBlockIndex, 5);
				iBlockIndex += 5;
				lBAGId = GetBytes(abInput, iBlockIndex, 7);
				iBlockIndex += 7;
				iEncodedDataObjectType = (int)GetBytes(abInput, iBlockIndex, 4);
				if (iEncodedDataObjectType == 0)
				{
					iEncodedDataObjectType = 1;
					iOverflowY = 1;
				}
				return (lEncodedPostcodeHuisnummer > 0 && lEncodedRDGeo > 0 && lBAGId > 0 &&
						iEncodedDataObjectType > 0);
			}
			lEncodedPostcodeHuisnummer = 0;
			lEncodedRDGeo = 0;
			lBAGId = 0;
			iEncodedDataObjectType = 0;
			return false;
		}
		private static long GetBytes(byte[] abInput, int iInputIndex, int iBytes)
		{
			long l = 0;
			iBytes--;
			for (; iBytes >= 0; iBytes--)
			{
				// Reads the bytes as little-endian, from the highest byte down to the lowest,
				// which mirrors PutBytes.
				l = (l << 8) + abInput[iInputIndex + iBytes];
			}
			return l;
		}

		//------------------------ RD/B coordinates helper functions ---
		private static double pow(double d, int p)
		{
			// Only non-negative integer exponents are used. The result for p of 0 is 1.
			double dValue = 1;
			for (int iPower = 0; iPower < p; iPower++)
				dValue *= d;
			return dValue;
		}

		/// <summary>
		/// Convert RD coordinates to lat/long (WGS84/ETRS89)
		/// </summary>
		/// <param name="iX">RD X coordinate</param>
		/// <param name="iY">RD Y coordinate</param>
		/// <param name="dblLatitude">Latitude in (degrees)</param>
		/// <param name="dblLongitude">Longitude (in degrees)</param>
		public static void RDToLatLong(int iX, int iY, out double dblLatitude, out double dblLongitude)
		{
			dblLatitude = 0;
			dblLongitude = 0;
			try
			{
				// 0. Transform origin to the reference point + scale x,y factor
				double x = ((double)iX - x0) / xyScale;
				double y = ((double)iY - y0) / xyScale;
				RDToLatLongInternal(x, y, out dblLatitude, out dblLongitude);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Convert RD coordinates to lat/long (WGS84/ETRS89)
		/// </summary>
		/// <param name="dblX">RD X coordinate</param>
		/// <param name="dblY">RD Y coordinate</param>
		/// <param name="dblLatitude">Latitude in (degrees)</param>
		/// <param name="dblLongitude">Longitude (in degrees)</param>
		public static void RDToLatLong(double dblX, double dblY, out double dblLatitude, out double dblLongitude)
		{
			dblLatitude = 0;
			dblLongitude = 0;
			try
			{
				// 0. Transform origin to the reference point + scale x,y factor
				double x = (dblX - x0) / xyScale;
				double y = (dblY - y0) / xyScale;
				RDToLatLongInternal(x, y, out dblLatitude, out dblLongitude);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}
		private static void RDToLatLongInternal(double x, double y, out double dblLatitude, out double dblLongitude)
		{
			// 1. Set up multiplication tables
			int[] _m11 = { 0, 2, 0, 2, 0, 2, 1, 4, 2, 4, 1 };
			int[] _m12 = { 1, 0, 2, 1, 3, 2, 0, 0, 3, 1, 1 };
			double[] _m13 = {	3235.65389, -32.58297, -0.2475,  -0.84978, -0.0655 ,
								-0.01709  ,  -0.00738,  0.0053 ,  -0.00039,  0.00033,
								-0.00012 };
			int[] _m21 = { 1, 1, 1, 3, 1, 3, 0, 3, 1, 0, 2, 5 };
			int[] _m22 = { 0, 1, 2, 0, 3, 1, 1, 2, 4, 2, 0, 0 };
			double[] _m23 = {	   5260.52916, 105.94684,   2.45656,  -0.81885,   0.05594,
									 -0.05607,   0.01199,  -0.00256,   0.00128,   0.00022,
									 -0.00022,   0.00026 };

			double dblPre = 0;
			int i;
			// Each term is coefficient * x^p * y^q, with p and q taken from the paired exponent
			// tables. The sum is in arc seconds, hence the division by 3600 below.
			for (i = 0; i < _m11.Length; i++)
				dblPre += _m13[i] * pow(x, _m11[i]) * pow(y, _m12[i]);
			double dblPost = 0;
			for (i = 0; i < _m21.Length; i++)
				dblPost += _m23[i] * pow(x, _m21[i]) * pow(y, _m22[i]);
			dblLatitude = Lat0 + dblPre / 3600.0;
			dblLongitude = Long0 + dblPost / 3600.0;
		}

		/// <summary>
		/// Get WGS84 bounding box of rect limited by MIN/MAX_RD
		/// </summary>
		public static double[] MaxWGS84BoundingBox
		{
			get
			{
				double[] wgs = new double[4];
				// The array order is minimum longitude, minimum latitude, maximum longitude,
				// maximum latitude. The out arguments are swapped to match.
				RDToLatLong(MIN_RDX, MIN_RDY, out wgs[1], out wgs[0]);
				RDToLatLong(MAX_RDX, MAX_RDY, out wgs[3], out wgs[2]);
				return wgs;
			}
		}

		/// <summary>
		/// Convert lat/long (WGS84/ETRS89) (in degrees) to RD coordinates
		/// </summary>
		/// <param name="dblLatitude">Latitude in (degrees)</param>
		/// <param name="dblLongitude">Longitude (in degrees)</param>
		/// <param name="iX">RD X coordinate</param>
		/// <param name="iY">RD Y coordinate</param>
		public static void LatLongToRD(double dblLatitude, double dblLongitude, out int iX, out int iY)
		{
			iX = 0;
			iY = 0;
			try
			{
				double dx, dy;
				LatLongToRDInternal(dblLatitude, dblLongitude, out dx, out dy);
				// The result is rounded to whole metres. The double overload keeps the fractions.
				iX = x0 + (int)Math.Round(dx);
				iY = y0 + (int)Math.Round(dy);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Convert lat/long (WGS84/ETRS89) (in degrees) to RD coordinates
		/// </summary>
		/// <param name="dblLatitude">Latitude in (degrees)</param>
		/// <param name="dblLongitude">Longitude (in degrees)</param>
		/// <param name="dblX">RD X coordinate</param>
		/// <param name="dblY">RD Y coordinate</param>
		public static void LatLongToRD(double dblLatitude, double dblLongitude, out double dblX, out double dblY)
		{
			dblX = 0;
			dblY = 0;
			try
			{
				double dx, dy;
				LatLongToRDInternal(dblLatitude, dblLongitude, out dx, out dy);
				dblX = x0 + dx;
				dblY = y0 + dy;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}
		private static void LatLongToRDInternal(double dblLatitude, double dblLongitude, out double dx, out double dy)
		{
			// 1. Set up multiplication tables
			int[] _m21 = { 0, 1, 2, 0, 1, 3, 1, 0, 2 };
			int[] _m22 = { 1, 1, 1, 3, 0, 1, 3, 2, 3 };
			double[] _m23 = {	190094.945,  -11832.228 ,   -114.221 ,    -32.391 ,     -0.705 ,
								-2.34     ,  -0.608     ,  -0.008     ,   0.148 };
			int[] _m11 = { 1, 0, 2, 1, 3, 0, 2, 1, 0, 1 };
			int[] _m12 = { 0, 2, 0, 2, 0, 1, 2, 1, 4, 4 };
			double[] _m13 = {	309056.544 ,  3638.893 ,  73.077 ,  -157.984 ,
								59.788     ,   0.433   ,  -6.439 ,    -0.032 ,
								0.092      ,  -0.054 };

			// pre-step
			double pre = 0.36 * (dblLatitude - Lat0);
			double post = 0.36 * (dblLongitude - Long0);

			dx = 0;
			for (int i = 0; i < _m21.Length; i++)
				dx += _m23[i] * pow(pre, _m21[i]) * pow(post, _m22[i]);

			dy = 0;
			for (int i = 0; i < _m11.Length; i++)
				dy += _m13[i] * pow(pre, _m11[i]) * pow(post, _m12[i]);
		}
	}
}
