/*
 * Holds a map view's center coordinate, heading, altitude and zoom level as a mutable struct,
 * copied on assignment.
 */
using CyleRa.Compete.Library;

namespace CyleRa.Compete.CoursePlay.ViewModels;

public struct MapViewPort
{
    public Coordinate Center { get; set; }
    public double Heading { get; set; }
    public double Altitude { get; set; }
    public double ZoomLevel { get; set; }
}
