/*
 * Image variants passed to an image provider; Default is the fallback.
 */
namespace CyleRa.Mobile.AppTheme.Core;

public enum ImageVariant
{
    Default,
    LightContent
}
