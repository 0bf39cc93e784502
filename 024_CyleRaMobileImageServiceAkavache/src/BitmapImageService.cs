/*
 * Downloads an image through Akavache's local-machine cache, rejects buffers that are null or
 * under 64 bytes, then decodes the bytes with Splat's bitmap loader, and ToNative converts a
 * decoded bitmap to an Android Drawable. The steps are chained with SelectMany, so any failure
 * ends the stream with an observable error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Akavache;
using Android.Graphics.Drawables;
using Splat;

namespace CyleRa.Mobile.ImageServiceAkavache.Droid
{
	public class BitmapImageService : AkavacheBitmapImageService<Drawable>
	{
		protected override Drawable ToNative(IBitmap bitmap)
		{
			return bitmap.ToNative();
		}

		public override IObservable<IBitmap> LoadImageFromUrl(
			string url,
			bool fetchAlways = false,
			float? desiredWidth = null,
			float? desiredHeight = null,
			DateTimeOffset? absoluteExpiration = null)
		{
			var blobCache = BlobCache.LocalMachine;
			return blobCache.DownloadUrl(
					url,
					(IDictionary<string, string>)null,
					fetchAlways,
					absoluteExpiration)
				.SelectMany(ThrowOnBadImageBuffer)
				.SelectMany(
					x => BytesToImage(x, desiredWidth, desiredHeight));
		}

		public IObservable<byte[]> ThrowOnBadImageBuffer(byte[] compressedImage)
		{
			// A buffer of 63 bytes or fewer becomes an InvalidOperationException error instead of
			// reaching the decoder.
			return compressedImage != null && compressedImage.Length >= 64 ?
				Observable.Return(compressedImage) :
				Observable.Throw<byte[]>(new InvalidOperationException("Invalid Image"));
		}

		private IObservable<IBitmap> BytesToImage(byte[] compressedImage, float? desiredWidth, float? desiredHeight)
		{
			var stream = new MemoryStream();
			stream.Write(compressedImage, 0, compressedImage.Length);
			// Write leaves the position at the end of the stream, so it is rewound before the
			// loader reads it.
			stream.Position = 0;
			return BitmapLoader.Current.Load(stream, desiredWidth, desiredHeight)
				.ToObservable()
				.SelectMany(bitmap => bitmap != null
					? Observable.Return(bitmap)
					: Observable.Throw<IBitmap>(new IOException("Failed to load the bitmap!")));
		}
	}
}
