/*
 * Groups items into density-based clusters. A point with at least minimumPoints items within
 * epsilon, itself included when its self-distance is within epsilon, seeds a cluster. That cluster
 * then grows breadth-first through neighbors that are themselves dense. Per-point state lives in
 * PointInfo wrappers made for each GetClusters call: Label is null while unvisited, -1 for noise
 * and the cluster number otherwise. CoordinateClustering plugs in a geodesic distance and adds a
 * centroid helper. Noise points are not returned in any cluster.
 */
namespace CyleRa.Compete.Library.DataProcessing
{
    using System.Collections.Generic;
    using System.Linq;

    public class CoordinateClustering : DBSCAN<Coordinate>
    {
        public CoordinateClustering()
            : base(new GeodesicDistanceCoordinate())
        {
        }

        /// <summary>
        /// Averages unit vectors on the sphere rather than raw degrees, so points on both sides of
        /// the ±180° longitude line do not average toward 0°; a null or empty cluster gives null
        /// and a single point comes back unchanged.
        /// </summary>
        public static Coordinate? GetCentroid(Cluster cluster)
        {
            var pointCount = (cluster?.Count ?? 0);
            if (pointCount == 1)
            {
                return cluster.Single();
            }
            else if (pointCount > 1)
            {
                var x = 0.0;
                var y = 0.0;
                var z = 0.0;
                foreach (var point in cluster)
                {
                    double lat = Units.DegreesToRadians(point.Latitude);
                    double lon = Units.DegreesToRadians(point.Longitude);

                    x += (System.Math.Cos(lat) * System.Math.Cos(lon));
                    y += (System.Math.Cos(lat) * System.Math.Sin(lon));
                    z += System.Math.Sin(lat);
                }

                x /= pointCount;
                y /= pointCount;
                z /= pointCount;

                // latCentroid = Atan2(y, x) is the mean vector's angle around the z axis, and
                // lonCentroid = Atan2(z, hyp) is its elevation above the x-y plane; the elevation
                // is the first argument to Coordinate.Create.
                double latCentroid = System.Math.Atan2(y, x);
                double hyp = System.Math.Sqrt((x * x) + (y * y));
                double lonCentroid = System.Math.Atan2(z, hyp);

                return Coordinate.Create(Units.RadiansToDegrees(lonCentroid), Units.RadiansToDegrees(latCentroid));
            }

            return null;
        }
    }

    public class DBSCAN<T>
    {
        public class Cluster : HashSet<T>
        {
        }

        protected class PointInfo
        {
            public const int Noise = -1;

            public T Point;
            public int? Label;
            /// <summary>
            /// Visited means labelled, so noise points count as visited too; ExpandCluster relies
            /// on this to reclaim noise as border points without expanding from them.
            /// </summary>
            public bool Visited => Label != null;
            public bool IsNoise => Label != null && Label == Noise;

            public PointInfo(T point)
            {
                Point = point;
                Label = null;
            }
        }

        protected IDistance<T> DistanceFunc { get; }

        public DBSCAN(IDistance<T> distanceFunc)
        {
            DistanceFunc = distanceFunc ?? throw new System.ArgumentNullException(nameof(distanceFunc));
        }

        // Reference: https://en.wikipedia.org/wiki/DBSCAN
        // DBSCAN(D, eps, MinPts)
        // C = 0
        // for each unvisited point P in dataset D
        //    mark P as visited
        //    NeighborPts = regionQuery(P, eps)
        //    if sizeof(NeighborPts) < MinPts
        //       mark P as NOISE
        //    else
        //       C = next cluster
        //       expandCluster(P, NeighborPts, C, eps, MinPts)

        public ISet<Cluster> GetClusters(IEnumerable<T> dataset, double epsilon, int minimumPoints)
        {
            if (dataset == null) { throw new System.ArgumentNullException(nameof(dataset)); }

            var clusters = new HashSet<Cluster>();
            // Fresh wrappers on each call keep labels from carrying over between calls; every
            // region query scans all points, so the distance calls grow with the square of the
            // point count.
            var data = dataset.Select(x => new PointInfo(x)).ToArray();
            var C = 0;
            foreach (var point in data)
            {
                // Skips points that are already labelled, including those absorbed into earlier
                // clusters by ExpandCluster.
                if (point.Visited) { continue; }

                var neighbors = RegionQuery(data, point, epsilon);
                if (neighbors.Length < minimumPoints)
                {
                    // A noise label is not final: a later cluster that reaches this point relabels
                    // it.
                    point.Label = PointInfo.Noise; // NOISE
                }
                else
                {
                    ++C;
                    var cluster = ExpandCluster(data, point, neighbors, epsilon, minimumPoints, C);
                    clusters.Add(cluster);
                }
            }

            return clusters;
        }

        // Reference: https://en.wikipedia.org/wiki/DBSCAN
        // expandCluster(P, NeighborPts, C, eps, MinPts)
        // add P to cluster C
        // for each point P' in NeighborPts
        //    if P' is not visited
        //       mark P' as visited
        //       NeighborPts' = regionQuery(P', eps)
        //       if sizeof(NeighborPts') >= MinPts
        //          NeighborPts = NeighborPts joined with NeighborPts'
        //    if P' is not yet a member of any cluster
        //       add P' to cluster C
        protected PointInfo[] RegionQuery(IEnumerable<PointInfo> dataset, PointInfo query, double epsilon)
        {
            // The query point itself is included when its distance to itself is within epsilon.
            return dataset.Where(x => DistanceFunc.Distance(query.Point, x.Point) <= epsilon).ToArray();
        }

        protected Cluster ExpandCluster(IEnumerable<PointInfo> dataset, PointInfo point, IEnumerable<PointInfo> neighbors, double epsilon, int minimumPoints, int clusterId)
        {
            // The seed is labelled first, so when it shows up in its own neighbor list the loop
            // treats it as visited and skips it.
            point.Label = clusterId;
            var cluster = new Cluster() { point.Point };
            var queue = new Queue<PointInfo>(neighbors);
            while (queue.Any())
            {
                var neighbor = queue.Dequeue();
                // Former noise becomes a border point: it joins this cluster but, being visited,
                // is not expanded.
                if (neighbor.IsNoise)
                {
                    neighbor.Label = clusterId;
                    cluster.Add(neighbor.Point);
                }
                // Points already in another cluster are visited and not noise, so they are
                // skipped; queue duplicates are skipped once labelled, and the HashSet ignores
                // repeated adds.
                if (!neighbor.Visited)
                {
                    neighbor.Label = clusterId;
                    cluster.Add(neighbor.Point);

                    var newNeighbors = RegionQuery(dataset, neighbor, epsilon);
                    // Only dense points extend the frontier; sparse ones stay on the cluster's
                    // edge.
                    if (newNeighbors.Length >= minimumPoints)
                    {
                        foreach (var elem in newNeighbors) { queue.Enqueue(elem); }
                    }
                }
            }

            return cluster;
        }
    }
}
