namespace CyleRa.Compete.Library
{
    /// <summary>
    /// The place of an item in a sectioned list: its row within its section.
    /// </summary>
    public class IndexPath
    {
        public IndexPath(int row, int section)
        {
            Row = row;
            Section = section;
        }

        public int Row { get; }

        public int Section { get; }

        public override string ToString() => $"{Section}.{Row}";
    }
}
