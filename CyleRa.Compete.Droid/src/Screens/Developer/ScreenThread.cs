using System;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The developer screens hear from timers and background tasks: their views change on the UI thread.
    /// </summary>
    internal static class ScreenThread
    {
        public static void OnUi(this Fragment screen, Action action) => (screen.Activity ?? MainActivity.Current)?.RunOnUiThread(action);
    }
}
