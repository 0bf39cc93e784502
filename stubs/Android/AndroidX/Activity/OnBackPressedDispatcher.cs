// Stands in for AndroidX.Activity.OnBackPressedDispatcher (Xamarin.AndroidX.Activity): hands back
// to the last added enabled callback, else to the activity's default (pop the fragment back
// stack, else finish).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using AndroidX.Lifecycle;

namespace AndroidX.Activity
{
    [Register("androidx/activity/OnBackPressedDispatcher", DoNotGenerateAcw = true)]
    public sealed class OnBackPressedDispatcher : Java.Lang.Object
    {
        readonly List<OnBackPressedCallback> callbacks = new List<OnBackPressedCallback>();
        readonly Action fallback;

        internal OnBackPressedDispatcher(Action fallback)
        {
            this.fallback = fallback;
        }

        public void AddCallback(ILifecycleOwner owner, OnBackPressedCallback onBackPressedCallback) => callbacks.Add(onBackPressedCallback);

        public void OnBackPressed()
        {
            var callback = callbacks.LastOrDefault(c => c.Enabled);
            if (callback != null)
                callback.HandleOnBackPressed();
            else
                fallback();
        }
    }
}
