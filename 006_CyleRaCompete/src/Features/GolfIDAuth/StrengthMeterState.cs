namespace CyleRa.Compete.Features.GolfIDAuth;

/// <summary>
/// The password strength meter's level.
/// </summary>
public enum StrengthMeterState
{
    VeryWeak,
    Weak,
    Good
}
