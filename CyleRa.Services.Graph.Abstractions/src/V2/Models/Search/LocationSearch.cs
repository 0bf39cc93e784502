/*
 * Latitude and longitude of a point as doubles, each 0 unless set.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    public class LocationSearch
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
