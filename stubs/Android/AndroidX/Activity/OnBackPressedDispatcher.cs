// Stands in for AndroidX.Activity.OnBackPressedDispatcher (Xamarin.AndroidX.Activity): hands back
// to the last added enabled callback whose owner is started (a fragment's callback counts from its
// start to its stop, as AndroidX adds and removes it), else to the activity's default (pop the
// fragment back stack, else finish).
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
        readonly List<(ILifecycleOwner Owner, OnBackPressedCallback Callback)> callbacks = new List<(ILifecycleOwner, OnBackPressedCallback)>();
        readonly Action fallback;

        internal OnBackPressedDispatcher(Action fallback)
        {
            this.fallback = fallback;
        }

        public void AddCallback(ILifecycleOwner owner, OnBackPressedCallback onBackPressedCallback) => callbacks.Add((owner, onBackPressedCallback));

        public void OnBackPressed()
        {
            var callback = callbacks.LastOrDefault(c => c.Callback.Enabled && (c.Owner is not Fragment.App.Fragment fragment || fragment.State >= Fragment.App.Fragment.Started)).Callback;
            if (callback != null)
                callback.HandleOnBackPressed();
            else
                fallback();
        }
    }
}
