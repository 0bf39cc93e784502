/*
 * Setup row for the competition end date, formatting the stored DateTime for display and holding
 * separate actions for picking the date and the time.
 */
using System;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupEndDateItem : ViewItem<DateTime>
    {
        public string TitleText => TextResource.SetupCompetitionEndsDateItemTitle;

        public string DateTimeSelectedFormatted
        {
            get
            {
                // Shows "End of Day" when Data's day of year equals today's and its time is after
                // 23:30. For example, 23:45 matches, but 23:30 does not, because the minute test
                // is strict.
                if (Data.DayOfYear == DateTime.Now.DayOfYear
                    && Data.Hour == 23
                    && Data.Minute > 30)
                {
                    return "End of Day";
                }

                return $"{Data:ddd, MMM dd, yyyy hh:mm tt}";
            }
        }

        public string DateSelectedFormatted => $"{Data:ddd, MMM dd, yyyy}";

        public string TimeSelectedFormatted
        {
            get
            {
                // Same test as the combined label, so the date-time and time-only texts always
                // agree on the "End of Day" case.
                if (Data.DayOfYear == DateTime.Now.DayOfYear
                    && Data.Hour == 23
                    && Data.Minute > 30)
                {
                    return "End of Day";
                }

                return $"{Data:hh:mm tt}";
            }
        }

        public Action SelectDateAction { get; set; }

        public Action SelectTimeAction { get; set; }
    }
}
