// Stands in for Splat.Drawing's CompressedBitmapFormat: the encodings a bitmap can be saved in.
namespace Splat
{
    public enum CompressedBitmapFormat
    {
        Png,
        Jpeg,
    }
}
