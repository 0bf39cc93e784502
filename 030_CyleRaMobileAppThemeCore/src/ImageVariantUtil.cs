/*
 * Tests enum members for the image-variant attribute and coerces variant values outside the
 * declared range back to Default.
 */
namespace CyleRa.Mobile.AppTheme.Core;

public static class ImageVariantUtil {
    public static bool IsVariantImage(this Enum enum_) {
        SupportsImageVariants? attribute = enum_.GetAttributeOfType<SupportsImageVariants>();
        return attribute != null;
    }

    public static ImageVariant Sanitize(this ImageVariant enum_) {
        if (enum_ < 0 || enum_ > ImageVariant.LightContent) {
            enum_ = ImageVariant.Default;
        }
        return enum_;
    }
}
