/*
 * Contract for the add-guest-by-email form. It supplies section texts, a name length cap, a gender
 * list and feature flags, verifies the email and name, adds or modifies an off-platform contact
 * invite, and can prompt for a device contact. IAutoFillFromContact is the other side that fills
 * the form from a picked contact.
 */
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Friends.ViewModels
{
    public interface IAddInviteByEmail
    {
        bool IsExtraDataRequired { get; }
        string GuestInviteSectionTitle { get; }
        string GuestInviteSectionModifyTitle { get; }
        string GuestInviteSectionDescription { get; }
        string GuestInviteSectionActionTitle { get; }
        int MaxNameLength { get; }
        IList<SelectableItem<Gender>> GenderList { get; set; }
        bool IsLinkedHandicapEnabled { get; }

        void ModifiedInviteByEmail(RecentSocialInteractionOffPlatformContactProfileEntry item);
        /// <summary>
        /// Only the email is required. The name, last name and gender default to null, and the
        /// handicap defaults to 0.
        /// </summary>
        void AddNewInviteByEmail(string email, string name = null, string lastName = null, float hcp = 0, Gender? gender = null);
        bool VerifyEmail(string email, RecentSocialInteractionOffPlatformContactProfileEntry guest = null);
        bool VerifyName(string name, RecentSocialInteractionOffPlatformContactProfileEntry guest = null);
        void SetGenderSelected(Gender gender);
        /// <summary>
        /// Set by the caller so that a contact chosen through PromptForContact can fill the form.
        /// </summary>
        IAutoFillFromContact AutoFillForm { get; set; }
        void PromptForContact();
    }

    /// <summary>
    /// Platform side of contact auto-fill. It takes a MAUI Contact, can open the app settings, and
    /// checks the native contact permission.
    /// </summary>
    public interface IAutoFillFromContact
    {
        void AutoFillFromContact(Microsoft.Maui.ApplicationModel.Communication.Contact contact);
        void OpenAppSettings();
        bool ValidateContactPermissionNativeOs();
    }
}
