namespace CyleRa.Compete.Library
{
    /// <summary>
    /// The order in which a matrix's entries are swept.
    /// </summary>
    public enum MatrixDirection
    {
        ByRow,
        ByColumn
    }
}
