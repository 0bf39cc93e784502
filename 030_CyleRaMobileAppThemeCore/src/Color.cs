namespace CyleRa.Mobile.AppTheme.Core;

/// <summary>
/// Starts at 1, so a default 0 value matches no named color.
/// </summary>
public enum Color : byte
{
    [SupportsColorVariants]
    Brand = 0x01,

    [SupportsColorVariants]
    TextDark,
    [SupportsColorVariants]
    TextLight,

    Accent,
    AccentDark,
    AccentLight,

    [SupportsColorVariants]
    ControlNormal, // control background mode, when not selected
    [SupportsColorVariants]
    ControlActive, // control mode, when selected or in focus
    [SupportsColorVariants]
    ControlDisabled, // control mode, when disabled

    [SupportsColorVariants]
    ControlTextNormal, // control text mode, when not selected
    [SupportsColorVariants]
    ControlTextDisabled, // control text mode, when disabled
}
