// Stands in for Android.Content.DialogClickEventArgs (Mono.Android): which dialog button was tapped.
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
