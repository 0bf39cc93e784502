/*
 * Counts and enforces significant figures on decimal values, working from the decimal's own scale
 * and integer mantissa. SignificantUnit gets its figure counts here, and it also gets the decimal
 * place it uses for sums and differences. Length.Magnitude later applies the decimal-place
 * rounding and then the figure rounding, in that order. All enforcement hinges on the global
 * Settings flag.
 */
using System;
using System.Linq;
using Golf.Helpers.UnitsOfMeasure.Units;

namespace Golf.Helpers.UnitsOfMeasure.Helpers
{
    internal static class SignificantFigureHelper
    {
        /// <summary>
        /// Counts mantissa digits, then drops trailing zeros, but only for values with no decimal
        /// places and always keeping at least one digit. Examples: 1200m gives 2, 12.00m gives 4,
        /// 0.05m gives 1 and 0m gives 1. A nonzero overlineIndex caps the zeros dropped at
        /// overlineIndex − 1, so 1200m with index 2 gives 3.
        /// </summary>
        internal static ushort GetSignificantFigures(this decimal value, ushort overlineIndex = 0)
        {
            var shift                  = GetDecimalShift(decimal.GetBits(value)[3]);
            var mantissaDigits         = GetNumberOfMantissaDigits(value);
            ushort trailingZeroesCount = 0;

            if (overlineIndex == 0)
                while (trailingZeroesCount < mantissaDigits - 1 &&
                       shift == 0 && value % 10 == 0)
                {
                    trailingZeroesCount++;
                    value /= 10;
                }
            else
                while (trailingZeroesCount < mantissaDigits - 1 &&
                       shift == 0 && value % 10 == 0 && trailingZeroesCount < overlineIndex - 1)
                {
                    trailingZeroesCount++;
                    value /= 10;
                }

            return (ushort)(mantissaDigits - trailingZeroesCount);
        }

        /// <summary>
        /// Digit count of the unscaled integer: 12.30m (scale 2) becomes 1230 and gives 4, and zero
        /// counts as one digit.
        /// </summary>
        private static ushort GetNumberOfMantissaDigits(decimal val) => val == 0
            ? (ushort)1
            : Convert.ToUInt16(Math.Floor(Math.Log10(Math.Abs((double)val * Math.Pow(10, val.GetDecimalShift()))) + 1));

        /// <summary>
        /// Reads the scale byte (bits 16–23 of the decimal flags word); the left shift discards the
        /// sign bit, so a negative value gives the same scale as its positive.
        /// </summary>
        internal static ushort GetDecimalShift(int bits) => (ushort)(bits << 1 >> 17);

        internal static ushort GetDecimalShift(this decimal value) => GetDecimalShift(decimal.GetBits(value)[3]);

        /// <summary>
        /// Each side uses its tracked decimal place, or else the smaller of its scale and its
        /// figure count, and the smaller of the two sides wins: 12.34m and 5.1m give min(2, 1) = 1.
        /// </summary>
        internal static ushort GetLeastSignificantDecimalPlace(SignificantUnit left, SignificantUnit right)
        {
            var leftLeastSignificant = left.LeastSignificantDecimal ??
                                       Math.Min(GetDecimalShift(decimal.GetBits(left.Value)[3]),
                                           left.SignificantFigures);
            var rightLeastSignificant = right.LeastSignificantDecimal ??
                                        Math.Min(GetDecimalShift(decimal.GetBits(right.Value)[3]),
                                            right.SignificantFigures);
            return Math.Min(leftLeastSignificant, rightLeastSignificant);
        }

        internal static SignificantUnit RoundToLeastSignificantDecimal(this SignificantUnit unit)
        {
            if (unit.LeastSignificantDecimal == null) return unit;
            var value = Math.Round(unit.Value, (int)unit.LeastSignificantDecimal.Value,
                Settings.RoundingMethod);
            return new SignificantUnit(value, unit.SignificantFigures, null, false);
        }

        internal static SignificantUnit RoundToSignificantFigures(this SignificantUnit unit)
        {
            if (!Settings.SignificantFigureHandling
                    .HasFlag(SignificantFigureHandling.EnforceSignificantFiguresInArithmeticOperations))
                return unit;
            var significantFigures = unit.Value.GetSignificantFigures();
            if (unit.SignificantFigures == significantFigures) return new SignificantUnit(unit.Value, significantFigures, null, false);

            var magnitude = RoundToSigFigs(unit.Value, unit.SignificantFigures);
            return new SignificantUnit(magnitude);
        }

        internal static decimal RoundToSigFigs(decimal number, decimal sigFigs)
        {
            var digitsBeforeZero = 0m;
            var scaled           = number;
            while (scaled >= 1)
            {
                scaled /= 10;
                digitsBeforeZero++;
            }

            var scaleFactorPower = sigFigs - digitsBeforeZero;

            scaled = number;
            scaled *= (decimal)Math.Pow(10, (double)scaleFactorPower);
            var scaledPlusHalf = scaled + 0.5m;
            // Exact .5 ties round to the even neighbour: 2.5 has ceiling 3, which is odd, so the
            // sum drops to 2, while 3.5 has ceiling 4 and stays 4.
            if ((scaledPlusHalf == Math.Ceiling(scaled)) && ((int)(Math.Ceiling(scaled) - 2) % 2 != 0)) scaledPlusHalf -= 1;
            var numberFloor = Math.Floor(scaledPlusHalf);
            var scaleFactor = (decimal)Math.Pow(10, (double)scaleFactorPower);
            return numberFloor / scaleFactor;
        }

        private static int GetMantissa(decimal val)
        {
            var bits = decimal.GetBits(val);
            return Convert.ToInt32(new decimal(bits[0], bits[1], bits[2], false, 0));
        }
    }
}
