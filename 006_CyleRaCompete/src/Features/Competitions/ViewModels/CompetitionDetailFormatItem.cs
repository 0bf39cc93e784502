using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Competition format row; ShowInfoAction explains the format.
    /// </summary>
    public class CompetitionDetailFormatItem : BaseCompDetailItem
    {
        public string TitleText { get; set; }

        public string DescriptionText { get; set; }

        public Action ShowInfoAction { get; set; }
    }
}
