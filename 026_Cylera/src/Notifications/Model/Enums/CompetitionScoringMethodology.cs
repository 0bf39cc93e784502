/*
 * Competition scoring methods; numbering starts at 1, so the default value zero matches no member.
 */
namespace Cylera.Notifications.Model.Enums;

public enum CompetitionScoringMethodology
{
    StandardStroke = 1,
    Stableford = 2,
}
