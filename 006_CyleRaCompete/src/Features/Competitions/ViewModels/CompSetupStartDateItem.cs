/*
 * Setup row for the competition start date. It formats Data as weekday, month, two-digit day, year
 * and 12-hour time, and holds separate date and time pick actions.
 */
using System;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupStartDateItem : ViewItem<DateTime>
    {
        public string TitleText => TextResource.SetupCompetitionStartsDateItemTitle;

        /// <summary>
        /// Unlike the end date row, there is no "End of Day" substitution here; every value uses
        /// the plain pattern.
        /// </summary>
        public string DateTimeSelectedFormatted => $"{Data:ddd, MMM dd, yyyy hh:mm tt}";

        public string DateSelectedFormatted => $"{Data:ddd, MMM dd, yyyy}";

        public string TimeSelectedFormatted => $"{Data:hh:mm tt}";

        public Action SelectDateAction { get; set; }

        public Action SelectTimeAction { get; set; }
    }
}
