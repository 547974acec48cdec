/*
 * Converts long/lat pairs in flat arrays, in place, to and from spherical Web Mercator metres, and
 * supplies the range checks and WGS84 box that GeoCommon uses for the Mercator systems. Both
 * conversions clamp latitudes beyond the limits and report this with a false result instead of
 * failing.
 */
using System;

namespace Dorneno.Geo
{
    public class Mercator
    {
        private const double smRadius = 6378136.98;
        /// <summary>
        /// The sphere's circumference, about 40,075,016 m, used as the outer bound for y.
        /// </summary>
        private const double smRange = smRadius * 2 * Math.PI;
        /// <summary>
        /// Metres per degree along the equator on this sphere: the radius times π / 180.
        /// </summary>
        private const double smLonToX = 111319.49044420772; // for 1 degree of longitude
        private const double smRadiansOverDegrees = Math.PI / 180.0;

        private const double MAXLATITUDE = 86;  // not +-90 because mercator projection doesn't cover poles however close.
        private const double MAXLONGITUDE = 180.00001; // rounding errors

        public static bool FromLongLat (double[] adblLongLat)
        {
            if (adblLongLat != null)
            {
                bool bAllValid = true;
                for (int ii = 0; ii < adblLongLat.Length; ii += 2)
                {
                    // x is linear in longitude, so 1 degree becomes 111,319.49 m.
                    adblLongLat[ii] *= smLonToX;
                    if (adblLongLat[ii + 1] > MAXLATITUDE)
                    {
                        adblLongLat[ii + 1] = smRange;
                        bAllValid = false;
                    }
                    else if (adblLongLat[ii + 1] < -MAXLATITUDE)
                    {
                        adblLongLat[ii + 1] = -smRange;
                        bAllValid = false;
                    }
                    else
                    {
                        double dblRadians = adblLongLat[ii + 1] * smRadiansOverDegrees;
                        // y = R · ln(tan φ + sec φ); latitude 0 gives ln(1) = 0, so y is 0.
                        dblRadians = Math.Log(Math.Tan(dblRadians) + 1 / Math.Cos(dblRadians), Math.E);
                        adblLongLat[ii + 1] = dblRadians * smRadius;
                    }
                    // Rounded to two decimals, which is whole centimetres.
                    adblLongLat[ii] = Math.Round(adblLongLat[ii], 2);
                    adblLongLat[ii + 1] = Math.Round(adblLongLat[ii + 1], 2);
                }
                return bAllValid;
            }
            return false;
        }

        public static bool ToLongLat(double[] adblMercator)
        {
            if (adblMercator != null)
            {
                bool bAllValid = true;
                for (int ii = 0; ii < adblMercator.Length; ii += 2)
                {
                    adblMercator[ii] /= smLonToX;
                    // An out-of-range longitude is still converted, and only flagged through the
                    // return value.
                    if (Math.Abs(adblMercator[ii]) > MAXLONGITUDE)
                    {
                        bAllValid = false;
                    }
                    if (adblMercator[ii + 1] > smRange)
                    {
                        adblMercator[ii + 1] = MAXLATITUDE;
                        bAllValid = false;
                    }
                    else if (adblMercator[ii + 1] < -smRange)
                    {
                        adblMercator[ii + 1] = -MAXLATITUDE;
                        bAllValid = false;
                    }
                    else
                    {
                        // Inverse of the forward formula; y = 0 gives π/2 − 2·atan(1) = 0 degrees.
                        double dblRadians = (Math.PI / 2) - 2 * Math.Atan(Math.Exp(-adblMercator[ii + 1] / smRadius));
                        adblMercator[ii + 1] = dblRadians / smRadiansOverDegrees;
                    }
                }
                return bAllValid;
            }
            return false;
        }

        internal static bool ValidCoordinates(double dblX, double dblY)
        {
            return !(double.IsNaN(dblX) || double.IsNaN(dblY))
                && Math.Abs(dblY) <= smRange && Math.Abs(dblX) <= MAXLONGITUDE * smLonToX;
        }

        /// <summary>
        /// Builds a new array on each read, so callers may change it freely.
        /// </summary>
        internal static double[] MaxWGS84BoundingBox
        {
            get { return new double[] { -180, -MAXLATITUDE, 180, MAXLATITUDE }; }
        }
    }
}
