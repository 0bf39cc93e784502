/*
 * Brand images a provider can supply; both members allow image variants.
 */
namespace CyleRa.Mobile.AppTheme.Core;

public enum Image
{
    [SupportsImageVariants]
    BrandLogo = 0x01,
    [SupportsImageVariants]
    BrandLogoCompact
}
