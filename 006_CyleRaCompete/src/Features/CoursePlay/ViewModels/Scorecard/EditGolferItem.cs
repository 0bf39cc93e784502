/*
 * Backs a golfer edit form. It holds the current first name, last name, email and gender, plus two
 * callbacks: one takes the edited values in that same order and the other handles cancel.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using System;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public class EditGolferItem : ViewItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// This Gender comes from the Graph customer models, not the Mobile enumeration used by
        /// HandicapViewItem, so the two are distinct types.
        /// </summary>
        public Gender Gender { get; set; }
        public Action<string, string, string, Gender> UpdateGolferAction { get; set; }
        public Action CancelAction { get; set; }

        public EditGolferItem(string firstName, string lastName, string emailAddress, Gender gender, Action<string, string, string, Gender> updateGolferAction, Action cancelAction)
        {
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            Gender = gender;
            UpdateGolferAction = updateGolferAction;
            CancelAction = cancelAction;
        }
    }
}
