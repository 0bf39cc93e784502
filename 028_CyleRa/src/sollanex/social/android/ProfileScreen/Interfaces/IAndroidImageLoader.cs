/*
 * Receives a picked image as both its Uri and its Bitmap, or the exception when loading it fails.
 */
using Android.Graphics;
using Android.Net;
using System;

namespace sollanex.social.android.ProfileScreen.Interfaces
{
    public interface IAndroidImageLoader
    {
        void OnImageSelected(Android.Net.Uri uri, Bitmap bitmap);
        void OnImageError(Exception ex);
    }
}
