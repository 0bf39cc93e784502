/*
 * Degree-angle helpers that rotate by a given amount and then normalize through DegreesNormalize.
 * Normalizing adds 360 and takes the remainder, so any angle of -360 or more lands in [0, 360):
 * -90 gives 270, and 450 gives 90.
 */
namespace CyleRa.Compete.Library
{
    public static class AngleMath
    {
        public static double DegreesRotateBy(this double angle, double degrees)
        {
            return (angle + degrees).DegreesNormalize();
        }
        
        public static double DegreesRotateRight(this double angle)
        {
            return angle.DegreesRotateBy(degrees: 90);
        }

        public static double DegreesRotateLeft(this double angle)
        {
            return angle.DegreesRotateBy(degrees: -90);
        }
        
        public static double DegreesInvert(this double angle)
        {
            return angle.DegreesRotateBy(degrees: 180);
        }

        public static double DegreesNormalize(this double angle)
        {
            const int full = 360;
            
            return ((angle + full) % full);
        }
    }
}
