/*
 * Marks enum fields that IsVariantImage reports as having image variants.
 */
namespace CyleRa.Mobile.AppTheme.Core;

[AttributeUsage(AttributeTargets.Field)]
public class SupportsImageVariants : Attribute {

}
