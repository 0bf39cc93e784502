// Stands in for Splat.Drawing's BitmapLoader: the current IBitmapLoader, kept in Splat's Locator.
namespace Splat
{
    public static class BitmapLoader
    {
        /// <summary>
        /// The registered loader; with none registered, the platform-neutral <see cref="EncodedBitmapLoader"/>.
        /// </summary>
        public static IBitmapLoader Current
        {
            get => Locator.Current.GetService<IBitmapLoader>() ?? EncodedBitmapLoader.Instance;
            set => Locator.CurrentMutable.RegisterConstant(value, typeof(IBitmapLoader));
        }
    }
}
