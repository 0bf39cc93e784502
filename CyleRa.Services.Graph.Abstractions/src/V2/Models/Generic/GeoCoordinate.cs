using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Generic
{
    /// <summary>
    /// A point given by latitude and longitude in degrees.
    /// </summary>
    public class GeoCoordinate
    {
        public float Lat { get; set; }
        public float Lon { get; set; }
    }
}
