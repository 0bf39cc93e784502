/*
 * Backs a picker for the round's holes. Data holds the chosen RoundType, the list fixes the order
 * of the options and the map gives each option its label. The view converts between list positions
 * and round types through the index helpers.
 */
using System.Collections.Generic;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupRoundTypeItem : ViewItem<RoundType>
    {
        public IList<RoundType> RoundTypesList { get; set; }

        /// <summary>
        /// Get-only and filled in the constructor, so labels exist for exactly the three listed
        /// round types.
        /// </summary>
        public IDictionary<RoundType, string> RoundTypesMap { get; }

        /// <summary>
        /// Gives -1 when the list is null or Data is not in it; for example, Back_9 gives index 1.
        /// </summary>
        public int SelectedRoundTypeIndex => RoundTypesList?.IndexOf(Data) ?? -1;

        public RoundType GetRoundTypeAtIndex(int index)
        {
            // Throws for an index outside the list.
            return RoundTypesList[index];
        }

        public string GetRoundTypeTitle(RoundType roundType)
        {
            // Throws KeyNotFoundException for a round type that is not in the map.
            return RoundTypesMap[roundType];
        }

        public string TitleText => TextResource.NumHoles;

        public SetupRoundTypeItem()
        {
            // This order, front nine, back nine, then all 18, sets what each picker index means.
            RoundTypesList = new List<RoundType>()
            {
                RoundType.Front_9,
                RoundType.Back_9,
                RoundType.Standard_18_Holes
            };

            RoundTypesMap = new Dictionary<RoundType, string>()
            {
                { RoundType.Standard_18_Holes, TextResource.All18 },
                { RoundType.Front_9, TextResource.FrontNine },
                { RoundType.Back_9, TextResource.BackNine }
            };
        }
    }
}
