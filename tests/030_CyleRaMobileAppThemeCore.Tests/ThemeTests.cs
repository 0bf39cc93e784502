/*
 * Checks that Lighten caps channels at FF and keeps alpha, and SetAlpha replaces only alpha.
 */
using CyleRa.Mobile.AppTheme.Core;

public class ThemeTests
{
    [Fact]
    public void LightenClampsChannelsAndKeepsAlpha()
    {
        Assert.Equal(0x80FFFF19u, 0x80F0FF00u.Lighten(0.1));
        Assert.Equal(0x40F0FF00u, 0x80F0FF00u.SetAlpha((byte)0x40));
    }
}
