// Stands in for Yalantis.UCropLib.UCrop (the uCrop binding): crops an image to an aspect ratio into
// a destination file. The stand-in's crop screen confirms at once: it writes the source image to
// the destination (the stand-in's bitmaps carry no pixels to cut) and hands the activity its
// result (RequestCrop, Ok, the output URI), or ResultError with the error when it fails.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Yalantis.UCropLib
{
    [Register("com/yalantis/ucrop/UCrop", DoNotGenerateAcw = true)]
    public class UCrop : Java.Lang.Object
    {
        public const int RequestCrop = 69;
        public const int ResultError = 96;
        const string ExtraOutputUri = "com.yalantis.ucrop.OutputUri";
        const string ExtraError = "com.yalantis.ucrop.Error";

        readonly Android.Net.Uri source;
        readonly Android.Net.Uri destination;

        UCrop(Android.Net.Uri source, Android.Net.Uri destination)
        {
            this.source = source;
            this.destination = destination;
        }

        public static UCrop Of(Android.Net.Uri source, Android.Net.Uri destination) => new UCrop(source, destination);

        public UCrop WithAspectRatio(float x, float y) => this;

        public UCrop WithOptions(Options options) => this;

        public void Start(Activity activity)
        {
            var result = new Intent();
            try
            {
                using (var input = activity.ContentResolver.OpenInputStream(source))
                using (var output = File.Create(new Uri(destination.ToString()).LocalPath))
                    input.CopyTo(output);
                result.PutExtra(ExtraOutputUri, destination.ToString());
                activity.PerformActivityResult(RequestCrop, Result.Ok, result);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                result.PutExtra(ExtraError, e.Message);
                activity.PerformActivityResult(RequestCrop, (Result)ResultError, result);
            }
        }

        public static Android.Net.Uri GetOutput(Intent intent) => intent.GetStringExtra(ExtraOutputUri) is string uri ? Android.Net.Uri.Parse(uri) : null;

        public static Java.Lang.Throwable GetError(Intent result) => result?.GetStringExtra(ExtraError) is string message ? new Java.Lang.Exception(message) : null;

        /// <summary>The crop screen's look and output format (the stand-in's crop screen shows nothing and copies the source).</summary>
        public class Options : Java.Lang.Object
        {
            public void SetCompressionFormat(Bitmap.CompressFormat format)
            {
            }

            public void SetCircleDimmedLayer(bool isCircle)
            {
            }
        }
    }
}
