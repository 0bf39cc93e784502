/*
 * Tests enum members for the colour-variant attribute and coerces variant values outside the
 * declared range, such as casts from arbitrary integers, back to Primary.
 */
namespace CyleRa.Mobile.AppTheme.Core;

public static class ColorVariantUtil {
    public static bool IsVariantColor(this Enum enum_) {
        SupportsColorVariants? attribute = enum_.GetAttributeOfType<SupportsColorVariants>();
        return attribute != null;
    }

    public static ColorVariant Sanitize(this ColorVariant enum_) {
        if (enum_ < 0 || enum_ > ColorVariant.Tertiary) {
            enum_ = ColorVariant.Primary;
        }
        return enum_;
    }
}
