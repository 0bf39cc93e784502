// Stands in for FFImageLoading.Work.TaskParameter (Xamarin.FFImageLoading): one image load. Into
// fetches the bytes off the UI thread (http(s) URL or file path), decodes them and, on the UI
// thread, shows the image and calls Success, or calls Error when the fetch or decoding fails.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Widget;
using FFImageLoading.Transformations;

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ImageView, TaskParameter> latest = new();
        readonly string url;
        Action success;
        Action<Exception> error;

        internal TaskParameter(string url)
        {
            this.url = url;
        }

        public TaskParameter Success(Action action)
        {
            success = action;
            return this;
        }

        public TaskParameter Error(Action<Exception> action)
        {
            error = action;
            return this;
        }

        public TaskParameter Transform(CircleTransformation transformation) => this;

        /// <summary>Starts the load into the view; the task ends when the view shows the image, the error was reported, or a later load into the view or CancelWorkForView dropped this one.</summary>
        public Task Into(ImageView imageView)
        {
            latest.AddOrUpdate(imageView, this);
            return Task.Run(async () =>
            {
                Bitmap bitmap = null;
                Exception failure = null;
                try
                {
                    var bytes = url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                        ? await http.GetByteArrayAsync(url)
                        : File.ReadAllBytes(url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url);
                    bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length) ?? throw new InvalidDataException("Not an image: " + url);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                Instrumentation.RunOnUi(() =>
                {
                    if (!latest.TryGetValue(imageView, out var current) || current != this)
                    {
                        return;
                    }
                    if (failure != null)
                    {
                        error?.Invoke(failure);
                        return;
                    }
                    imageView.SetImageBitmap(bitmap);
                    success?.Invoke();
                });
            });
        }

        /// <summary>Drops the view's load in flight: its image is not shown.</summary>
        internal static void Cancel(ImageView imageView) => latest.Remove(imageView);
    }
}
