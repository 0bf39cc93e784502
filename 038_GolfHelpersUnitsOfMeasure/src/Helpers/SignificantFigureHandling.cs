/*
 * Flag set that switches on significant-figure rounding in arithmetic.
 */
using System;

namespace Golf.Helpers.UnitsOfMeasure.Helpers
{
    [Flags]
    public enum SignificantFigureHandling
    {
        EnforceSignificantFiguresInArithmeticOperations = 1,
    }
}
