using Splat;

namespace CyleRa.Mobile.AppTheme.Core;

/// <summary>
/// Marks the app's own bitmap loader; <see cref="Images.BitmapLoader"/> finds and creates the first concrete one.
/// </summary>
public interface ICustomBitmapLoader : IBitmapLoader
{
}
