/*
 * Integrating debouncer. Each Read moves a counter up on true or down on false by a weighted step,
 * clamped between integratorMin (0) and integratorMax. Output turns true only when the counter
 * reaches the maximum and false only at the minimum, and keeps its value in between. The maximum
 * starts at 0, and then the minimum check wins every time, so Output stays false until Configure
 * sets a positive maximum.
 */
using System;

using CyleRa.Compete.Util;

namespace CyleRa.Compete.Library
{
    public class Debouncer
    {
        public bool Output { get; private set; }

        private uint integrator;
        private uint integratorMin;
        private uint integratorMax;

        public Debouncer()
        {
            integrator = 0;
            integratorMin = 0;
            integratorMax = 0;

            Output = false;
        }

        public void Read(bool input, float weight = 0.0f)
        {
            // The weight is clamped to [0, 1] and mapped to a step of 1 to 5. For example, 0.3
            // gives round(1.2) = 1, a step of 2, and 0.125 gives 0.5, which rounds away from zero
            // to 1, also a step of 2.
            weight = ValueRangeUtil.ConstrainToRange(
                value: weight,
                min: 0.0f,
                max: 1.0f
            );
            
            // Round weight to a whole step in [0, 4]
            uint rounded = (uint)Math.Round(
                value: 4 * weight,
                mode: MidpointRounding.AwayFromZero
            );
            
            uint weighted = 1 + rounded;
            
            if (!input)
            {
                // The comparison comes before subtracting because uint subtraction below zero
                // would wrap to a huge value.
                integrator = (integrator >= weighted)
                    ? Math.Max(val1: integrator - weighted, val2: integratorMin)
                    : integratorMin;
            }
            else
            {
                integrator = Math.Min(val1: integrator + weighted, val2: integratorMax);
            }

            if (integrator <= integratorMin)
            {
                integrator = integratorMin;
                Output = false;
            }
            else if (integrator >= integratorMax)
            {
                integrator = integratorMax;
                Output = true;
            }
        }

        /// <summary>
        /// Keeps the configured maximum and clears only the counter and Output.
        /// </summary>
        public void Reset()
        {
            integrator = 0;
            Output = false;
        }

        public void Configure(uint stableCount)
        {
            integratorMax = stableCount;
        }

        public void Configure(uint samplingRateHertz, double debounceTimeSeconds)
        {
            // The product is truncated, so 50 Hz over 0.05 s gives 2.5, which becomes 2.
            integratorMax = (uint)(samplingRateHertz * debounceTimeSeconds);
        }
    }
}
