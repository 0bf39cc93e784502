/*
 * Competition summary embedded in competition notifications. Only EasySearchCode is annotated
 * Required, so every other field may arrive empty or at its default.
 */
namespace Cylera.Notifications.Model;

using System;
using System.ComponentModel.DataAnnotations;

public class CompetitionInfo
{
    [Required]
    public string EasySearchCode { get; set; }

    public string Name { get; set; }

    public CourseInfo Course { get; set; }

    public CompetitionOwnerInfo CompetitionOwner { get; set; }

    public DateTime StartTimeUtc { get; set; }

    public int CompetitionId { get; set; }
}
