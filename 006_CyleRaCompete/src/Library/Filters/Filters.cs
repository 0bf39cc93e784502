/*
 * Single-step exponential filters: the low-pass blends the new input and the previous output by
 * alpha, and the high-pass returns the input minus that blend.
 */
namespace CyleRa.Compete.Library.Filters
{
    public static class Filters
    {
        public static double LowPassFilter(double previous_output, double new_input, double alpha)
        {
            return new_input * alpha + previous_output * (1.0 - alpha);
        }

        public static double HighPassFilter(double previous_output, double new_input, double alpha)
        {
            return new_input - (new_input * alpha + previous_output * (1.0 - alpha));
        }
    }
}
