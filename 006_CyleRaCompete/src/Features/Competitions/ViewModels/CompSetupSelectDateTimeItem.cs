/*
 * Date-time picker row with Data as the value, optional Min and Max bounds, a start-date flag, and
 * callbacks for a changed value and for removing the row.
 */
using System;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupSelectDateTimeItem : ViewItem<DateTime>
    {
        public bool IsStartDate { get; set; }
       
        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public Action<DateTime> DateTimeChangedAction { get; set; }

        public Action RemoveCell { get; set; }
    }
}
