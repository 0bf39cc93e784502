using System.IO;
using System.Threading.Tasks;
using CyleRa.Mobile.AppTheme.Core;
using Splat;

public class ThemeTests
{
    public class BrandTheme : IColorTheme
    {
        public SplatColor GetColor(Color color, ColorVariant variant)
            => color == Color.Brand ? SplatColor.FromArgb(ArgbUtil.GetArgb(255, 240, 100, 0).Darken(0.1)) : SplatColor.Empty;
    }

    public class ResourceImages : IImageProvider
    {
        public IBitmap GetImage(Image image, ImageVariant variant)
        {
            using var stream = new ResourceLoader(typeof(ResourceImages)).GetResourceStream("brand_logo.png");
            return Images.BitmapLoader.Load(stream, null, null).Result;
        }
    }

    public class AppBitmapLoader : CustomBitmapLoader
    {
        public override Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight)
            => BitmapLoader.Current.Load(sourceStream, desiredWidth, desiredHeight);
    }

    // L9: the registered theme answers the brand colour, other colours fall back to Empty, and the brand logo
    // comes from an embedded resource through the app's bitmap loader.
    [Fact]
    public void ThemeColoursAndImagesComeFromTheRegisteredProviders()
    {
        Colors.RegisterColorTheme(typeof(BrandTheme));
        Images.RegisterImageProvider(typeof(ResourceImages));

        Assert.Equal(0xFFD74B00u, Colors.BrandPrimary.ToArgb());
        Assert.True(Colors.Accent.IsEmpty);
        Assert.IsType<AppBitmapLoader>(Images.BitmapLoader);
        var logo = Images.BrandLogo;
        Assert.Equal(3f, logo.Width);
        Assert.Equal(2f, logo.Height);
    }

    [Fact]
    public void LightenClampsChannelsAndKeepsAlpha()
    {
        Assert.Equal(0x80FFFF19u, 0x80F0FF00u.Lighten(0.1));
        Assert.Equal(0x40F0FF00u, 0x80F0FF00u.SetAlpha((byte)0x40));
    }
}
