namespace CyleRa.Compete.Library
{
    /// <summary>
    /// A distance between two values of one type.
    /// </summary>
    public interface IDistance<in T>
    {
        double Distance(T x, T y);
    }
}
