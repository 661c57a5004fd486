/*
 * Converts angles between degrees and radians by multiplying with precomputed constant factors.
 */
using System;

namespace VeldaZa.Tools
{
    public class MathTools
    {
        /// <summary>
        /// For example, Math.PI radians times R2D gives 180 degrees.
        /// </summary>
        protected const double R2D = 180.0 / Math.PI;
        protected const double D2R = Math.PI / 180.0;


        public static double Degrees2Radians(double deg)
        {
            return D2R * deg;
        }

        public static double Radians2Degrees(double rad)
        {
            return R2D * rad;
        }
    }
}
