/*
 * Marks enum fields that IsVariantColor reports as having colour variants.
 */
namespace CyleRa.Mobile.AppTheme.Core
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SupportsColorVariants : Attribute
    {
    }
}
