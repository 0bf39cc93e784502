using System;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// Flags: which genders a tee marker is set for.
    /// </summary>
    [Flags]
    public enum GenderMask
    {
        None = 0,
        Male = 1,
        Female = 2,
        Mens = Male,
        Womens = Female,
        All = Male | Female,
    }
}
