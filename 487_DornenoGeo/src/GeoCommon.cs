/*
 * Parses, validates, converts and encodes coordinates held in flat double arrays of interleaved
 * x,y pairs, with bounding boxes as four values: min x, min y, max x, max y. Text such as
 * bounding-box strings, KML coordinate lists and OpenLayers POLYGON/MULTIPOLYGON geometry is
 * parsed into these arrays. Coordinates are converted in place between long/lat, RD (through
 * GeoBAG) and Web Mercator (through Mercator). Converted polygons are written in a compact base-36
 * form, with each vertex after the first stored as a difference from the one before. The pure
 * helpers share no mutable state; the only static fields are separator tables and WGS84 boxes
 * cached once when the class is first used.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Dorneno.Geo
{
    public class GeoCommon
    {
        public const string BAGXSLT = "bag.xslt";
        public const string BAGXSLT_GOOGLE_API_KEY = "YOUR_GOOGLE_API_KEY";
        public const string BAGXSLT_MAPS_KEY_PREFIX = "maps?key=";
        public const string BAGXSLT_STREETVIEW_KEY_PREFIX = "streetview?key=";

        /// <summary>
        /// Both separators split values, so "4,52 5,53" and "4 52 5 53" give the same flat list in
        /// ParseCoordinatesList and the string overload of Base36Decode.
        /// </summary>
        private static readonly char[] m_acCoordinatesListSeparators = { ' ', ',' };

        /// <summary>
        /// Returns null for null or empty text, for fewer than four numbers, or when any of the
        /// first four values fails to parse.
        /// </summary>
        public static double[] ParseBBoxValues(string sBBox)
        {
            if (string.IsNullOrEmpty(sBBox))
            {
                return null;
            }
            // Remove leading and trailing non-digits
            StringBuilder sbBBox = new StringBuilder(sBBox);
            // The end is trimmed before the start, so text such as "BOX(4.1 52.0,5.2 53.1)" loses
            // its ")" first and then its "BOX(", leaving only the number list.
            while (sbBBox.Length > 0 && !char.IsDigit(sbBBox[sbBBox.Length - 1])) // backwards because else the index would change
            {
                sbBBox.Length--;
            }
            // A leading '-' stops the trim so a negative first value keeps its sign; a trailing
            // '-' or '.' is trimmed because only digits stop the first loop.
            while (sbBBox.Length > 0 && !char.IsDigit(sbBBox[0]) && sbBBox[0] != '-')
            {
                sbBBox.Remove(0, 1);
            }
            double[] adblBBox = GeoCommon.ParseCoordinatesList(sbBBox.ToString(), 4);
            if (adblBBox == null || adblBBox.Length < 4)
            {
                return null;
            }
            // Swaps each axis so min comes before max whatever corner order the text used; for
            // example "5 53 4 52" becomes [4, 52, 5, 53].
            for (int ii = 0; ii < 2; ii++)
            {
                if (adblBBox[ii] > adblBBox[ii + 2])
                {
                    double dblSwap = adblBBox[ii];
                    adblBBox[ii] = adblBBox[ii + 2];
                    adblBBox[ii + 2] = dblSwap;
                }
            }
            return adblBBox;
        }

        public static double[] ParseCoordinatesList (string sCoordinatesList, int iMaxLength=0)
        {
            // Values past iMaxLength are never parsed, so text after them cannot cause a null
            // result.
            string[] asCoordinates = sCoordinatesList.Split(m_acCoordinatesListSeparators, StringSplitOptions.RemoveEmptyEntries);
            // A limit of 0 or less means no limit; a positive limit is capped at the number of
            // values found. An empty list gives an empty array, not null.
            iMaxLength = iMaxLength <= 0 ? asCoordinates.Length : Math.Min(asCoordinates.Length, iMaxLength);
            double[] adblCoordinates = new double[iMaxLength];
            for (int ii = 0; ii < iMaxLength; ii++)
            {
                if (!double.TryParse(asCoordinates[ii], NumberStyles.Number, CultureInfo.InvariantCulture, out adblCoordinates[ii]))
                {
                    return null;
                }
            }
            return adblCoordinates;
        }

        public static double[] ParseKmlCoordinates (StringBuilder sbCoordinates, bool bIgnoreAltitude=true)
        {
            // Splitting on a null char array splits on any whitespace, which separates KML tuples
            // such as "4.1,52.0,0 4.2,52.1,0".
            return ParseKmlCoordinates(sbCoordinates.ToString().Split((char[])null, StringSplitOptions.RemoveEmptyEntries), bIgnoreAltitude);
        }

        public static double[] ParseKmlCoordinates(string sCoordinates, bool bIgnoreAltitude=true)
        {
            return sCoordinates != null ? ParseKmlCoordinates(sCoordinates.Split((char[])null, StringSplitOptions.RemoveEmptyEntries), bIgnoreAltitude) : null;
        }

        /// <summary>
        /// The first accepted tuple fixes the stride: 3 only when altitude is kept and that tuple
        /// has a third value, otherwise 2. Tuples with fewer parts than the stride are skipped, and
        /// one bad number makes the whole result null.
        /// </summary>
        private static double[] ParseKmlCoordinates(string[] asTuples, bool bIgnoreAltitude)
        {
            double[] adblCoordinates = null;
            int iCoordinatesInTuple = 2;
            int iIndex = 0;
            for (int ii = 0; ii < asTuples.Length; ii++)
            {
                string[] sTuple = asTuples[ii].Split(',');
                if (sTuple.Length >= iCoordinatesInTuple)
                {
                    if (adblCoordinates == null)
                    {
                        if (!bIgnoreAltitude && sTuple.Length > 2)
                        {
                            iCoordinatesInTuple = 3;
                        }
                        // Sized for every tuple at the chosen stride; room left by skipped tuples
                        // is trimmed below. If no tuple qualifies the array is never made and null
                        // is returned.
                        adblCoordinates = new double[iCoordinatesInTuple * asTuples.Length];
                    }
                    for (int jj = 0; jj < Math.Min(iCoordinatesInTuple, sTuple.Length); jj++)
                    {
                        if (!double.TryParse(sTuple[jj], NumberStyles.Number, CultureInfo.InvariantCulture, out adblCoordinates[iIndex + jj]))
                        {
                            return null;
                        }
                    }
                    iIndex += iCoordinatesInTuple;
                }
            }
            // Example: "4.1,52.0,0 bad 4.2,52.1,0" with altitude ignored allocates 6 slots, fills
            // 4 and trims to [4.1, 52.0, 4.2, 52.1].
            if (adblCoordinates != null && iIndex < adblCoordinates.Length)
            {
                Array.Resize(ref adblCoordinates, iIndex);
            }
            return adblCoordinates;
        }

        /// <summary>
        /// Even-odd ray test: a horizontal ray from the point toward +x is checked against every
        /// edge, and each crossing flips the result. At least three vertices (six values) are
        /// needed; otherwise the result is false.
        /// </summary>
        public static bool PointInPolygon(double[] adblPoint, double[] adblPolygon)
        {
            if (adblPoint != null && adblPoint.Length >= 2 && adblPolygon != null && adblPolygon.Length >= 6)
            {
                bool bInRange = false;
                int iPolyCoordinates = adblPolygon.Length / 2;
                int ii = 0;
                // jj starts at the last vertex, so the first edge checked joins the last vertex to
                // the first and closes the ring without a repeated end point.
                int jj = iPolyCoordinates - 1;
                while (ii < iPolyCoordinates)
                {
                    double dblX1 = adblPolygon[2 * ii];
                    double dblY1 = adblPolygon[2 * ii + 1];
                    double dblX2 = adblPolygon[2 * jj];
                    double dblY2 = adblPolygon[2 * jj + 1];
                    // The straddle test comes first, so the division only runs when the two y
                    // values differ and is never by zero. The second part asks whether the point
                    // lies left of the edge's x at the point's y.
                    if ((dblY1 > adblPoint[1] != dblY2 > adblPoint[1]) && (adblPoint[0] < (dblX2 - dblX1) * (adblPoint[1] - dblY1) / (dblY2 - dblY1) + dblX1))
                    {
                        bInRange = !bInRange;
                    }
                    // Moves the trailing vertex to the current one and advances ii, so each pass
                    // checks the edge from vertex jj to vertex ii.
                    jj = ii++;
                }
                return bInRange;
            }
            return false;
        }

        /// <summary>
        /// Writes pairs as "x,y x,y" with invariant culture; null gives an empty string.
        /// </summary>
        public static string FormatCoordinatesList (double[] adbCoordinates)
        {
            StringBuilder sbCoordinates = new StringBuilder();
            if (adbCoordinates != null)
            {
                for (int ii = 0; ii < adbCoordinates.Length; ii += 2)
                {
                    if (ii > 0)
                    {
                        sbCoordinates.Append(' ');
                    }
                    sbCoordinates.AppendFormat(CultureInfo.InvariantCulture, "{0},{1}", adbCoordinates[ii], adbCoordinates[ii + 1]);
                }
            }
            return sbCoordinates.ToString();
        }

        /// <summary>
        /// Works in place on a box in RD. Each corner is first held inside the RD range, then
        /// rounded to whole RD units before conversion.
        /// </summary>
        public static void ConvertBBoxFromRDToWGS84(double[] adblBBox)
        {
            for (int iCoordinate = 0; iCoordinate < 3; iCoordinate += 2) // from the lower-left point, constrained to the RD range
            {
                GeoBAG.ConstrainRDCoordinates(ref adblBBox[iCoordinate], ref adblBBox[iCoordinate + 1]);
                // The first out value goes to the even slot; ConvertBBoxFromRDToLongLat differs
                // only in writing these two outputs to the opposite slots.
                GeoBAG.RDToLatLong((int)Math.Round(adblBBox[iCoordinate]), (int)Math.Round(adblBBox[iCoordinate + 1]), out adblBBox[iCoordinate], out adblBBox[iCoordinate + 1]);
            }
        }

        /// <summary>
        /// Clips the WGS84 box to the area RD covers before converting. When there is no overlap it
        /// returns false and leaves the array untouched; otherwise the RD result overwrites the
        /// input.
        /// </summary>
        public static bool ConvertBBoxFromWGS84ToRD(double[] adblBBox)
        {
            double[] adblLimitedBBox = IntersectBBoxWithRD(adblBBox);
            if (adblLimitedBBox != null)
            {
                for (int iCoordinate = 0; iCoordinate < 3; iCoordinate += 2) // from the lower-left point
                {
                    GeoBAG.LatLongToRD(adblLimitedBBox[iCoordinate + 1], adblLimitedBBox[iCoordinate], // flip WGS84 coordinates around
                        out adblBBox[iCoordinate], out adblBBox[iCoordinate + 1]);
                }
                // True only when both converted corners are valid RD coordinates.
                return GeoBAG.ValidRDCoordinates(adblBBox[0], adblBBox[1]) && GeoBAG.ValidRDCoordinates(adblBBox[2], adblBBox[3]);
            }
            return false;
        }

        public static void ConvertBBoxFromRDToLongLat(double[] adblBBox)
        {
            for (int iCoordinate = 0; iCoordinate < 3; iCoordinate += 2) // from the lower-left point, constrained to the RD range
            {
                GeoBAG.ConstrainRDCoordinates(ref adblBBox[iCoordinate], ref adblBBox[iCoordinate + 1]);
                GeoBAG.RDToLatLong((int)Math.Round(adblBBox[iCoordinate]), (int)Math.Round(adblBBox[iCoordinate + 1]), out adblBBox[iCoordinate + 1], out adblBBox[iCoordinate]);
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first match wins. Any pair within ±180/±90 is
        /// classed as LatLong, even if it could also be RD or Mercator. For a four-value box the
        /// midpoint of the two corners gets a second RD check, so a box whose first corner lies
        /// outside the RD range but whose middle lies inside is still classed as RD.
        /// </summary>
        public static EPSG DetectCoordinateSystem(double[] adblTuples)
        {
            if (adblTuples != null && adblTuples.Length >= 2)
            {
                if (ValidCoordinates(adblTuples[0], adblTuples[1], EPSG.LatLong))
                {
                    return EPSG.LatLong;
                }
                if (ValidCoordinates(adblTuples[0], adblTuples[1], EPSG.RD))
                {
                    return EPSG.RD;
                }
                if (adblTuples.Length == 4)
                {
                    double dblX = (adblTuples[0] + adblTuples[2]) / 2, dblY = (adblTuples[1] + adblTuples[3]) / 2;
                    if (ValidCoordinates(dblX, dblY, EPSG.RD))
                    {
                        return EPSG.RD;
                    }
                }
                if (ValidCoordinates(adblTuples[0], adblTuples[1], EPSG.WebMercator))
                {
                    return EPSG.WebMercator;
                }
            }
            return EPSG.NotSet;
        }

        /// <summary>
        /// Zero-width or zero-height boxes pass, because only min &gt; max is rejected. With
        /// EPSG.NotSet only the NaN and order checks apply.
        /// </summary>
        public static bool IsValidBBox (double[] adblBBox, EPSG iEpsg=EPSG.NotSet)
        {
            if (adblBBox != null && adblBBox.Length == 4)
            {
                for (int ii = 0; ii < 4; ii++)
                {
                    if (double.IsNaN(adblBBox[ii]))
                    {
                        return false;
                    }
                }
                if (adblBBox[0] <= adblBBox[2] && adblBBox[1] <= adblBBox[3])
                {
                    return iEpsg == EPSG.NotSet || (ValidCoordinates(adblBBox[0], adblBBox[1], iEpsg) && ValidCoordinates(adblBBox[2], adblBBox[3], iEpsg));
                }
            }
            return false;
        }

        public static bool IsValidBBoxRD(int[] aiBBox)
        {
            // Integer form of IsValidBBox, always checking both corners against the RD range.
            return aiBBox != null && aiBBox.Length == 4 && aiBBox[0] <= aiBBox[2] && aiBBox[1] <= aiBBox[3] &&
                GeoBAG.ValidRDCoordinates(aiBBox[0], aiBBox[1]) && GeoBAG.ValidRDCoordinates(aiBBox[2], aiBBox[3]);
        }

        /// <summary>
        /// For LatLong, x is the longitude (±180) and y the latitude (±90). Any other system value,
        /// including NotSet, accepts every pair that is not NaN.
        /// </summary>
        public static bool ValidCoordinates (double dblX, double dblY, EPSG iEpsg)
        {
            if (!(double.IsNaN(dblX) || double.IsNaN(dblY)))
            {
                switch (iEpsg)
                {
                    case EPSG.LatLong:
                        return Math.Abs(dblX) <= 180 && Math.Abs(dblY) <= 90;
                    case EPSG.RD:
                        return GeoBAG.ValidRDCoordinates(dblX, dblY);
                    case EPSG.WebMercator:
                    case EPSG.OpenLayersMercator:
                        return Mercator.ValidCoordinates(dblX, dblY);
                    default:
                        return true;
                }
            }
            return false;
        }

        public static bool IsValidPoint (double[] adblPoint, EPSG iEpsg=EPSG.NotSet)
        {
            return adblPoint != null && adblPoint.Length == 2 && ValidCoordinates(adblPoint[0], adblPoint[1], iEpsg);
        }

        public static double[] GetBBoxCenter (double[] adblBBox)
        {
            // Null when the box is invalid; for example [4, 52, 6, 54] gives [5, 53].
            return IsValidBBox(adblBBox) ? new double[] { (adblBBox[0] + adblBBox[2]) / 2, (adblBBox[1] + adblBBox[3]) / 2 } : null;
        }

        public static double[] IntersectBBoxes (double[] adblBBox1, double[] adblBBox2)
        {
            // Boxes that only touch count as overlapping and give a box of zero width or height;
            // disjoint or invalid boxes give null.
            if (IsValidBBox(adblBBox1) && IsValidBBox(adblBBox2) &&
                adblBBox1[0] <= adblBBox2[2] && adblBBox1[1] <= adblBBox2[3] && adblBBox1[2] >= adblBBox2[0] && adblBBox1[3] >= adblBBox2[1])
            {
                return new double[] { Math.Max(adblBBox1[0], adblBBox2[0]), Math.Max(adblBBox1[1], adblBBox2[1]),
                    Math.Min(adblBBox1[2], adblBBox2[2]), Math.Min(adblBBox1[3], adblBBox2[3]) };
            }
            return null;
        }

        public static bool BBoxesIntersectRD(int[] aiBBox1, int[] aiBBox2)
        {
            return IsValidBBoxRD(aiBBox1) && IsValidBBoxRD(aiBBox2) &&
                aiBBox1[0] <= aiBBox2[2] && aiBBox1[1] <= aiBBox2[3] && aiBBox1[2] >= aiBBox2[0] && aiBBox1[3] >= aiBBox2[1];
        }

        /// <summary>
        /// Grows adblBBoxToAddTo to cover both boxes. If the target is null or invalid it is
        /// replaced by a copy of the added box, so later growth never writes into the caller's
        /// source array. Returns false, and leaves the target alone, when the box to add is
        /// invalid.
        /// </summary>
        public static bool AddToBBox(double[] adblBBoxToAdd, ref double[] adblBBoxToAddTo, EPSG iEpsg = EPSG.NotSet)
        {
            if (IsValidBBox(adblBBoxToAdd, iEpsg))
            {
                if (IsValidBBox(adblBBoxToAddTo, iEpsg))
                {
                    for (int ii = 0; ii < 2; ii++)
                    {
                        adblBBoxToAddTo[ii] = Math.Min(adblBBoxToAddTo[ii], adblBBoxToAdd[ii]);
                        adblBBoxToAddTo[ii + 2] = Math.Max(adblBBoxToAddTo[ii + 2], adblBBoxToAdd[ii + 2]);
                    }
                }
                else
                {
                    adblBBoxToAddTo = (double[])adblBBoxToAdd.Clone();
                }
                return true;
            }
            return false;
        }

        public static double BBoxSurface(double[] adblBBox)
        {
            // Width times height in the box's own units; 0 for an invalid box.
            return IsValidBBox(adblBBox) ? Math.Abs(adblBBox[2] - adblBBox[0]) * Math.Abs(adblBBox[3] - adblBBox[1]) : 0;
        }

        /// <summary>
        /// Read once when the class is first used. The property below returns this same instance to
        /// every caller.
        /// </summary>
        private static readonly double[] m_MaxRDBoundingBox = GeoBAG.MaxWGS84BoundingBox; // in WGS84

        public static double[] IntersectBBoxWithRD (double[] adblWGS84BBox)
        {
            return IntersectBBoxes(adblWGS84BBox, m_MaxRDBoundingBox);
        }
        public static double[] MaxRDWGS84BBox
        {
            get { return m_MaxRDBoundingBox; }
        }

        /// <summary>
        /// Mercator.MaxWGS84BoundingBox builds a new array on each read, so this field keeps one
        /// shared copy.
        /// </summary>
        private static readonly double[] m_MaxMercatorBoundingBox = Mercator.MaxWGS84BoundingBox; // in WGS84

        public static double[] MaxMercatorBBox
        {
            get { return m_MaxMercatorBoundingBox; }
        }
        public static bool PointInBBox(double[] adblPoint, double[] adblBBox)
        {
            // Edges are inclusive, and no coordinate system is checked.
            return IsValidPoint(adblPoint) && IsValidBBox(adblBBox) &&
                adblPoint[0] >= adblBBox[0] && adblPoint[0] <= adblBBox[2] && adblPoint[1] >= adblBBox[1] && adblPoint[1] <= adblBBox[3];
        }

        /// <summary>
        /// Inclusive test against an RD integer box. The out value is the squared distance to the
        /// box centre, or int.MaxValue when the point is outside or the box is null. Example: box
        /// [0, 0, 10, 10] and point (3, 4) give centre (5, 5) and distance 4 + 1 = 5. The centre
        /// uses integer division.
        /// </summary>
        public static bool PointInBBoxRD(int iX, int iY, int[] aiBBox, out int distanceFromCenterSquared)
        {
            distanceFromCenterSquared = int.MaxValue;
            if (aiBBox != null && iX >= aiBBox[0] && iX <= aiBBox[2] && iY >= aiBBox[1] && iY <= aiBBox[3])
            {
                int iCenterX = (aiBBox[0] + aiBBox[2]) / 2, iCenterY = (aiBBox[1] + aiBBox[3]) / 2;
                distanceFromCenterSquared = (iX - iCenterX) * (iX - iCenterX) + (iY - iCenterY) * (iY - iCenterY);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clips to the RD-covered WGS84 area, then converts the two corners to whole RD units. It
        /// returns "x1 y1 x2 y2", or an empty string when the box lies outside that area.
        /// </summary>
        public static string RDBBoxString (double[] adblWGS84BBox)
        {
            double[] adblLimitedBBox = IntersectBBoxWithRD(adblWGS84BBox);
            if (adblLimitedBBox != null)
            {
                int[] aiRDBBox = new int[4];
                // The odd (latitude) slot is passed first, so each corner's pair is flipped going
                // into the conversion.
                GeoBAG.LatLongToRD(adblLimitedBBox[1], adblLimitedBBox[0], out aiRDBBox[0], out aiRDBBox[1]);
                GeoBAG.LatLongToRD(adblLimitedBBox[3], adblLimitedBBox[2], out aiRDBBox[2], out aiRDBBox[3]);
                return string.Format("{0} {1} {2} {3}", aiRDBBox[0], aiRDBBox[1], aiRDBBox[2], aiRDBBox[3]);
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Converts long/lat pairs in place into the given system. For RD every pair is converted
        /// even after one falls outside the RD range; the result is then false, but the array still
        /// holds all converted values. LatLong only validates and changes nothing. Any other system
        /// returns false.
        /// </summary>
        public static bool FromLongLat(double[] adblLongLat, EPSG iCS)
        {
            if (adblLongLat != null)
            {
                switch (iCS)
                {
                    case EPSG.RD:
                        bool bAllValid = true;
                        for (int ii = 0; ii < adblLongLat.Length; ii += 2)
                        {
                            int iX, iY;
                            GeoBAG.LatLongToRD(adblLongLat[ii + 1], adblLongLat[ii], out iX, out iY);
                            adblLongLat[ii] = iX;
                            adblLongLat[ii + 1] = iY;
                            if (!GeoBAG.ValidRDCoordinates(iX, iY))
                            {
                                bAllValid = false;
                            }
                        }
                        return bAllValid;
                    case EPSG.WebMercator:
                    case EPSG.OpenLayersMercator:
                        return Mercator.FromLongLat(adblLongLat);
                    case EPSG.LatLong:
                        for (int ii = 0; ii < adblLongLat.Length; ii += 2)
                        {
                            if (!ValidCoordinates(adblLongLat[ii], adblLongLat[ii + 1], EPSG.LatLong))
                            {
                                return false;
                            }
                        }
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reverse of FromLongLat, in place. For RD, pairs outside the RD range are left
        /// unconverted, so a false result can mean the array mixes RD and long/lat pairs. Any
        /// system not listed returns false.
        /// </summary>
        public static bool ToLongLat(double[] adblPoints, EPSG iCS)
        {
            if (adblPoints != null)
            {
                switch (iCS)
                {
                    case EPSG.RD:
                        bool bAllValid = true;
                        for (int ii = 0; ii < adblPoints.Length; ii += 2)
                        {
                            if (GeoBAG.ValidRDCoordinates(adblPoints[ii], adblPoints[ii + 1]))
                            {
                                // The first out value is written to the odd slot, so the result is
                                // stored as longitude, latitude.
                                GeoBAG.RDToLatLong(adblPoints[ii], adblPoints[ii + 1], out adblPoints[ii + 1], out adblPoints[ii]);
                            }
                            else
                            {
                                bAllValid = false;
                            }
                        }
                        return bAllValid;
                    case EPSG.WebMercator:
                    case EPSG.OpenLayersMercator:
                        return Mercator.ToLongLat(adblPoints);
                    case EPSG.LatLong:
                        for (int ii = 0; ii < adblPoints.Length; ii += 2)
                        {
                            if (!ValidCoordinates(adblPoints[ii], adblPoints[ii + 1], EPSG.LatLong))
                            {
                                return false;
                            }
                        }
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads OpenLayers text whose type name is everything before the first '(' and must be
        /// exactly "POLYGON" or "MULTIPOLYGON". The geometry is replaced with the
        /// &lt;L&gt;/&lt;M&gt; base-36 form, and its long/lat box is returned. When nothing
        /// converts, the box stays NaN, the text is left unchanged and null is returned.
        /// </summary>
        public static double[] ConvertGeometryFromOpenLayers(EPSG iCS, ref string sGeometry)
        {
            try
            {
                StringBuilder sbConverted = new StringBuilder();
                // NaN marks the box as empty, so AddPointsToBBox seeds it from the first converted
                // point.
                double[] adblWGS84BBox = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
                int iStartPolygon = sGeometry.IndexOf('(');
                // Greater than zero, not zero or more, so text starting with '(' has no type name
                // and is not converted.
                if (iStartPolygon > 0)
                {
                    string sType = sGeometry.Substring(0, iStartPolygon);
                    if (sType == "POLYGON")
                    {
                        ConvertPolygon(iCS, ref sGeometry, iStartPolygon, sGeometry.Length - 1, sbConverted, adblWGS84BBox);
                    }
                    else if (sType == "MULTIPOLYGON")
                    {
                        // Each polygon runs from one '(' to the second ')' of the next "))".
                        // Scanning continues from there until no further "((" ... "))" span is
                        // found.
                        int iConverted = 0, iStartPoly = iStartPolygon, iEndPoly = EndPolygon(ref sGeometry, iStartPoly);
                        while (iEndPoly > 0)
                        {
                            if (ConvertPolygon(iCS, ref sGeometry, iStartPoly, iEndPoly, sbConverted, adblWGS84BBox) > 0)
                            {
                                iConverted++;
                            }
                            iStartPoly = StartNextPolygon(ref sGeometry, iEndPoly);
                            iEndPoly = EndPolygon(ref sGeometry, iStartPoly);
                        }
                        // The <M> wrapper is added only when at least two polygons produced
                        // output; a single one stays a plain <L> list.
                        if (iConverted > 1)
                        {
                            sbConverted.Insert(0, "<M>"); // marks a multi polygon
                            sbConverted.Append("</M>");
                        }
                    }
                }
                if (IsValidBBox(adblWGS84BBox, EPSG.LatLong))
                {
                    sGeometry = sbConverted.ToString();
                    return adblWGS84BBox;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        private static int StartNextPolygon (ref string sGeometry, int iEndPolygon)
        {
            // Index of the next '(' after the end of the previous polygon, or -1 once the scan has
            // ended.
            return iEndPolygon > 0 ? sGeometry.IndexOf('(', iEndPolygon) : -1;
        }

        /// <summary>
        /// Returns the index of the second ')' of the next "))" at or after the start, or -1 when
        /// the start is negative or none is found.
        /// </summary>
        private static int EndPolygon (ref string sGeometry, int iStartPolygon)
        {
            if (iStartPolygon >= 0)
            {
                int iEndPolygon = sGeometry.IndexOf("))", iStartPolygon);
                if (iEndPolygon > 0)
                {
                    return iEndPolygon + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// 5,000,000 units per degree. The offsets shift longitude by 900,000,000 and latitude by
        /// 450,000,000 so encoded values are never negative. The largest, 360 × 5,000,000 =
        /// 1,800,000,000, still fits in an int.
        /// </summary>
        private const int BASE36ENCODINGPRECISION = 5000000,
            BASE36OFFSETLONGITUDE = 180 * BASE36ENCODINGPRECISION, BASE36OFFSETLATITUDE = 90 * BASE36ENCODINGPRECISION;
        private const string BASE36DIGITS = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const int BASE36RADIX = 36;
        /// <summary>
        /// 36^6 = 2,176,782,336 exceeds 1,800,000,000, so six digits hold any offset coordinate.
        /// </summary>
        private const int BASE36PADLENGTH = 6;
        /// <summary>
        /// Repeated division by 36, placing each remainder digit in front. Example: 100 gives
        /// remainder 28 ('S') and quotient 2, so the result is "2S". Negative values get a leading
        /// '-'.
        /// </summary>
        public static string ToBase36(int i)
        {
            if(i == 0)
            {
                return "0";
            }
            StringBuilder sbBase36 = new StringBuilder();
            bool bNegative = false;
            if (i < 0)
            {
                bNegative = true;
                i = -i;
            }
            while (i != 0)
            {
                int iRem = (int)(i % BASE36RADIX);
                i /= BASE36RADIX;
                sbBase36.Insert(0, BASE36DIGITS[iRem]);
            }
            if (bNegative)
            {
                sbBase36.Insert(0, '-');
            }
            return sbBase36.ToString();
        }

        /// <summary>
        /// A '-' anywhere makes the result negative, and characters outside the upper-case digit
        /// set are skipped rather than rejected. Leading zeros add nothing, so padded and unpadded
        /// text decode the same; "2S" gives 2 × 36 + 28 = 100.
        /// </summary>
        public static int FromBase36(string s)
        {
            int iResult = 0;
            bool bNegative = false;
            foreach (char c in s)
            {
                if (c == '-')
                {
                    bNegative = true;
                }
                else
                {
                    int iIndex = BASE36DIGITS.IndexOf(c);
                    if (iIndex >= 0)
                    {
                        iResult = BASE36RADIX * iResult + iIndex;
                    }
                }
            }
            return bNegative ? -iResult : iResult;
        }

        public static StringBuilder ToTupleList(double[] adblOutline, int iPrecision)
        {
            StringBuilder sbCoordinates = new StringBuilder();
            for (int ii = 0; ii < adblOutline.Length; ii++)
            {
                if (ii > 0)
                {
                    // Separators alternate: ',' before an odd index joins x to y, and ' ' before
                    // an even index starts the next pair, giving "x,y x,y" rounded to iPrecision
                    // decimals.
                    sbCoordinates.Append((ii & 1) == 0 ? ' ' : ',');
                }
                sbCoordinates.Append(Math.Round(adblOutline[ii], iPrecision).ToString(CultureInfo.InvariantCulture));
            }
            return sbCoordinates;
        }

        /// <summary>
        /// Emits "&lt;L&gt;" with the first converted vertex in absolute base 36, then ",dx dy" for
        /// each later one. Tuples run from two characters past the start (past "((" for a POLYGON)
        /// up to the next ',' or ')'. The scan stops at the first ')' because the following
        /// separator leaves an empty span. Returns the number of vertices written, and "&lt;/L&gt;"
        /// is added only if there was at least one.
        /// </summary>
        private static int ConvertPolygon(EPSG iCS, ref string sGeometry, int iStartGeometryData, int iEndGeoMetryData, StringBuilder sbConverted, double[] adblWGS84BBox)
        {
            int iConvertedTuples = 0;
            int[] aiPrev = null, aiTuple = new int[2];
            int iIndexTupleStart = iStartGeometryData + 2, iIndexTupleEnd = EndTuple(ref sGeometry, iIndexTupleStart);
            while (iIndexTupleStart < iEndGeoMetryData && iIndexTupleEnd > iIndexTupleStart)
            {
                if (ConvertTuple(iCS, sGeometry.Substring(iIndexTupleStart, iIndexTupleEnd - iIndexTupleStart), adblWGS84BBox, aiTuple))
                {
                    if (aiPrev == null)
                    {
                        // A copy, because aiTuple is overwritten below by the encoded differences
                        // and by the next ConvertTuple call, while aiPrev must keep absolute
                        // values.
                        aiPrev = (int[])aiTuple.Clone();
                        sbConverted.Append("<L>");
                        sbConverted.AppendFormat("{0} {1}", ToBase36(aiTuple[0]), ToBase36(aiTuple[1]));
                        iConvertedTuples++;
                    }
                    else
                    {
                        for (int iCoordinate = 0; iCoordinate < 2; iCoordinate++)
                        {
                            int iDiff = aiTuple[iCoordinate] - aiPrev[iCoordinate];
                            aiPrev[iCoordinate] = aiTuple[iCoordinate];
                            // The magnitude is shifted left and the low bit holds the sign: a
                            // difference of +3 becomes 6 and -3 becomes 7.
                            aiTuple[iCoordinate] = (Math.Abs(iDiff) << 1) + (iDiff < 0 ? 1 : 0); // encode negative by appending bit at least significant position
                        }
                        // A vertex equal to the previous one after scaling gives 0 0 and is
                        // dropped. Tuples that fail to convert are skipped too, so the next
                        // difference is taken from the last vertex written.
                        if (aiTuple[0] != 0 || aiTuple[1] != 0)
                        {
                            sbConverted.Append(',');
                            sbConverted.AppendFormat("{0} {1}", ToBase36(aiTuple[0]), ToBase36(aiTuple[1]));
                            iConvertedTuples++;
                        }
                    }
                }
                iIndexTupleStart = iIndexTupleEnd + 1;
                iIndexTupleEnd = EndTuple(ref sGeometry, iIndexTupleStart);
            }
            if (iConvertedTuples > 0)
            {
                sbConverted.Append("</L>");
            }
            return iConvertedTuples;
        }

        /// <summary>
        /// Parses the first two space-separated numbers of a WKT tuple, converts them to long/lat
        /// from iCS, widens the WGS84 box and writes the scaled, offset integers into aiTuple.
        /// Returns false on bad text or a failed conversion, and then the box is unchanged.
        /// </summary>
        private static bool ConvertTuple(EPSG iCS, string sTuple, double[] adblWGS84BBox, int[] aiTuple)
        {
            try
            {
                string[] asTuple = sTuple.Split(' ');
                if (asTuple.Length >= 2)
                {
                    double[] adblTuple = new double[2];
                    for (int ii = 0; ii < 2; ii++)
                    {
                        if (!double.TryParse(asTuple[ii], NumberStyles.Number, CultureInfo.InvariantCulture, out adblTuple[ii]))
                        {
                            return false;
                        }
                    }
                    if (ToLongLat(adblTuple, iCS))
                    {
                        AddPointsToBBox(adblTuple, adblWGS84BBox);
                        for (int ii = 0; ii < 2; ii++)
                        {
                            // Example: longitude 4.9 becomes 4.9 × 5,000,000 + 900,000,000 =
                            // 924,500,000.
                            aiTuple[ii] = (int)Math.Round(BASE36ENCODINGPRECISION * adblTuple[ii]) + (ii == 0 ? BASE36OFFSETLONGITUDE: BASE36OFFSETLATITUDE);
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Reads the input as x,y pairs. A NaN in the box's first slot seeds all four values from
        /// the first pair; later pairs widen min and max. For example, a NaN box plus [4, 52, 5,
        /// 51] gives [4, 51, 5, 52].
        /// </summary>
        public static void AddPointsToBBox(double[] adblPointsToAdd, double[] adblBBox)
        {
            for (int ii = 0; ii < adblPointsToAdd.Length; ii++)
            {
                if (ii == 0 && double.IsNaN(adblBBox[0]))
                {
                    for (int jj = 0; jj < 2; jj++)
                    {
                        adblBBox[jj] = adblPointsToAdd[ii];
                        adblBBox[jj + 2] = adblPointsToAdd[ii];
                        if (jj == 0)
                        {
                            // ii is advanced inside the pair loop so jj 0 reads x and jj 1 reads
                            // y; the outer ii++ then moves on to the next pair.
                            ii++;
                        }
                    }
                }
                else
                {
                    for (int jj = 0; jj < 2 && ii < adblPointsToAdd.Length; jj++)
                    {
                        adblBBox[jj] = Math.Min(adblPointsToAdd[ii], adblBBox[jj]);
                        adblBBox[jj + 2] = Math.Max(adblPointsToAdd[ii], adblBBox[jj + 2]);
                        if (jj == 0)
                        {
                            ii++;
                        }
                    }
                }
            }
        }
        private static readonly char[] m_acEndTupleChars = new char[] { ',', ')' };

        private static int EndTuple (ref string sGeometry, int iStartTuple)
        {
            int iEndTuple = sGeometry.IndexOfAny(m_acEndTupleChars, iStartTuple);
            // Falls back to the string length so the caller's end test stops the scan when no ','
            // or ')' remains.
            return iEndTuple >= 0 ? iEndTuple : sGeometry.Length;
        }

        /// <summary>
        /// Scales each value like ConvertTuple, with even indexes taking the longitude offset.
        /// Differential keeps the first pair absolute and stores later values as sign-in-low-bit
        /// differences from the previous value on the same axis. LeadingZeros pads each result to
        /// six digits. Returns null for null input or when an exception is traced.
        /// </summary>
        public static string[] Base36Encode (double[] adblCoordinates, Base36Encoding enc)
        {
            try
            {
                if (adblCoordinates != null)
                {
                    string[] asResult = new string[adblCoordinates.Length];
                    int[] aiPrev = enc == Base36Encoding.Differential ? new int[2] : null;
                    for (int ii = 0; ii < adblCoordinates.Length; ii++)
                    {
                        int iCoordinateIndex = ii % 2, iEncoded = (int)Math.Round(BASE36ENCODINGPRECISION * adblCoordinates[ii]) + (iCoordinateIndex == 0 ? BASE36OFFSETLONGITUDE : BASE36OFFSETLATITUDE);
                        if (enc == Base36Encoding.Differential)
                        {
                            // The first two values, the first pair, have nothing to compare with
                            // and are encoded absolute; aiPrev is still updated for them.
                            int iDiff = ii > 1 ? iEncoded - aiPrev[iCoordinateIndex] : 0;
                            aiPrev[iCoordinateIndex] = iEncoded;
                            if (ii > 1)
                            {
                                iEncoded = (Math.Abs(iDiff) << 1) + (iDiff < 0 ? 1 : 0); // encode negative by appending bit at least significant position
                            }
                        }
                        asResult[ii] = ToBase36(iEncoded);
                        if (enc == Base36Encoding.LeadingZeros && asResult[ii].Length < BASE36PADLENGTH)
                        {
                            asResult[ii] = asResult[ii].PadLeft(BASE36PADLENGTH, '0');
                        }
                    }
                    return asResult;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Reverses Base36Encode for the same encoding value. In Differential mode, each value
        /// after the first pair is rebuilt by adding its decoded difference to the previous
        /// absolute value on that axis. Then the offset is removed and the result is divided by the
        /// precision.
        /// </summary>
        public static double[] Base36Decode(string[] asBase36Coordinates, Base36Encoding enc)
        {
            try
            {
                if (asBase36Coordinates != null)
                {
                    int[] aiPrev = enc == Base36Encoding.Differential ? new int[2] : null;
                    double[] adblDecoded = new double[asBase36Coordinates.Length];
                    for (int ii = 0; ii < asBase36Coordinates.Length; ii++)
                    {
                        int iCoordinateIndex = ii % 2, iDecoded = FromBase36(asBase36Coordinates[ii]);
                        if (enc == Base36Encoding.Differential)
                        {
                            if (ii > 1)
                            {
                                // Example: 7 gives magnitude 3, and its set low bit makes the
                                // difference -3.
                                int iDiff = iDecoded >> 1; // drop sign bit
                                if (iDecoded % 2 == 1)
                                {
                                    iDiff = -iDiff;
                                }
                                iDecoded = aiPrev[iCoordinateIndex] + iDiff;
                            }
                            aiPrev[iCoordinateIndex] = iDecoded;
                        }
                        iDecoded -= iCoordinateIndex == 0 ? BASE36OFFSETLONGITUDE : BASE36OFFSETLATITUDE;
                        adblDecoded[ii] = iDecoded / (double)BASE36ENCODINGPRECISION;
                    }
                    return adblDecoded;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Splits on spaces and commas, so "a,b c,d" and "a b c d" decode alike.
        /// </summary>
        public static double[] Base36Decode(string sBase36CoordinatesList, Base36Encoding enc)
        {
            return Base36Decode(sBase36CoordinatesList.Split(m_acCoordinatesListSeparators, StringSplitOptions.RemoveEmptyEntries), enc);
        }
    }
}
