// Stands in for Android.Content.Intent (Mono.Android), the UI half: an action, data, flags and
// extras; an intent made with (Context, Type) names an app activity to start.
using System;
using Android.OS;

namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public const string ActionSend = "android.intent.action.SEND";

        public const string ActionInsert = "android.intent.action.INSERT";

        public const string ExtraText = "android.intent.extra.TEXT";

        public Intent()
        {
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            // The context is ignored in this stub, unlike Android, which builds the component name
            // from the context's package and the class.
            ComponentType = type;
        }

        /// <summary>The activity type the intent starts; null for an intent the device handles.</summary>
        public Type ComponentType { get; }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string Type { get; set; }

        public ActivityFlags Flags { get; set; }

        public Bundle Extras { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            (Extras ?? (Extras = new Bundle())).PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            (Extras ?? (Extras = new Bundle())).PutInt(name, value);
            return this;
        }

        public Intent PutExtra(string name, long value)
        {
            (Extras ?? (Extras = new Bundle())).PutLong(name, value);
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            (Extras ?? (Extras = new Bundle())).PutBoolean(name, value);
            return this;
        }

        public string GetStringExtra(string name) => Extras?.GetString(name);

        /// <summary>The system's app chooser for an intent: an intent the device handles.</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            // The title is ignored and the target is kept in Chosen, unlike Android, which puts
            // both in the chooser's extras.
            var chooser = new Intent { Action = "android.intent.action.CHOOSER" };
            chooser.Chosen = target;
            return chooser;
        }

        /// <summary>The intent a chooser offers.</summary>
        public Intent Chosen { get; private set; }

        public override string ToString()
        {
            return ComponentType != null ? "Intent { " + ComponentType.Name + " }"
                : "Intent { " + Action + (Data != null ? " " + Data : "") + (Chosen != null ? " " + Chosen : "") + (Extras != null ? " " + Extras : "") + " }";
        }
    }
}
