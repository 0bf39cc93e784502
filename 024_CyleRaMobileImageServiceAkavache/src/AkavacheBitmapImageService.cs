using System;
using System.Reactive.Linq;
using Splat;

namespace CyleRa.Mobile.ImageServiceAkavache
{
	/// <summary>
	/// Loads remote images through an Akavache cache and hands them out as Splat images or as the
	/// platform's image type <typeparamref name="T"/>.
	/// </summary>
	public abstract class AkavacheBitmapImageService<T>
	{
		/// <summary>
		/// The image at <paramref name="url"/>, from the cache unless <paramref name="fetchAlways"/>.
		/// </summary>
		public abstract IObservable<IBitmap> LoadImageFromUrl(
			string url,
			bool fetchAlways = false,
			float? desiredWidth = null,
			float? desiredHeight = null,
			DateTimeOffset? absoluteExpiration = null);

		/// <summary>
		/// The image at <paramref name="url"/> converted to the platform's type.
		/// </summary>
		public IObservable<T> LoadNativeImageFromUrl(
			string url,
			bool fetchAlways = false,
			float? desiredWidth = null,
			float? desiredHeight = null,
			DateTimeOffset? absoluteExpiration = null)
		{
			return LoadImageFromUrl(url, fetchAlways, desiredWidth, desiredHeight, absoluteExpiration).Select(ToNative);
		}

		protected abstract T ToNative(IBitmap bitmap);
	}
}
