using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Util
{
    public static class ScorecardUtil
    {
        /// <summary>
        /// Checks if the given score value should be returned as a string or null.
        /// </summary>
        /// <param name="scoreValue">The integer nullable score value.</param>
        /// <param name="allowNonPositiveScores">A bool for true/false of negatives.</param>
        /// <returns>A score string or null.</returns>
        public static string GetStringValue(this int? scoreValue, bool allowNonPositiveScores = false)
        {
            // Zero and negative scores count as not entered unless allowNonPositiveScores is set.
            // For example, 0 gives null by default and "0" when the flag is set.
            return scoreValue.HasValue && (scoreValue.Value > 0 || allowNonPositiveScores) ? scoreValue.Value.ToString() : null;
        }

        /// <summary>
        /// Checks if the given handicap value should be returned as a string or null.
        /// </summary>
        /// <param name="handicap">The nullable floating point handicap.</param>
        /// <returns>The formatted handicap string.</returns>
        public static string GetHcpText(float? handicap)
        {
            // A negative handicap is a plus handicap. For example, -2.3 is shown as "+2.3".
            string stringValue = handicap?.ToString("F1");
            if (handicap < 0)
            {
                // When the negated value is below 0.05, the custom format gives "+", because "#.#"
                // prints no digits for it.
                stringValue = $"{handicap * -1:+#.#;-#.#;0.0}";
            }

            return stringValue ?? TextResource.ValuePlaceholder;
        }

        /// <summary>
        /// Gets the course handicap's display text.
        /// </summary>
        /// <param name="handicap">The nullable floating point course handicap.</param>
        /// <returns>The formatted handicap string.</returns>
        public static string GetChText(this float? handicap)
        {
            string stringValue = handicap?.ToString("F0");
            if (handicap < 0)
            {
                // A negative course handicap is shown with a plus sign. For example, -3 becomes
                // "+3".
                stringValue = $"{handicap * -1:+#;-#;0}";
            }

            return stringValue ?? TextResource.ValuePlaceholder;
        }

        /// <summary>
        /// Gets the to par display text.
        /// </summary>
        /// <param name="toPar">The nullable integer to par.</param>
        /// <returns>The formatted to par string.</returns>
        public static string GetToParText(int? toPar)
        {
            if (toPar != null)
            {
                return GetToParText(toPar.Value);
            }

            return TextResource.ValuePlaceholder;
        }

        /// <summary>
        /// Gets the to par display text.
        /// </summary>
        /// <param name="toPar">The integer to par.</param>
        /// <returns>The formatted to par string.</returns>
        public static string GetToParText(int toPar)
        {
            // Par itself is shown as "E". For example, 2 gives "+2" and -1 gives "-1".
            return toPar != 0 ? $"{toPar:+#;-#;0}" : "E";
        }

        /// <summary>
        /// A gross score of 0 or below means the hole has not been played, so the result is 0
        /// (level par) instead of a negative value.
        /// </summary>
        public static int GetGrossToPar(int grossScore, int par)
        {
            return grossScore <= 0 ? 0 : grossScore - par;
        }

        /// <summary>
        /// The gross score, not the net score, decides whether the hole has been played. For
        /// example, gross 5, net 4, par 4 gives 0.
        /// </summary>
        public static int GetNetToPar(int grossScore, int netScore, int par)
        {
            return grossScore <= 0 ? 0 : netScore - par;
        }
    }
}
