/*
 * Ranking format represented only by its name string.
 */
namespace Cylera.Notifications.Model.Models;

public class CompetitionRankingFormat
{
    public string Name { get; set; }
}
