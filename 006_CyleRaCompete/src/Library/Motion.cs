/*
 * Plain mutable value types for three-axis acceleration, attitude as roll/pitch/yaw plus
 * quaternion components, and three-axis rotation. Nothing converts units, and nothing keeps the
 * two attitude forms consistent with each other.
 */
namespace CyleRa.Compete.Library
{
    public struct Acceleration
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public struct Attitude
    {
        public double Roll { get; set; }
        public double Pitch { get; set; }
        public double Yaw { get; set; }
        public double QuaternionX { get; set; }
        public double QuaternionY { get; set; }
        public double QuaternionZ { get; set; }
        public double QuaternionW { get; set; }
    }

    public struct Rotation
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
