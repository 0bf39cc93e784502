// Stands in for Android.Widget.DatePicker (Mono.Android): a date chooser within a range (Min/MaxDate
// in milliseconds since 1970-01-01 UTC). The host's "type <id> yyyy-MM-dd" sets its text, which
// picks the date (kept within the range).
using System;
using System.Globalization;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/DatePicker", DoNotGenerateAcw = true)]
    public class DatePicker : EditText
    {
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        internal DatePicker(Context context, DateTime date) : base(context)
        {
            Id = Android.Resource.Id.Text1;
            Text = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public long MinDate { get; set; } = -2208988800000;

        public long MaxDate { get; set; } = 4102444800000;

        /// <summary>The picked date, within MinDate..MaxDate.</summary>
        public DateTime Date
        {
            get
            {
                var picked = DateTime.ParseExact(Text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                var min = epoch.AddMilliseconds(MinDate).Date;
                var max = epoch.AddMilliseconds(MaxDate).Date;
                return picked < min ? min : picked > max ? max : picked;
            }
        }
    }
}
