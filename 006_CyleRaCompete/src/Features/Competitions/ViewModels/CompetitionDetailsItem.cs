/*
 * Confirmation row carrying competition settings for display: player count as a number; fee,
 * round, handicap, payout and notes as text.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class CompetitionDetailsItem : BaseCompConfirmDetailItem
{
    public int Players { get; set; }
    public string EntryFee { get; set; }
    public string RoundType { get; set; }
    public string Handicap { get; set; }
    public string PayoutType { get; set; }
    public string PayoutDescription { get; set; }
    public string Notes { get; set; }
}
