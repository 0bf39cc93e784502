/*
 * Carries a decimal with its significant-figure count, an optional decimal place still to round
 * to, and a flag marking unrounded results. When the Settings flag is on, sums and differences
 * keep precision down to the coarser operand's last decimal, while products and quotients keep the
 * smaller figure count. When it is off, each operator returns the plain result with figures
 * recounted. Enforced results stay unrounded here and are marked intermediate, leaving the
 * rounding to Length.Magnitude.
 */
using System;
using System.Linq;
using Golf.Helpers.UnitsOfMeasure.Helpers;
using Golf.Helpers.UnitsOfMeasure.Units;

namespace Golf.Helpers.UnitsOfMeasure
{
    internal readonly struct SignificantUnit
    {
        public decimal Value { get; }
        public ushort SignificantFigures { get; }
        /// <summary>
        /// Set by enforced addition and subtraction and carried through scaling by a decimal; null
        /// means no decimal rounding is pending.
        /// </summary>
        public ushort? LeastSignificantDecimal { get; }
        public bool IsIntermediate { get; }

        public SignificantUnit(decimal value) : this()
        {
            Value              = value;
            // 1500m counts 2 figures, while 1500.0m counts 5.
            SignificantFigures = value.GetSignificantFigures();
            LeastSignificantDecimal = null;
            IsIntermediate = false;
        }

        public SignificantUnit(decimal value, ushort significantFigures, ushort? leastSignificantDecimal, bool isIntermediate) : this()
        {
            Value              = value;
            SignificantFigures = significantFigures;
            LeastSignificantDecimal = leastSignificantDecimal;
            IsIntermediate = isIntermediate;
        }

        public static SignificantUnit operator -(SignificantUnit left, SignificantUnit right)
        {
            if (Settings.SignificantFigureHandling.HasFlag(SignificantFigureHandling
                    .EnforceSignificantFiguresInArithmeticOperations))
            {
                // Example: 12.34 − 5.1 uses place 1. The difference 7.24 is kept at two decimals
                // as one guard digit, and figures are counted on 7.2, giving 2.
                var leastSignificantDecimal = SignificantFigureHelper.GetLeastSignificantDecimalPlace(left, right);
                var value = Math.Round(left.Value - right.Value, leastSignificantDecimal + 1, Settings.RoundingMethod);
                var significantFigures =
                    Math.Round(value, leastSignificantDecimal, Settings.RoundingMethod).GetSignificantFigures();
                return new SignificantUnit(value, significantFigures, leastSignificantDecimal, true);
            }

            return new SignificantUnit(left.Value - right.Value);
        }

        public static SignificantUnit operator+(SignificantUnit left, SignificantUnit right)
        {
            if (Settings.SignificantFigureHandling.HasFlag(SignificantFigureHandling
                    .EnforceSignificantFiguresInArithmeticOperations))
            {
                // Mirrors subtraction: 12.34 + 5.1 keeps 17.44 at place 1 with 3 figures.
                var leastSignificantDecimal = SignificantFigureHelper.GetLeastSignificantDecimalPlace(left, right);
                var value = Math.Round(left.Value + right.Value,leastSignificantDecimal + 1, Settings.RoundingMethod);
                var significantFigures =
                    Math.Round(value, leastSignificantDecimal, Settings.RoundingMethod).GetSignificantFigures();
                return new SignificantUnit(value, significantFigures, leastSignificantDecimal, true);
            }

            return new SignificantUnit(left.Value + right.Value);
        }

        public static SignificantUnit operator*(SignificantUnit left, SignificantUnit right)
        {
            if (Settings.SignificantFigureHandling.HasFlag(SignificantFigureHandling
                    .EnforceSignificantFiguresInArithmeticOperations))
            {
                // Pending decimal rounding from an earlier sum or difference is applied before
                // multiplying, so the product starts from the rounded operand.
                if (left.LeastSignificantDecimal != null)
                    left = left.RoundToLeastSignificantDecimal();
                if (right.LeastSignificantDecimal != null)
                    right = right.RoundToLeastSignificantDecimal();
                // 2.5 × 3.14 gives 7.850 with 2 figures; reading Magnitude rounds it to 7.8
                // through the tie-to-even step.
                var leastSignificantFigures = Math.Min(left.SignificantFigures, right.SignificantFigures);
                return new SignificantUnit(left.Value * right.Value, leastSignificantFigures, null, true);
            }

            return new SignificantUnit(left.Value * right.Value );
        }

        public static SignificantUnit operator/(SignificantUnit left, SignificantUnit right)
        {
            if (Settings.SignificantFigureHandling.HasFlag(SignificantFigureHandling
                    .EnforceSignificantFiguresInArithmeticOperations))
            {
                if (left.LeastSignificantDecimal != null)
                    left = left.RoundToLeastSignificantDecimal();
                if (right.LeastSignificantDecimal != null)
                    right = right.RoundToLeastSignificantDecimal();
                var leastSignificantFigures = Math.Min(left.SignificantFigures, right.SignificantFigures);
                // Dividing by a zero value throws DivideByZeroException; otherwise the quotient
                // keeps the smaller figure count.
                return new SignificantUnit(left.Value / right.Value, leastSignificantFigures, null, true);
            }

            return new SignificantUnit(left.Value / right.Value);
        }

        /// <summary>
        /// Scaling by a decimal treats the factor as exact, so figures, decimal place and flag
        /// carry over unchanged.
        /// </summary>
        public static SignificantUnit operator*(SignificantUnit left, decimal right) =>
            new SignificantUnit(left.Value * right, left.SignificantFigures, left.LeastSignificantDecimal,
                left.IsIntermediate);

        /// <summary>
        /// Dividing keeps the figure count but drops the tracked decimal place, which no longer
        /// fits the scaled value.
        /// </summary>
        public static SignificantUnit operator/(SignificantUnit left, decimal right) =>
            new SignificantUnit(left.Value / right, left.SignificantFigures, null,
                left.IsIntermediate);

        /// <summary>
        /// Builds a fresh unit from the rounded value, so figures are recounted and the decimal
        /// place is dropped.
        /// </summary>
        internal SignificantUnit Round(int decimals) => new SignificantUnit(Math.Round(Value, decimals, Settings.RoundingMethod));
    }
}
