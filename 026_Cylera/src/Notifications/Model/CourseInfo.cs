/*
 * Basic course details. Required on a non-nullable int is already met by its default of zero.
 */
namespace Cylera.Notifications.Model;

using System.ComponentModel.DataAnnotations;

public class CourseInfo
{
    [Required]
    public int MasterCourseId { get; set; }

    [Required]
    public int CompeteCourseId { get; set; }

    public string Name { get; set; }

    [Required]
    public int NumberOfHoles { get; set; }

    public string ImageUrl { get; set; }
}
