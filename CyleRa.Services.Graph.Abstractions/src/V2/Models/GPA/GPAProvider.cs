using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA
{
    /// <summary>
    /// A handicap provider golfers can link.
    /// </summary>
    public class GPAProvider
    {
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
    }
}
