/*
 * Turns station pressure against a sea-level reference into an altitude: the pressure ratio raised
 * to the exponent, subtracted from 1 and scaled, gives feet, then meters. Equal pressures give 0,
 * and a lower station pressure gives a positive altitude.
 */
using System;

namespace CyleRa.Compete.Library
{
    public static class PressureAltitude
    {
        public static double GetPressureAltitude(double stationPressureMillibar, double sealevelPressureMillibar)
        {
            const double exponent = 0.19029495718363465;
            const double pressureDifferenceFactor = 145366.45;

            double pressureRatio = stationPressureMillibar / sealevelPressureMillibar;
            double pressureDifference = (1 - Math.Pow(pressureRatio, exponent));
            double altitudeFeet = pressureDifference * pressureDifferenceFactor;
            double altitudeMeters = Units.FeetToMeters(feet: altitudeFeet);
            
            return altitudeMeters;
        }
    }
}
