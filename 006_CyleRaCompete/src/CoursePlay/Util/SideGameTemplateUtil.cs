/*
 * Formats side-game template text: stage names ordered by key and joined with bullets into one or
 * two rows, and a category label.
 */
using System.Collections.Generic;
using System.Linq;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.CoursePlay.Util
{
    public static class SideGameTemplateUtil
    {
        public static string GetStageDetails(this SideGameTemplateVariantSummary sideGameVariant, bool isSingleLine = false)
        {
            var stageNamesDict = sideGameVariant?.StageNames;
            // A null stage name becomes empty; a null variant or a null StageNames dictionary
            // makes the whole result null.
            var stageNames = stageNamesDict?.Keys.ToList().OrderBy(x => x).Select(x => stageNamesDict[x] ?? "").ToList();
            if (stageNames == null)
            {
                return null;
            }

            // The first row takes the larger half: 5 stages give 5/2 + 1 = 3 in the first row and
            // 2 in the second, while 1 stage leaves the second row empty and an empty dictionary
            // gives an empty string.
            var stageRowBreakIndex = stageNamesDict.Keys.Count / 2 + (stageNamesDict.Keys.Count % 2);
            var firstRow = string.Join("  •  ", stageNames.Take(stageRowBreakIndex));
            var secondRow = string.Join("  •  ", stageNames.GetRange(stageRowBreakIndex, stageNamesDict.Keys.Count - stageRowBreakIndex));
            var rows = new List<string> { firstRow, secondRow };
            // A blank second row means only the first is returned; otherwise single-line mode
            // joins both rows with the same bullet and multi-line mode joins them with a newline.
            if (isSingleLine)
            {
                return string.IsNullOrWhiteSpace(secondRow) ? firstRow : string.Join("  •  ", rows);
            }

            return string.IsNullOrWhiteSpace(secondRow) ? firstRow : string.Join("\n", rows);
        }

        public static string GetCategoryName(this SideGameCategory sideGameCategory)
        {
            switch (sideGameCategory)
            {
                case SideGameCategory.Traditional:
                    return "Traditional";
                case SideGameCategory.Compete:
                    return "Compete";
                default:
                    // Any category other than the two named ones is labelled Other.
                    return "Other";
            }
        }
    }
}
