/*
 * Loads postcode-digit bounding boxes in RD coordinates from an embedded tab-separated resource
 * into one shared list, once, in the static constructor, and answers spatial lookups against that
 * list. The point lookup converts a WGS84 point to RD through GeoBAG and keeps the containing
 * entry with the smallest range value that PointInBBoxRD reports. The box lookup converts a WGS84
 * box to RD and collects every entry whose box intersects it. Both lookups fill one reused
 * four-int array through CopyToBoundingBox, and any exception is traced and turned into a null
 * result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Dorneno.Geo
{
    public class PostcodeGeo
    {
        public string PostcodeDigits;
        public int RdXMin;
        public int RdXMax;
        public int RdYMin;
        public int RdYMax;
        private const string RESOURCENAME = "Dorneno.Geo.Resources.postcodegeo.txt";
        /// <summary>
        /// Filled only by the static constructor; lines that fail to parse are skipped, and the
        /// list stays empty when the resource is absent.
        /// </summary>
        public static readonly List<PostcodeGeo> PostcodeGeos;

        static PostcodeGeo()
        {
            PostcodeGeos = new List<PostcodeGeo>();
            try
            {
                using ( Stream resourceStream = typeof(PostcodeGeo).Assembly.GetManifestResourceStream(RESOURCENAME) )
                {
                    // GetManifestResourceStream returns null when no resource has this name, so
                    // loading is skipped rather than failing.
                    if ( resourceStream != null )
                    {
                        using ( StreamReader reader = new StreamReader(resourceStream) )
                        {
                            while ( !reader.EndOfStream )
                            {
                                PostcodeGeo value = FromText(reader.ReadLine());
                                if ( value != null )
                                {
                                    PostcodeGeos.Add(value);
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception exc )
            {
                // An exception part way through reading stops loading but keeps the entries
                // already added.
                Trace.Write(exc);
            }
        }

        /// <summary>
        /// Keeps a line only when it starts with a digit, has at least five tab fields and a first
        /// field of exactly four characters; for example "1234\t100\t200\t300\t400" gives X 100–200
        /// and Y 300–400, and extra fields are ignored. A non-numeric coordinate throws in
        /// Convert.ToInt32, is traced, and yields null.
        /// </summary>
        private static PostcodeGeo FromText(string sLine)
        {
            try
            {
                if ( !string.IsNullOrEmpty(sLine) && char.IsDigit(sLine[0]) )
                {
                    string[] sLines = sLine.Split(new []{ '\t' });
                    if ( sLines.Length > 4 && sLines[0].Length == 4 )
                    {
                        return new PostcodeGeo()
                               {
                                   PostcodeDigits = sLines[0],
                                   RdXMin = Convert.ToInt32(sLines[1]),
                                   RdXMax = Convert.ToInt32(sLines[2]),
                                   RdYMin = Convert.ToInt32(sLines[3]),
                                   RdYMax = Convert.ToInt32(sLines[4])
                               };
                    }
                }
            }
            catch ( Exception exc )
            {
                Trace.Write(exc);
            }
            return null;
        }

        // Find Postcode range (cijfers) for a point
        public static string PostcodeRangeForPoint(double numXLng, double numYLat)
        {
            try
            {
                int sX, sY;
                // Latitude is passed before longitude here, the reverse of this method's parameter
                // order.
                GeoBAG.LatLongToRD(numYLat, numXLng, out sX, out sY);
                if ( GeoBAG.ValidRDCoordinates(sX, sY) )
                {
                    int[] geoBBox = new int[4];
                    string sPostcodeRange = null;
                    int numSmallestRange = int.MaxValue;
                    foreach ( PostcodeGeo postcodeGeo in PostcodeGeos )
                    {
                        postcodeGeo.CopyToBoundingBox(geoBBox);
                        int numRange;
                        if ( GeoCommon.PointInBBoxRD(sX, sY, geoBBox, out numRange) )
                        {
                            // Strict less-than means that, on equal range values, the earlier
                            // entry in list order wins.
                            if ( numRange < numSmallestRange )
                            {
                                sPostcodeRange = postcodeGeo.PostcodeDigits;
                                numSmallestRange = numRange;
                            }
                        }
                    }
                    // Null when no entry contains the point; invalid RD coordinates fall through
                    // to the null at the end.
                    return sPostcodeRange;
                }
            }
            catch ( Exception exc )
            {
                Trace.Write(exc);
            }
            return null;
        }

        // try get Postcodes in BBox
        public static List<string> PostcodeRangesForBBox(double dblLngWest, double dblLngEast, double dblLatSouth, double dblLatNorth)
        {
            try
            {
                // West, south, east, north matches the xMin, yMin, xMax, yMax order that
                // CopyToBoundingBox writes.
                double[] dblBBox =
                {
                    dblLngWest, dblLatSouth, dblLngEast, dblLatNorth
                };
                if ( GeoCommon.IsValidBBox(dblBBox, EPSG.LatLong) )
                {
                    if ( GeoCommon.ConvertBBoxFromWGS84ToRD(dblBBox) )
                    {
                        List<string> postcodeDigits = new List<string>();
                        // The converted doubles are rounded by Convert.ToInt32, which sends halves
                        // to the nearest even integer, so 2.5 becomes 2.
                        int[] brkBBox =
                        {
                            Convert.ToInt32(dblBBox[0]), Convert.ToInt32(dblBBox[1]), Convert.ToInt32(dblBBox[2]), Convert.ToInt32(dblBBox[3])
                        };
                        int[] postcodeBBox = new int[4];
                        foreach ( PostcodeGeo postcodeGeo in PostcodeGeos )
                        {
                            postcodeGeo.CopyToBoundingBox(postcodeBBox);
                            if ( GeoCommon.BBoxesIntersectRD(brkBBox, postcodeBBox) )
                            {
                                postcodeDigits.Add(postcodeGeo.PostcodeDigits);
                            }
                        }
                        // Empty when nothing intersects; null only when the box is invalid,
                        // conversion fails, or an exception occurs.
                        return postcodeDigits;
                    }
                }
            }
            catch ( Exception exc )
            {
                Trace.Write(exc);
            }
            return null;
        }

        /// <summary>
        /// The array must hold at least four elements; callers reuse one array across the whole
        /// loop.
        /// </summary>
        private void CopyToBoundingBox(int[] postcodeBBox)
        {
            postcodeBBox[0] = RdXMin;
            postcodeBBox[1] = RdYMin;
            postcodeBBox[2] = RdXMax;
            postcodeBBox[3] = RdYMax;
        }
    }
}
