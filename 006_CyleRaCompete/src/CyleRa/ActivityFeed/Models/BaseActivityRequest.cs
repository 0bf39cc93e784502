/*
 * Base for activity requests, carrying an optional time when the activity occurred.
 */
using System;
using System.ComponentModel;

namespace CyleRa.ActivityFeed.Models;

public class BaseActivityRequest
{
    [Description("Date and time that the activity occurred.")]
    public DateTime? ActivityTime { get; set; }
}
