/*
 * Aligns two time series with dynamic time warping. ComputeDtwOutput fills an accumulated-cost
 * matrix, backtracks the cheapest warp path through it and packs the matrix, path and summary
 * distances into a DtwOutputInfo. ComputeSimilarity and ComputeError then reduce that output to
 * one number. Rows index the first series and columns the second. The instance methods forward to
 * the static ones with the distance function given at construction.
 */
namespace CyleRa.Compete.Library.DataProcessing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class DtwOutputInfo
    {
        public TimeSeries I { get; set; }
        public TimeSeries J { get; set; }
        /// <summary>
        /// Warp path length, at least 1; ComputeSimilarity divides by it.
        /// </summary>
        public double NormalizingFactor { get; set; }
        /// <summary>
        /// Accumulated cost at the last cell, i.e. the cost of the cheapest full alignment.
        /// </summary>
        public double MinimumDistance { get; set; }
        public double AverageDistance { get; set; }
        /// <summary>
        /// Sum of the accumulated costs, not the local distances, along the warp path; NaN when
        /// there is no path.
        /// </summary>
        public double TotalDistance { get; set; }
        public Matrix CostMatrix { get; set; }
        public IndexPair[] WarpPath { get; set; }

        public void Describe(string label, bool computeSimilarity = false, bool printCostMatrix = false)
        {
            Console.WriteLine($"DtwOutputInfo.Describe(`{label}`) = " + "{");
            Console.WriteLine($"    NormalizingFactor = {NormalizingFactor}");
            Console.WriteLine($"    MinimumDistance   = {MinimumDistance}");
            Console.WriteLine($"    AverageDistance   = {AverageDistance}");
            Console.WriteLine($"    TotalDistance     = {TotalDistance}");
            if (computeSimilarity)
            {
                Console.WriteLine($"    Similarity        = {DynamicTimeWarp.ComputeSimilarity(this)}");
            }

            if (printCostMatrix)
            {
                // N counts rows and M columns, matching how ComputeDtwOutput sizes the matrix from
                // the two series.
                var rows = CostMatrix.N;
                var cols = CostMatrix.M;

                // Scans the whole path for each printed cell.
                Func<int, int, bool> containsElement = delegate (int i, int j)
                {
                    foreach (var indexPair in WarpPath ?? new IndexPair[0])
                    {
                        if (indexPair.I == i &&
                            indexPair.J == j)
                        {
                            return true;
                        }
                    }

                    return false;
                };

                Console.WriteLine($"    CostMatrix ({rows}x{cols}) = " + "{");
                // Rows print from the last down to row 0, so the path reads upward from the
                // bottom-left; path cells get a (*) prefix and every cell is right-aligned in 12
                // characters.
                for (int i = rows - 1; i >= 0; i--)
                {
                    Console.Write("        ");
                    for (int j = 0; j < cols; j++)
                    {
                        string pathElement = containsElement(i, j) ? "(*)" : "";
                        string value = $"{pathElement}{CostMatrix[i, j]:0.000}";
                        Console.Write("{0,12}", value);
                    }

                    Console.WriteLine();
                }

                Console.WriteLine("    }");
            }

            Console.WriteLine("}");
        }
    }

    public class DynamicTimeWarp
    {
        public IDistance<Vector> DistanceFunc { get; }

        public DynamicTimeWarp(IDistance<Vector> distanceFunc)
        {
            DistanceFunc = distanceFunc ?? throw new ArgumentException(nameof(distanceFunc));
        }

        public DtwOutputInfo ComputeDtwOutput(TimeSeries tsI, TimeSeries tsJ)
        {
            return ComputeDtwOutput(tsI, tsJ, DistanceFunc);
        }

        public double ComputeDistance(TimeSeries tsI, TimeSeries tsJ)
        {
            return ComputeDistance(tsI, tsJ, DistanceFunc);
        }

        public static DtwOutputInfo ComputeDtwOutput(TimeSeries tsI, TimeSeries tsJ, IDistance<Vector> distanceFunc)
        {
            if (tsI == null) { throw new ArgumentNullException(nameof(tsI)); }
            if (tsJ == null) { throw new ArgumentNullException(nameof(tsJ)); }
            if (distanceFunc == null) { throw new ArgumentNullException(nameof(distanceFunc)); }
            // Empty series give null instead of a result.
            if (tsI.Count == 0 || tsJ.Count == 0) { return null; }

            var rows = tsI.Count;
            var columns = tsJ.Count;
            var costMatrix = new Matrix(rows, columns);
            Func<Vector, Vector, double> computeDistanceLocal = delegate (Vector x, Vector y)
            {
                return distanceFunc.Distance(x, y);
            };

            // Dynamic Programming : the matrix element (i, j) contains the accumulated distance from the start of the warping path until element (i, j)
            costMatrix[0, 0] = computeDistanceLocal(tsI[0], tsJ[0]);
            // The first row and first column can only be reached along the edge, so they are
            // running sums of local distances.
            for (int j = 1; j < columns; j++)
            {
                costMatrix[0, j] = costMatrix[0, j - 1] + computeDistanceLocal(tsI[0], tsJ[j]);
            }

            for (int i = 1; i < rows; i++)
            {
                costMatrix[i, 0] = costMatrix[i - 1, 0] + computeDistanceLocal(tsI[i], tsJ[0]);
                for (int j = 1; j < columns; j++)
                {
                    // Each cell adds its local distance to the cheapest of its upper, left and
                    // diagonal predecessors. E.g. 1-D series I = [0, 1] and J = [0, 2] with
                    // distance |a−b| give C[0,0] = 0, C[0,1] = 2, C[1,0] = 1 and C[1,1] = 1 +
                    // min(2, 1, 0) = 1, so MinimumDistance is 1.
                    costMatrix[i, j] = computeDistanceLocal(tsI[i], tsJ[j]) + Min(costMatrix[i - 1, j], costMatrix[i, j - 1], costMatrix[i - 1, j - 1]);
                }
            }

            double minDistance = costMatrix[rows - 1, columns - 1];
            double averageDistance = double.NaN;
            double totalDistance = double.NaN;
            // In that example the path is (0,0), (1,1), so TotalDistance = 0 + 1 = 1,
            // AverageDistance = 0.5 and NormalizingFactor = 2.
            var warpPath = GetWarpPath(costMatrix);
            var warpPathLength = warpPath?.Length ?? 0;
            if (warpPathLength > 0)
            {
                totalDistance = 0;
                foreach (var indexPair in warpPath) { totalDistance += costMatrix[indexPair.I, indexPair.J]; }
                averageDistance = totalDistance / warpPathLength;
            }

            return new DtwOutputInfo()
            {
                I = tsI,
                J = tsJ,
                NormalizingFactor = Math.Max(1, warpPathLength),
                MinimumDistance = minDistance,
                AverageDistance = averageDistance,
                TotalDistance = totalDistance,
                CostMatrix = costMatrix,
                WarpPath = warpPath
            };
        }

        public static double ComputeDistance(TimeSeries tsI, TimeSeries tsJ, IDistance<Vector> distanceFunc)
        {
            DtwOutputInfo timeSeriesInfo = ComputeDtwOutput(tsI, tsJ, distanceFunc);
            return timeSeriesInfo.MinimumDistance;
        }

        public static IndexPair[] GetWarpPath(Matrix costMatrix)
        {
            // Backtracks from the last cell to (0, 0); on row 0 or column 0 the only move is along
            // that edge.
            var i = costMatrix.N - 1;
            var j = costMatrix.M - 1;

            var result = new List<IndexPair>();
            result.Insert(0, new IndexPair(i, j));
            while (i + j > 0)
            {
                if (i == 0)
                {
                    --j;
                }
                else if (j == 0)
                {
                    --i;
                }
                else
                {
                    var dia = costMatrix[i - 1, j - 1];
                    var ver = costMatrix[i - 1, j];
                    var hor = costMatrix[i, j - 1];

                    double min = Min(dia, ver, hor);
                    // Ties prefer the diagonal, then the vertical, then the horizontal step; a
                    // diagonal step consumes a sample from both series, so it keeps the path
                    // shorter.
                    if (min.Equals(dia))
                    {
                        --i;
                        --j;
                    }
                    else if (min.Equals(ver))
                    {
                        --i;
                    }
                    else if (min.Equals(hor))
                    {
                        --j;
                    }
                }

                // Inserting at the front leaves the path ordered from (0, 0) to the last cell; its
                // length lies between the larger dimension and rows + columns − 1.
                result.Insert(0, new IndexPair(i, j));
            }

            return result.ToArray();
        }

        public static double ComputeSimilarity(double dist, double distMax)
        {
            // Exponential decay: a distance of 0 gives 1, and a distance equal to distMax gives
            // e^−0.5 ≈ 0.607.
            return Math.Exp(-dist / (2 * distMax));
        }

        public static double ComputeSimilarity(DtwOutputInfo dtwOutputInfo)
        {
            if (dtwOutputInfo == null) { throw new ArgumentNullException(nameof(dtwOutputInfo)); }

            double normalizingFactor = dtwOutputInfo.NormalizingFactor;
            double distance = dtwOutputInfo.MinimumDistance;
            // Distance relative to path length, floored at 0: with factor 2 and distance 1 the
            // similarity is 0.5, and any distance at or above the path length gives 0.
            double similarity = Math.Max(0, (normalizingFactor - distance) / normalizingFactor);

            return similarity;
        }

        public static double ComputeError(DtwOutputInfo timeSeriesInfo)
        {
            if (timeSeriesInfo == null) { throw new ArgumentNullException(nameof(timeSeriesInfo)); }

            // Root mean square of the accumulated costs along the path; NaN when there is no path
            // or a pair lies outside the matrix.
            var n = (timeSeriesInfo.WarpPath?.Length ?? 0);
            if (n == 0) { return double.NaN; }

            double sumErrSquared = 0;
            double err = 0;
            foreach (var indexPair in timeSeriesInfo.WarpPath)
            {
                if (!timeSeriesInfo.CostMatrix.ContainsIndexPair(indexPair)) { return double.NaN; }

                err = timeSeriesInfo.CostMatrix[indexPair.I, indexPair.J];
                sumErrSquared += (err * err);
            }

            return Math.Sqrt(sumErrSquared / n);
        }

        private static double Min(double a, double b, double c)
        {
            return Math.Min(a, Math.Min(b, c));
        }
    }
}
