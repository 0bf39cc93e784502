/*
 * Builds an approximate outline of a golf hole as a six-point polygon from its tee, fairway and
 * green centres, and can widen it with extra feature positions through a convex hull. The
 * HoleFeature overload pulls out the coordinates and calls the three-coordinate overload. That
 * overload first repairs an unusable fairway centre, then measures the bend at the fairway and
 * offsets corner points around the tees, the fairway and the green. Points use latitude as the
 * first component and longitude as the second.
 */
using System;
using System.Collections.Generic;
using CyleRa.Compete.Library;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Compete.Services.CoursePlay.Util;

using Coordinate = CyleRa.Compete.Library.Coordinate;
using System.Linq;
using System.Collections.Immutable;

namespace CyleRa.Compete.Services.AutoScoring.Util
{
    public static class HoleGeometry
    {
        public static Polygon2D? GetPolygonFromFeatures(HoleFeature holeFeatures)
        {
            if (holeFeatures == null) { return null; }

            Coordinate tee = holeFeatures.TeeBox.GetCoordinate();
            Coordinate green = holeFeatures.GreenCenter.GetCoordinate();
            // A missing fairway falls back to the green. CorrectFairwayCenter then replaces it
            // with the tee-green midpoint, because its distance to the green is under 1.
            Coordinate fairway = holeFeatures.Fairway?.GetCoordinate() ?? green;

            // Create hole polygon
            var holePolygon = GetPolygonFromFeatures(tee, fairway, green);

            // Enlarge hole polygon based on specified features
            if ((holeFeatures.OtherFeatures?.Count ?? 0) > 0)
            {
                // The six outline points are kept and the extra features are added, so the hull
                // always covers the basic outline.
                IList<Point2D> points = new List<Point2D>(holePolygon.Points);
                foreach (var entry in holeFeatures.OtherFeatures)
                {
                    points.Add(entry.GetCoordinate().ToPoint());
                }

                // Create convex hull and rebuild the polygon from its points
                points = ConvexHull.CreateConvexHull(points);
                holePolygon = new Polygon2D(points.ToArray());
            }

            return holePolygon;
        }

        public static Polygon2D GetPolygonFromFeatures(Coordinate teesCenter, Coordinate fairwayCenter, Coordinate greensCenter)
        {

            // Define coordinate points as coordinates
            Coordinate teesCrd = teesCenter;
            Coordinate fairwayCrd = CorrectFairwayCenter(teesCenter, fairwayCenter, greensCenter);
            Coordinate greensCrd = greensCenter;

            // Coordinate to Vector
            Vector toTeesVec = new Vector(teesCrd.Latitude - fairwayCrd.Latitude, teesCrd.Longitude - fairwayCrd.Longitude);
            Vector toGreensVec = new Vector(greensCrd.Latitude - fairwayCrd.Latitude, greensCrd.Longitude - fairwayCrd.Longitude);

            // This is the angle at the fairway between the directions to the tees and to the
            // green. The cosine is clamped to [-1, 1] because rounding can push it just outside
            // the domain of Acos. A fairway on the straight tee-green line gives 180.
            double innerAngleDegrees = Units.RadiansToDegrees(Math.Acos(Math.Max(-1.0, Math.Min(1.0, Vectors.GetDotProduct(toTeesVec, toGreensVec) / (Vectors.GetMagnitude(toTeesVec) * Vectors.GetMagnitude(toGreensVec))))));

            // NOTE: Have to use the same x/y for both vectors, if not we get unexpected cross product results
            // e.g. we get -5.68934240362811E-14 instead of 0 for the z value of two similar vectors like [2,2,0] & [2,2,0]
            Vector fwToTee = new Vector(fairwayCrd.Latitude - teesCrd.Latitude, fairwayCrd.Longitude - teesCrd.Longitude);
            Vector fwToGreen = new Vector(greensCrd.Latitude - teesCrd.Latitude, greensCrd.Longitude - teesCrd.Longitude);
            // The sign is 1, -1 or 0, depending on which side of the tee-to-green line the fairway
            // lies; it is 0 for a straight hole.
            double crossProductSign = Math.Sign(Vectors.GetCrossProduct2D(fwToTee, fwToGreen));

            // Example: an inner angle of 120 with sign 1 gives 90 - 30 = 60, and sign -1 gives
            // 120. A straight hole (angle 180 or sign 0) gives 90.
            double rotInterior = 90.0 - (crossProductSign * ((180.0 - innerAngleDegrees) / 2.0));
            double teesToFwBearing = Coordinate.GetBearing(teesCrd, fairwayCrd);
            double fwToGreensBearing = Coordinate.GetBearing(fairwayCrd, greensCrd);

            // Create angles
            double rot90ToFwFromTee = AngleMath.DegreesRotateRight(teesToFwBearing);
            double rot270ToFwFromTee = AngleMath.DegreesInvert(rot90ToFwFromTee);

            double rotInteriorToFwFromGreenLeft = AngleMath.DegreesRotateBy(fwToGreensBearing, rotInterior);
            double rotInteriorToFwFromGreenRight = AngleMath.DegreesInvert(rotInteriorToFwFromGreenLeft);

            double rot90ToGreensFromFw = AngleMath.DegreesRotateRight(fwToGreensBearing);
            double rot270ToGreensFromFw = AngleMath.DegreesInvert(rot90ToGreensFromFw);

            // Create polygon points using coordinates
            teesCrd = Coordinate.OffsetCoordinateWithHeading(teesCrd, 22.86, AngleMath.DegreesInvert(teesToFwBearing));
            greensCrd = Coordinate.OffsetCoordinateWithHeading(greensCrd, 22.86, fwToGreensBearing);

            Coordinate pointBackLeft = Coordinate.OffsetCoordinateWithHeading(teesCrd, 29.29, rot90ToFwFromTee);
            Coordinate pointBackRight = Coordinate.OffsetCoordinateWithHeading(teesCrd, 29.29, rot270ToFwFromTee);

            Coordinate pointFwLeft = Coordinate.OffsetCoordinateWithHeading(fairwayCrd, 45.72, rotInteriorToFwFromGreenRight);
            Coordinate pointFwRight = Coordinate.OffsetCoordinateWithHeading(greensCrd, 22.86, rot270ToGreensFromFw);

            Coordinate pointFrontLeft = Coordinate.OffsetCoordinateWithHeading(greensCrd, 22.86, rot90ToGreensFromFw);
            Coordinate pointFrontRight = Coordinate.OffsetCoordinateWithHeading(fairwayCrd, 45.72, rotInteriorToFwFromGreenLeft);

            // The points are listed around the hole: the two tee corners, a fairway corner, the
            // two green corners, then the other fairway corner.
            Point2D p1 = pointBackLeft.ToPoint();
            Point2D p2 = pointBackRight.ToPoint();
            Point2D p3 = pointFwLeft.ToPoint();
            Point2D p4 = pointFwRight.ToPoint();
            Point2D p5 = pointFrontLeft.ToPoint();
            Point2D p6 = pointFrontRight.ToPoint();

            return new Polygon2D(p1, p2, p3, p4, p5, p6);
        }

        private static Coordinate CorrectFairwayCenter(Coordinate teesCenter, Coordinate fairwayCenter, Coordinate greensCenter)
        {
            bool isValidFwCenter = fairwayCenter.IsValid && !fairwayCenter.IsZero;

            double teesToFwDist = Coordinate.GetDistance(fairwayCenter, teesCenter);
            double fwToGreensDist = Coordinate.GetDistance(fairwayCenter, greensCenter);

            // Falls back to the tee-green midpoint when the fairway is invalid, zero, or within 1
            // distance unit of either end. A point that close would make one of the vectors in the
            // angle calculation nearly zero.
            if (!isValidFwCenter || teesToFwDist < 1.0 || fwToGreensDist < 1.0)
            {
                return Coordinate.GetMidPoint(teesCenter, greensCenter);
            }
            else
            {
                return fairwayCenter;
            }
        }

        private static Point2D ToPoint(this Coordinate coordinate)
        {
            return new Point2D(coordinate.Latitude, coordinate.Longitude);
        }
    }
}
