/*
 * Global access point for theme images. A provider type is registered with the Splat locator as a
 * factory, then resolved and cached on the first successful read. The named properties forward an
 * image and variant to it and yield null when no provider is available. Separately, a bitmap
 * loader is found by scanning loaded assemblies for a concrete custom loader type, which is
 * instantiated once.
 */
using Splat;
using System;

namespace CyleRa.Mobile.AppTheme.Core;

public class Images 
{
    public class NoRegisteredImageProviderException : Exception 
    {
        public NoRegisteredImageProviderException() : base()
        {
        }
    }

    public static IBitmapLoader bitmapLoader;
    public static IBitmapLoader BitmapLoader => GetBitmapLoader();

    /// <summary>
    /// The scan runs only while the field is null. If no loader type is found, null is returned and
    /// the scan repeats on the next read. With several candidates, the first one enumerated wins.
    /// </summary>
    static IBitmapLoader GetBitmapLoader() 
    {
        if (bitmapLoader == null) {
            IList<Type>? bitmapLoaderTypes = AssembliesUtil.GetObjectTypes(typeof(ICustomBitmapLoader));
            Type? bitmapLoaderType = bitmapLoaderTypes?.FirstOrDefault();
            if (bitmapLoaderType != null) {
                bitmapLoader = (Activator.CreateInstance(bitmapLoaderType) as ICustomBitmapLoader)!;
            }
        }
        return bitmapLoader!;
    }

    private static IImageProvider? imageProvider;

    public static void RegisterImageProvider(Type imageProviderType)
    {
        if (imageProviderType == null)
        {
            throw new ArgumentNullException("imageProviderType");
        }

        if (!typeof(IImageProvider).IsAssignableFrom(imageProviderType))
        {
            throw new ArgumentException($"`{imageProviderType.Name}` does not implement `{nameof(IImageProvider)}`");
        }

        Locator.CurrentMutable.Register(() => (IImageProvider)Activator.CreateInstance(imageProviderType)!, typeof(IImageProvider), null);
    }

    public static IImageProvider? ImageProvider => imageProvider ?? (imageProvider = Locator.Current.GetService<IImageProvider>());

    public static IBitmap? FromImage(Image image, ImageVariant variant = ImageVariant.Default)
        => ImageProvider?.GetImage(image, variant);
    public static IBitmap? BrandLogo => FromImage(Image.BrandLogo, ImageVariant.Default);
    public static IBitmap? BrandLogoLight => FromImage(Image.BrandLogo, ImageVariant.LightContent);
    public static IBitmap? BrandLogoCompact => FromImage(Image.BrandLogoCompact, ImageVariant.Default);
    public static IBitmap? BrandLogoCompactLight => FromImage(Image.BrandLogoCompact, ImageVariant.LightContent);
}
