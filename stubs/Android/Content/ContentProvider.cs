// Stands in for Android.Content.ContentProvider (Mono.Android): the peer of android.content.ContentProvider.
using System;
using Android.Database;
using Android.Runtime;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    [Register("android/content/ContentProvider", DoNotGenerateAcw = true)]
    public abstract partial class ContentProvider : Java.Lang.Object
    {
        /// <summary>
        /// Mono.Android's ContentProvider also has a parameterless constructor, but this stub
        /// offers only this one.
        /// </summary>
        protected ContentProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract int Delete(Uri uri, string selection, string[] selectionArgs);

        public abstract string GetType(Uri uri);

        public abstract Uri Insert(Uri uri, ContentValues values);

        public abstract bool OnCreate();

        public abstract ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);

        public abstract int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs);
    }
}
