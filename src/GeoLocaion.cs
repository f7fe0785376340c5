/*
 * Computes the great-circle distance between two points using the haversine formula on a sphere of
 * radius 6371 km, then converts it to miles. Also checks that a coordinate pair lies within
 * latitude and longitude bounds and is not at 0,0.
 */
using System;

namespace HomePatrol_Sentinel
{
    static class GeoLocaion
    {
        // returns miles
        internal static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double R = 6371; // Radius of the earth in km
            double dLat = (lat2 - lat1) * Math.PI / 180;
            double dLon = (lon2 - lon1) * Math.PI / 180;
            lat1 = lat1 * Math.PI / 180;
            lat2 = lat2 * Math.PI / 180;

            // The haversine term: a is the square of half the chord length between the points on a
            // unit sphere.
            double a =
                Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                Math.Cos(lat1) * Math.Cos(lat2) *
                Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // c is the central angle in radians. For example, 0° to 1° latitude gives c ≈
            // 0.017453, d ≈ 111.19 km, and ≈ 69.09 miles.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            double d = R * c; // Distance in km
            // 1.609344 km per mile.
            double dm = d / 1.609344d;
            return (dm);
        }

        internal static double Distance(decimal lat1, decimal lon1, decimal lat2, decimal lon2)
        {
            return (Distance((double)lat1, (double)lon1, (double)lat2, (double)lon2));
        }

        public static bool IsValidated(decimal lat1, decimal lon1, decimal range)
        {
            // Magnitudes are used so that either hemisphere passes the same bounds.
            lat1 = Math.Abs(lat1);
            lon1 = Math.Abs(lon1);
            range = Math.Abs(range);

            // A point whose latitude and longitude are both below 0.0001 in magnitude, which is at
            // or near 0,0, is rejected.
            if (lat1 < 0.0001m && lon1 < 0.0001m)
            {
                return (false);
            }
            if (lat1 > 90)
            {
                return (false);
            }
            if (lon1 > 180)
            {
                return (false);
            }
            return (true);
        }
    }
}
