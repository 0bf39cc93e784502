/*
 * Builds a random six-slice chart whose whole-number slices always total 100, then wraps them with
 * the given rotation and a start angle of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cylera.AmazingViews.Common
{
    public static class ChartUtil
    {

        private static Random rand;
        public static AmazinChartValues GetRandomValues(float rotationAngle = -270)
        {
            // Created once on first use and reused by later calls.
            rand = rand ?? new Random();
            int total = 100;
            var values = new List<int>();
            for (int i = 0; i < 6; i++)
            {
                if (i == 5)
                {
                    values.Add(total);
                }
                else
                {
                    // Next excludes its upper bound, so draws of 40, 30, 10, 5 and 5 leave 10 for
                    // the last slot, keeping the sum at 100.
                    int v = rand.Next(0, total);
                    total = total - v;
                    values.Add(v);
                }
            }

            // Random sort keys shuffle the list, since early draws tend to be larger.
            values = values.OrderBy(o => rand.Next()).OrderBy(o => rand.Next()).OrderBy(o => rand.Next()).ToList();

            var index = 0;
            var doubleValue = values[index++];
            var bogeyValue = values[index++];
            var parValue = values[index++];
            var birdieValue = values[index++];
            var eagleValue = values[index++];
            var otherValue = values[index++];

            return new AmazinChartValues(doubleValue, bogeyValue, parValue, birdieValue, eagleValue, otherValue, rotationAngle, 0);
        }
    }
}
