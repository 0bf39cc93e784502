// Stands in for Android.Content.ActivityNotFoundException (Mono.Android): no activity takes an intent.
using System;

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
