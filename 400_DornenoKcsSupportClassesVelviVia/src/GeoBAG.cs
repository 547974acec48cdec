/*
 * Packs Dutch address data into numbers and bytes and back: a postcode with house number becomes
 * one long, RD X/Y coordinates become one long, a BAG-ID string becomes a long, and house letter,
 * house number extension and object type become one int. The encoders return 0 when they reject
 * input or throw. The postcode, RD and BAG-ID decoders treat 0 or below as no value. ToGuid lays
 * the RD, BAG-ID and type values into a 16-byte Guid, ToByteArray puts 5 bytes of the postcode
 * value in front of it, and FromByteArray splits such a 21-byte buffer back into the four numbers.
 * The last region converts between RD coordinates and latitude/longitude with fixed polynomial
 * series around one reference point.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace Dorneno.Kcs.SupportClasses.VelviVia
{
    /// <summary>
    /// Class that encodes and decodes BAG address data into compact numeric values and byte buffers:
    /// postcode-huisnummer, geocoordinates (RD X/Y), BAG-ID and the addressable object data type
    /// (house letter, house number extension and object type).
    /// </summary>
    public class GeoBAG
    {
        //-----------------------------------------------------------------
        #region "PostcodeHuisnummer"
        //-----------------------------------------------------------------
        private const int RANGE_HUISNUMMER = 100000;     //  17bit until 131071
        private const int MIN_POSTCODEDIGITS = 1000;
        private const int MAX_POSTCODEDIGITS = 9999;
        /// <summary>
        /// 9000 possible four-digit postcode values; used as the middle radix of the packed
        /// postcode value.
        /// </summary>
        private const int RANGE_POSTCODEDIGITS = MAX_POSTCODEDIGITS - MIN_POSTCODEDIGITS + 1;
        private const int RANGE_POSTCODELETTER = 26;    //  'A' - 'Z'
        private const char MIN_POSTCODELETTER = 'A';

        /// <summary>
        /// Mixed-radix packing: house number is the lowest digit (base 100000), then the postcode
        /// digits minus 1000 (base 9000), then the letter pair (base 26*26). Example "1234AB", 56:
        /// digits 234, letters A=0 + 26*B(1) = 26, result 56 + (234 + 9000*26)*100000 =
        /// 23423400056. A non-numeric prefix makes int.Parse throw, which is traced and gives 0.
        /// The largest valid result, about 608,399,999,999, fits in 5 bytes.
        /// </summary>
        public static long EncodePostcodeHuisnummer(string sPostcode, int iHuisnummer)
        {
            try
            {
                // House numbers run 1..99999, so a valid result is never 0 and 0 can mark failure.
                if (sPostcode != null && sPostcode.Length >= 6 && iHuisnummer > 0 && iHuisnummer < RANGE_HUISNUMMER)
                {
                    int iPostcodeDigits = int.Parse(sPostcode.Substring(0, 4));
                    if (iPostcodeDigits >= MIN_POSTCODEDIGITS && iPostcodeDigits <= MAX_POSTCODEDIGITS)
                    {
                        iPostcodeDigits -= MIN_POSTCODEDIGITS; // 0-based from now onwards

                        // Letters come from the end and digits from the start, so a separator such
                        // as "1234 AB" is accepted.
                        string sPostcodeLetters = sPostcode.Substring(sPostcode.Length - 2, 2).ToUpper();
                        if (sPostcodeLetters[0] >= 'A' && sPostcodeLetters[0] <= 'Z' && sPostcodeLetters[1] >= 'A' && sPostcodeLetters[1] <= 'Z')
                        {
                            int iPostcodeLetters = (sPostcodeLetters[0] - 'A') + RANGE_POSTCODELETTER * (sPostcodeLetters[1] - 'A');
                            // The long cast keeps the product from overflowing int, because
                            // 6,083,999 * 100000 is past int.MaxValue.
                            return iHuisnummer + (iPostcodeDigits + (long)RANGE_POSTCODEDIGITS * iPostcodeLetters) * RANGE_HUISNUMMER;
                        }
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
        /// Peels the radix digits off in the reverse order of the encoder. For 23423400056: house
        /// number 56, remainder 234234 gives 234 + 1000 = 1234 and letter value 26, which gives
        /// "AB". The result has no separator between the letters and the house number, for example
        /// "1234AB56".
        /// </summary>
        public static string DecodePostcodeHuisnummer(long lEncodedPostcodeHuisnummer)
        {
            try
            {
                if (lEncodedPostcodeHuisnummer > 0)
                {
                    int iHuisnummer = (int)(lEncodedPostcodeHuisnummer % RANGE_HUISNUMMER);
                    lEncodedPostcodeHuisnummer /= RANGE_HUISNUMMER;

                    int iPostcodeNumber = (int)((lEncodedPostcodeHuisnummer % RANGE_POSTCODEDIGITS) + MIN_POSTCODEDIGITS);
                    int iPostcodeLetters = (int)(lEncodedPostcodeHuisnummer / RANGE_POSTCODEDIGITS);

                    StringBuilder sbPostcodeLetters = new StringBuilder(2);
                    // The first letter is the remainder, matching the encoder, which adds the
                    // first letter without a factor.
                    sbPostcodeLetters.Append((char)(MIN_POSTCODELETTER + (iPostcodeLetters % RANGE_POSTCODELETTER)));
                    sbPostcodeLetters.Append((char)(MIN_POSTCODELETTER + (iPostcodeLetters / RANGE_POSTCODELETTER)));

                    // {0:0000} keeps the postcode at four digits.
                    return string.Format("{0:0000}{1}{2}", iPostcodeNumber, sbPostcodeLetters.ToString(0, 2), iHuisnummer);                    
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return string.Empty;
        }
        //-----------------------------------------------------------------
        #endregion "PostcodeHuisnummer"


        //-----------------------------------------------------------------
        #region "Geocoordinates (X/Y)"
        //-----------------------------------------------------------------
        // https://nl.wikipedia.org/wiki/Rijksdriehoeksco%C3%B6rdinaten
        private const int MIN_RDX = -7000;
        private const int MAX_RDX = 300000;
        private const int MIN_RDY = 289000;
        private const int MAX_RDY = 629000;
        /// <summary>
        /// These ranges are the radix and modulus used by EncodeRDGeo and the two decoders. They
        /// are not MAX - MIN + 1.
        /// </summary>
        private const int RANGE_RDX = 311296;
        private const int RANGE_RDY = 344064;

        public const int INVALID_RDCOORD = 1048575;   // 20 bit for both Gx and Gy  --> larger than MAX_RDX and MAX_RDY
        /// <summary>
        /// Both overloads use inclusive bounds. The double overload lets callers check fractional
        /// coordinates before rounding.
        /// </summary>
        public static bool ValidRDCoordinates(int iRDX, int iRDY)
            => iRDX >= MIN_RDX && iRDX <= MAX_RDX && iRDY >= MIN_RDY && iRDY <= MAX_RDY;

        public static bool ValidRDCoordinates(double dblRDX, double dblRDY)
            => dblRDX >= MIN_RDX && dblRDX <= MAX_RDX && dblRDY >= MIN_RDY && dblRDY <= MAX_RDY;

        /// <summary>
        /// The X offset is multiplied by RANGE_RDX and the Y offset is added. Example (155000,
        /// 463000): 162000 * 311296 + 174000 = 50,430,126,000. The largest valid value, about
        /// 95,568,212,000, fits in the 5 bytes ToGuid gives it.
        /// </summary>
        public static long EncodeRDGeo(int iRDX, int iRDY)
        {
            try
            {
                if (ValidRDCoordinates(iRDX, iRDY))
                {
                    return ((iRDX - MIN_RDX) * (long)RANGE_RDX) + (iRDY - MIN_RDY);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return 0;
        }

        /// <summary>
        /// Integer division takes the X part back. Example: 50,430,126,000 / 311296 = 162000,
        /// giving 162000 - 7000 = 155000. Values of 0 or below give INVALID_RDCOORD.
        /// </summary>
        public static int DecodeRDGeoX(long lEncodedRDGeo)
        {
            try
            {
                if (lEncodedRDGeo > 0)
                {
                    return (int)((lEncodedRDGeo / RANGE_RDX) + MIN_RDX);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return INVALID_RDCOORD;
        }

        /// <summary>
        /// The remainder by RANGE_RDX takes the Y part. Example: 50,430,126,000 % 311296 = 174000,
        /// giving 174000 + 289000 = 463000.
        /// </summary>
        public static int DecodeRDGeoY(long lEncodedRDGeo)
        {
            try
            {
                if (lEncodedRDGeo > 0)
                {
                    return (int)((lEncodedRDGeo % RANGE_RDX) + MIN_RDY);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return INVALID_RDCOORD;
        }
        //-----------------------------------------------------------------
        #endregion "Geocoordinates"


        //-----------------------------------------------------------------
        #region "BAG-ID"
        //-----------------------------------------------------------------
        private const long MAX_BAGID = 9999999999999999;
        /// <summary>
        /// DecodeBAGID pads to 16 digits, so leading zeros lost by long.Parse come back on
        /// decoding.
        /// </summary>
        private const string FMT_BAGID = "0000000000000000";

        /// <summary>
        /// Any parse failure, such as null, non-digits or a value beyond long, is swallowed and
        /// gives 0.
        /// </summary>
        public static long EncodeBAGID(string sId)
        {
            try
            {
                return long.Parse(sId);
            }
            catch { }

            return 0;
        }
        //-----------------------------------------------------------------
        #endregion "BAG-ID"


        //-----------------------------------------------------------------
        #region "Datatype"
        //-----------------------------------------------------------------
        private static string[] asAddressableObjectTypes = new[]
        {
            "Unknown",
            "Verblijfsobject",
            "Standplaats",
            "Ligplaats"
        };

        /// <summary>
        /// Packs the value as (extension * 27 + letter) * 7 + type, with type 0..3, letter 0 for
        /// none or 1..26, and the extension as base-37 digits. Example: letter "a", extension
        /// "bis", "Verblijfsobject": extension 26346 gives (27*26346 + 1)*7 + 1 = 4979402. The
        /// largest possible value, 354,216,498, stays within int and within the 4 bytes ToGuid
        /// reserves.
        /// </summary>
        public static int EncodeBAGDataObjectType(string sHouseLetter, string sHouseNumberExt, string sObjectType)
        {
            try
            {
                int iHouseLetter = 0;
                int iHouseNumberExt = 0;
                // Only the first character of the house letter is used.
                if (sHouseLetter != null && sHouseLetter.Length > 0)
                {
                    iHouseLetter = AlNumToInt(sHouseLetter[0]);
                }

                if (sHouseNumberExt != null && sHouseNumberExt.Length > 0)
                {
                    // Walks from the last character and stops after four counted characters.
                    // Characters that map to 0, such as '-' or ' ', are skipped and not counted.
                    // Horner accumulation makes the last character the most significant digit, so
                    // the decoder, which emits the least significant digit first, restores the
                    // original order: "bis" becomes 19, then 712, then 26346.
                    for (int iIndex = 0, iChar = sHouseNumberExt.Length - 1; iChar >= 0 && iIndex < 4; iChar--)
                    {
                        int i = AlNumToInt(sHouseNumberExt[iChar]);
                        if (i > 0)
                        {
                            iHouseNumberExt = (37 * iHouseNumberExt) + i;
                            iIndex++;
                        }
                    }
                }

                // Exact, case-sensitive match against the table. A null or unlisted type becomes
                // index 0, "Unknown".
                int iObjectType = Array.IndexOf(asAddressableObjectTypes, sObjectType);
                if (iObjectType < 0)
                {
                    iObjectType = 0;
                }

                return (((27 * iHouseNumberExt) + iHouseLetter) * 7) + iObjectType;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return 0;
        }

        /// <summary>
        /// Letters map to 1..26 in either case and digits map to 27..36. Any other character gives
        /// 0, which callers treat as absent.
        /// </summary>
        private static int AlNumToInt(char c)
        {
            int iValue = 0;
            if (c >= 'A' && c <= 'Z')
            {
                iValue = 1 + (c - 'A');
            }
            else if (c >= 'a' && c <= 'z')
            {
                iValue = 1 + (c - 'a');
            }
            else if (c >= '0' && c <= '9')
            {
                iValue = 27 + (c - '0');
            }
            return iValue;
        }

        /// <summary>
        /// Reduces values above 36 modulo 37, so the caller can pass the whole remaining packed
        /// value and get its lowest base-37 digit. Letters come back uppercase. 0 gives the char
        /// with code 0.
        /// </summary>
        private static char IntToAlNum(int i)
        {
            char c = (char)0;
            if (i > 36)
            {
                i = (i % 37);
            }
            if (i >= 1 && i <= 26)
            {
                c = (char)('A' + (i - 1));
            }
            else if (i >= 27 && i <= 36)
            {
                c = (char)('0' + (i - 27));
            }
            return c;
        }

        /// <summary>
        /// Reverses EncodeBAGDataObjectType into "type|letter|extension". Example: 4979402 gives
        /// type 1, letter 1 "a" and extension "BIS", which becomes "bis", so the result is
        /// "Verblijfsobject|a|-bis". 0 gives "Unknown||" and negative values give an empty string.
        /// </summary>
        public static string FormatBAGDataObjectType(int iEncodedDataObjectType)
        {
            if (iEncodedDataObjectType >= 0)
            {
                // Remainders 4..6 have no table entry and fall back to "Unknown".
                int iObjectType = iEncodedDataObjectType % 7;   // 3 bits
                if (iObjectType >= asAddressableObjectTypes.Length)
                {
                    iObjectType = 0;
                }

                iEncodedDataObjectType /= 7;
                int iModulo45 = iEncodedDataObjectType % 27;        // 5 bits
                string sHuisletters = string.Empty;
                if (iModulo45 > 0)
                {
                    sHuisletters = IntToAlNum(iModulo45).ToString().ToLower();        // 1 character
                }

                iEncodedDataObjectType /= 27;
                StringBuilder sbHuisExt = new StringBuilder();
                // Each pass emits the lowest base-37 digit. Because the encoder put the first
                // character lowest, characters come out in their original order.
                for (; iEncodedDataObjectType > 0; iEncodedDataObjectType /= 37)
                {
                    sbHuisExt.Append(IntToAlNum(iEncodedDataObjectType));
                }

                string sHuisExt = sbHuisExt.ToString();
                // Replace changes every "BS", so "BS2" becomes "bis 2". A lone "BS" becomes "bis"
                // after TrimEnd.
                if (sHuisExt.StartsWith("BS"))
                {
                    sHuisExt = sHuisExt.Replace("BS", "bis ").TrimEnd();
                }
                else if (sHuisExt.EndsWith("BIS"))
                {
                    sHuisExt = sHuisExt.ToLower();
                }

                // A hyphen is prefixed when a house letter is present or the extension starts with
                // a digit. For example, extension "2" alone becomes "-2".
                if (sHuisletters.Length > 0 || (sHuisExt.Length > 0 && char.IsDigit(sHuisExt[0])))
                {
                    sHuisExt = '-' + sHuisExt;
                }

                return string.Format("{0}|{1}|{2}", asAddressableObjectTypes[iObjectType], sHuisletters, sHuisExt);
            }
            return string.Empty;
        }
        //-----------------------------------------------------------------
        #endregion "DataObjectType"


        //-----------------------------------------------------------------
        #region "BAGDataObject decoder"
        //-----------------------------------------------------------------
        public static string DecodeBAGID(long lId)
        {
            // Only 1..MAX_BAGID is formatted, zero-padded to 16 digits, so 123 becomes
            // "0000000000000123". This range fits the 7 bytes ToGuid reserves.
            if (lId > 0 && lId <= MAX_BAGID)
            {
                return lId.ToString(FMT_BAGID);
            }
            return string.Empty;
        }

        /// <summary>
        /// abOutput must hold at least 21 bytes: 5 little-endian bytes of the postcode value, then
        /// all 16 bytes of the guid built by ToGuid.
        /// Returns false when the postcode value is 0 or needs more than 5 bytes.
        /// </summary>
        public static bool ToByteArray(long lEncodedPostcodeHuisnummer, Guid gData, ref byte[] abOutput)
        {
            try
            {
                // The upper bound is the 5-byte limit. Every value EncodePostcodeHuisnummer
                // returns lies well below it.
                if (lEncodedPostcodeHuisnummer > 0 && lEncodedPostcodeHuisnummer <= 0xFFFFFFFFFF)
                {
                    // Guid.ToByteArray returns the bytes in the order the Guid(byte[]) constructor
                    // took them, so ToGuid's layout lands unchanged at offsets 5..20, where
                    // FromByteArray reads it.
                    byte[] ab = gData.ToByteArray();
                    // PutBytes returns the next free index, 5, where the Guid bytes start.
                    int iOutput = PutBytes(lEncodedPostcodeHuisnummer, ref abOutput, 0, 5);
                    Array.Copy(ab, 0, abOutput, iOutput, 16);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// The buffer must be exactly 16 bytes, because the Guid(byte[]) constructor throws
        /// ArgumentException for any other length, and nothing here catches it. The layout is 5
        /// bytes RD value, 7 bytes BAG-ID, then 4 bytes type, each little-endian. Bytes of a value
        /// above its slot width are dropped.
        /// </summary>
        public static Guid ToGuid(ref byte[] abDataBuffer, long lEncodedRDGeo, long lBAGId, int iDataObjectType)
        {
            int iOutput = 0;

            Array.Clear(abDataBuffer, 0, 16);

            iOutput = PutBytes(lEncodedRDGeo, ref abDataBuffer, iOutput, 5);
            iOutput = PutBytes(lBAGId, ref abDataBuffer, iOutput, 7);
            iOutput = PutBytes(iDataObjectType, ref abDataBuffer, iOutput, 4);

            return new Guid(abDataBuffer);
        }
        
        /// <summary>
        /// Copies the lowest iBytes bytes of lData, lowest byte first, on a little-endian machine.
        /// Higher bytes are dropped without any check. For example, 0x1234 with 2 bytes writes
        /// 0x34, 0x12. Returns the index just past the last byte written, so calls can be chained.
        /// </summary>
        private static int PutBytes(long lData, ref byte[] abOutput, int iOutputIndex, int iBytes)
        {
            var ab = BitConverter.GetBytes(lData);	// Assuming INTEL byte ordering on the machine
            int iDataIndex = 0;
            for (; iBytes > 0; iBytes--)
            {
                abOutput[iOutputIndex] = ab[iDataIndex];
                iOutputIndex++;
                iDataIndex++;
            }
            return iOutputIndex;
        }

        /// <summary>
        /// Reads offsets 0, 5, 10 and 17, matching ToByteArray followed by ToGuid, and ignores
        /// bytes past 21. All outputs are set even when it returns false. It returns true only when
        /// all four are positive, so a type value of 0 (no letter, no extension, "Unknown") counts
        /// as not found.
        /// </summary>
        public static bool FromByteArray(ref byte[] abInput, out long lEncodedPostcodeHuisnummer, out long lEncodedRDGeo, out long lBAGId, out int iEncodedDateObjectType)
        {
            if (abInput.Length >= 21)
            {
                int iInput = 0;
                lEncodedPostcodeHuisnummer = GetBytes(abInput, iInput, 5);
                iInput += 5;

                lEncodedRDGeo = GetBytes(abInput, iInput, 5);
                iInput += 5;

                lBAGId = GetBytes(abInput, iInput, 7);
                iInput += 7;

                iEncodedDateObjectType = (int)GetBytes(abInput, iInput, 4);

                return (lEncodedPostcodeHuisnummer > 0 && lEncodedRDGeo > 0 && lBAGId > 0 && iEncodedDateObjectType > 0);
            }

            lEncodedPostcodeHuisnummer = 0;
            lEncodedRDGeo = 0;
            lBAGId = 0;
            iEncodedDateObjectType = 0;
            return false;
        }

        /// <summary>
        /// Little-endian read: starts at the highest byte and shifts each lower byte in, so 0x34,
        /// 0x12 gives 0x1234. Seven bytes at most reach 2^56 - 1, so results stay non-negative.
        /// </summary>
        private static long GetBytes(byte[] abInput, int iInputIndex, int iBytes)
        {
            long lValue = 0;
            for (iBytes--; iBytes >= 0; iBytes--)
            {
                lValue = (lValue << 8) + abInput[iInputIndex + iBytes];
            }
            return lValue;
        }

        //-----------------------------------------------------------------
        #endregion "BAGDataObject decoder"


        //-----------------------------------------------------------------
        #region "Conversions"
        //-----------------------------------------------------------------
        private static double pow(double d, int p)
        {
            double dResult = 1.0;
            for (int i = 0; i < p; i++)
            {
                dResult *= d;
            }
            return dResult;
        }

        const long MAX_5BYTES = 0xFFFFFFFFFF;
        /// <summary>
        /// RD point (155000, 463000), which maps to Lat0/Long0 and back in the conversions below.
        /// </summary>
        private const int x0 = 155000;
        private const int y0 = 463000;
        private const double xyScale = 100000.0; /*Factors for the series to transform lat lon to X Y*/
        private const double Lat0 = 52.1551744; /*Reference position for the transformation*/
        private const double Long0 = 5.38720621;

        /// <summary>
        /// Conversion from Rijksdriehoek (RD) to Latitude/Longitude (Bessel compensated coordinate system).
        /// Error: Max 1.4 cm, Average 0.7 cm.
        /// Based on a Dutch paper, DOI: 10.18174/ngt.v39i1.1436
        /// </summary>
        /// <param name="iX">X-coordinate.</param>
        /// <param name="iY">Y-coordinate.</param>
        /// <param name="dblLatitude">Output of the latitude.</param>
        /// <param name="dblLongitude">Output of the longitude.</param>
        public static void RDToLatLong(int iX, int iY, out double dblLatitude, out double dblLongitude)
        {
            // Outputs stay 0 if the calculation throws.
            dblLatitude = 0;
            dblLongitude = 0;
            try
            {
                // Latitude
                int[] aiLatitudeExponentX = new int[] { 0, 2, 0, 2, 0, 2, 1, 4, 2, 4, 1 };
                int[] aiLatitudeExponentY = new int[] { 1, 0, 2, 1, 3, 2, 0, 0, 3, 1, 1 };
                double[] adLatitudeFactorXY = new double[] { 3235.65389, -32.58297, -0.2475, -0.84978, -0.0655, -0.01709, -0.00738, 0.0053, -0.00039, 0.00033, -0.00012 };

                // Longitude
                int[] aiLongitudeExponentX = new int[] { 1, 1, 1, 3, 1, 3, 0, 3, 1, 0, 2, 5 };
                int[] aiLongitudeExponentY = new int[] { 0, 1, 2, 0, 3, 1, 1, 2, 4, 2, 0, 0 };
                double[] adLongitudeFactorXY = new double[] { 5260.52916, 105.94684, 2.45656, -0.81885, 0.05594, -0.05607, 0.01199, -0.00256, 0.00128, 0.00022, -0.00022, 0.00026 };

                // Factors to reduce X and Y to order 1
                double dblExponentScaleX = ((double)iX - x0) / xyScale;
                double dblExponentScaleY = ((double)iY - y0) / xyScale;

                // Latitude
                double dblLatGraden = 0.0;
                // Each term is factor * dx^ex * dy^ey. No term has both exponents 0, so at the
                // reference point both sums are 0 and the result is exactly Lat0, Long0.
                for (int i = 0; i < aiLatitudeExponentX.Length; ++i)
                {
                    dblLatGraden += adLatitudeFactorXY[i] * pow(dblExponentScaleX, aiLatitudeExponentX[i]) * pow(dblExponentScaleY, aiLatitudeExponentY[i]);
                }

                // Longitude
                double dblLongGraden = 0.0;
                for (int i = 0; i < aiLongitudeExponentX.Length; ++i)
                {
                    dblLongGraden += adLongitudeFactorXY[i] * pow(dblExponentScaleX, aiLongitudeExponentX[i]) * pow(dblExponentScaleY, aiLongitudeExponentY[i]);
                }

                // The series give seconds of arc, and dividing by 3600 turns them into degrees
                // added to the reference.
                dblLatitude = Lat0 + (dblLatGraden / 3600.0);
                dblLongitude = Long0 + (dblLongGraden / 3600.0);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Inverse series of RDToLatLong. No term has both exponents 0, so Lat0/Long0 gives exactly
        /// (155000, 463000). Outputs stay 0 if the calculation throws.
        /// </summary>
        public static void LatLongToRD(double dblLatitude, double dblLongitude, out int iX, out int iY)
        {
            iX = 0;
            iY = 0;
            try
            {
                // X
                int[] aiRdXExponentLatitude = new int[] { 0, 1, 2, 0, 1, 3, 1, 0, 2 };
                int[] aiRdXExponentLongitude = new int[] { 1, 1, 1, 3, 0, 1, 3, 2, 3 };
                double[] adRdXFactorLatLong = new double[] { 190094.945, -11832.228, -114.221, -32.391, -0.705, -2.34, -0.608, -0.008, 0.148 };

                // Y
                int[] aiRdYExponentPhi = new int[] { 1, 0, 2, 1, 3, 0, 2, 1, 0, 1 };
                int[] aiRdYExponentLambda = new int[] { 0, 2, 0, 2, 0, 1, 2, 1, 4, 4 };
                double[] adRdYFactorLatLong = new double[] { 309056.544, 3638.893, 73.077, -157.984, 59.788, 0.433, -6.439, -0.032, 0.092, -0.054 };

                // Factors based on the latitude, longitude in seconds relative to fixed point
                double dblExpFactorLatSec = 0.36 * (dblLatitude - Lat0);
                double dblExpFactorLongSec = 0.36 * (dblLongitude - Long0);

                // X-coordinate
                double dblXDistance = 0.0;
                for (int i = 0; i < aiRdXExponentLatitude.Length; ++i)
                {
                    dblXDistance += adRdXFactorLatLong[i] * pow(dblExpFactorLatSec, aiRdXExponentLatitude[i]) * pow(dblExpFactorLongSec, aiRdXExponentLongitude[i]);
                }

                // Y-coordinate
                double dblYDistance = 0.0;
                for (int i = 0; i < aiRdYExponentPhi.Length; ++i)
                {
                    dblYDistance += adRdYFactorLatLong[i] * pow(dblExpFactorLatSec, aiRdYExponentPhi[i]) * pow(dblExpFactorLongSec, aiRdYExponentLambda[i]);
                }

                // Math.Round uses its default round-half-to-even before the offset is added to the
                // reference point.
                iX = x0 + (int)(Math.Round(dblXDistance));
                iY = y0 + (int)(Math.Round(dblYDistance));

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }
        //-----------------------------------------------------------------
        #endregion "Conversions"
    }
}
