namespace CyleRa.Compete.Library
{
    /// <summary>
    /// A distance between a value of one type and a value of another.
    /// </summary>
    public interface IDistance<in T1, in T2>
    {
        double Distance(T1 x, T2 y);
    }
}
