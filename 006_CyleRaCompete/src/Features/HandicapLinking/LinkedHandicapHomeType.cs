namespace CyleRa.Compete.Features.HandicapLinking
{
    /// <summary>
    /// The action a <see cref="LinkedHandicapHomeItem"/> tile stands for.
    /// </summary>
    public enum LinkedHandicapHomeType
    {
        PostScore,
        RevisionHistory,
        GolferLookup
    }
}
