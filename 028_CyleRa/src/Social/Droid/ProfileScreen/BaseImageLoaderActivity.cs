/*
 * Runs a pick-then-crop flow for images and hands the outcome to fragments on screen. OnCreate
 * registers a visual-media picker, and the picked Uri comes back through the single-argument
 * OnActivityResult. From there it goes to the crop screen, whose result arrives through the
 * request-code overload. A cropped image is decoded into a size-capped Bitmap and sent, with its
 * Uri, to every visible fragment that implements IAndroidImageLoader. Any failure along the way
 * goes to those same fragments through OnImageError.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.AppCompat.App;
using CyleRa.Social.Droid.Utils;
using System;
using System.Collections.Generic;
using Android.Net;
using System.Linq;
using Java.IO;
using sollanex.social.android.ProfileScreen.Interfaces;
using Yalantis.UCropLib;

namespace CyleRa.Social.Droid.ProfileScreen
{

    [Activity(Label = "BaseImageLoaderActivity")]
    public abstract class BaseImageLoaderActivity : AppCompatActivity,  IActivityResultCallback
    {

        /// <summary>
        /// The crop output always goes to this one name in CacheDir, so each new crop overwrites
        /// the last file.
        /// </summary>
        protected const string destinationFileName = "GnTempCroppedImage.jpg";

        public ActivityResultLauncher PhotoPickerLauncher { get; protected set; }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // AndroidX only allows registering a result launcher before the activity is started,
            // so this must stay in OnCreate; other code launches PhotoPickerLauncher.
            PhotoPickerLauncher = this.RegisterForActivityResult(
                new ActivityResultContracts.PickVisualMedia(),
                this);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // An Ok result with data is handled only when it carries the crop request code; Ok
            // results for any other request code are ignored.
            if (resultCode == Result.Ok && data != null)
            {
                if (requestCode == UCrop.RequestCrop)
                {
                    OnImageCropped(data);
                }
            }
            else if (resultCode.ToString().Equals(UCrop.ResultError.ToString()))
            {
                HandleCropError(data);
            }
        }

        public void OnActivityResult(Java.Lang.Object result)
        {
            // A cancelled pick delivers no Uri, fails this pattern and is ignored.
            if (result is Android.Net.Uri fileUri)
            {
                OnImageSelected(fileUri);
            }
        }

        protected virtual void OnImageCropped(Intent data)
        {
            try
            {
                var visibleFragments = GetVisibleFragments();
                var croppedUri = UCrop.GetOutput(data);
                // The bitmap is decoded once and the same instance is passed to every visible
                // fragment, together with the cropped file's Uri.
                var resultBitmap = GetImageBitmap(croppedUri);
                foreach (var frag in visibleFragments)
                {
                    frag.OnImageSelected(croppedUri, resultBitmap);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        protected virtual Bitmap GetImageBitmap(Android.Net.Uri uri)
        {
            // The bound is 1024 on API 28 and above and 512 below. Both sides share it, so the box
            // is square, matching the 1:1 crop.
            var maxSize = OperatingSystem.IsAndroidVersionAtLeast(28) ? 1024 : 512;

            return BitmapUtil.LoadScaledBitmapFromUri(ContentResolver, uri, maxSize, maxSize);
        }

        protected virtual void OnImageSelected(Android.Net.Uri fileUri)
        {
            try
            {
                if (fileUri != null)
                {
                    StartCropActivity(fileUri);
                }
                else
                {
                    HandleError("Cannot retrieve image");
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        protected virtual void HandleCropError(Intent result)
        {
            // When the crop error or its message is missing, a generic message is reported
            // instead.
            var cropError = UCrop.GetError(result);
            if (cropError?.Message != null)
            {
                HandleError(cropError.Message);
            }
            else
            {
                HandleError("Unexpected Error");
            }
        }
        protected virtual void HandleError(string message) => HandleError(new System.Exception(message));

        protected virtual void HandleError(System.Exception ex)
        {
            // Errors reach only fragments that are visible and implement IAndroidImageLoader; with
            // none of them on screen the error is not shown anywhere.
            var visibleFragments = GetVisibleFragments();
            foreach (var frag in visibleFragments)
            {
                frag.OnImageError(ex);
            }
        }

        protected virtual void StartCropActivity(Android.Net.Uri uri)
        {
            var destinationUri = Android.Net.Uri.FromFile(new Java.IO.File(CacheDir, destinationFileName));
            var uCrop = UCrop.Of(uri, destinationUri);
            uCrop = AddConfig(uCrop);

            uCrop.Start(this);
        }

        protected virtual UCrop AddConfig(UCrop uCrop)
        {
            // The crop frame is forced square, the output is JPEG, and the area outside a circle
            // is dimmed.
            uCrop = uCrop.WithAspectRatio(1, 1);

            var opts = new UCrop.Options();
            opts.SetCompressionFormat(Bitmap.CompressFormat.Jpeg);            
            opts.SetCircleDimmedLayer(true);
            uCrop.WithOptions(opts);

            return uCrop;
        }

        public virtual IList<IAndroidImageLoader> GetVisibleFragments()
        {
            // Hidden fragments and fragments that do not implement IAndroidImageLoader are
            // skipped.
            return SupportFragmentManager?.Fragments?
                .Where(f => f.IsVisible)
                .OfType<IAndroidImageLoader>()
                .ToList();
        }

    }
}
