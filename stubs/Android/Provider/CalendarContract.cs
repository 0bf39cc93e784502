// Stands in for Android.Provider.CalendarContract (Mono.Android): the calendar provider's names an
// app uses to hand an event to the device's calendar (an INSERT intent on the events' URI).
namespace Android.Provider
{
    public static class CalendarContract
    {
        public const string ExtraEventBeginTime = "beginTime";

        public const string ExtraEventEndTime = "endTime";

        public static class Events
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");

            public static class InterfaceConsts
            {
                public const string Title = "title";

                public const string EventLocation = "eventLocation";
            }
        }
    }
}
