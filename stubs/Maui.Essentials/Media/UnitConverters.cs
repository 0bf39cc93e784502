// Stands in for Microsoft.Maui.Media.UnitConverters: the angle conversions the code calls.
using System;

namespace Microsoft.Maui.Media
{
    public static class UnitConverters
    {
        public static double DegreesToRadians(double degrees) => degrees * Math.PI / 180.0;

        public static double RadiansToDegrees(double radians) => radians * 180.0 / Math.PI;
    }
}
