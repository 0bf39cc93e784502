using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    /// <summary>
    /// A golfer's details at a handicap provider.
    /// </summary>
    public class GolferDetail : GolferBase
    {
    }
}
