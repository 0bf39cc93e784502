/*
 * Shared base for competition notifications carrying only a Competition summary; its empty
 * subclasses differ by type alone.
 */
namespace Cylera.Notifications.Model;

using System.ComponentModel.DataAnnotations;

public class CustomerNotificationCompetitionUpdate : CustomerNotificationBase
{
    [Required]
    public CompetitionInfo Competition { get; set; }
}
