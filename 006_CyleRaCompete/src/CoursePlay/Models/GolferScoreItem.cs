/*
 * View item that wraps a customer record for a golfer's score row. Name and initials are derived
 * from the customer and are null without data. Photo, score text, score image and action text are
 * set by the caller.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Social.ViewModels.Utils;
using CyleRa.Compete.Services.GraphApi.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class GolferScoreItem : CyleRa.Compete.Base.Models.ViewItem<CustomerBase>
    {
        // Display
        
        public string NameText => Data?.GetName();
		
        public string InitialsText => NameText?.FormatNameInitials();
		
        public string UserPhotoUrl { get; set; }
		
        // Score
		
        public string ScoreText { get; set; }
		
        public ScoreImage ScoreImage { get; set; }
		
        // Action
		
        public string ActionText { get; set; }
    }
}
