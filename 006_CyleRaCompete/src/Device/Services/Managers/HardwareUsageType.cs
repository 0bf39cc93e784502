/*
 * Names two modes of hardware use: default and course play.
 */
namespace CyleRa.Compete.Device.Services.Managers
{
    public enum HardwareUsageType
    {
        Default,
        CoursePlay,
    }
}
