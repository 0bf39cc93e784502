/*
 * Extends the read-only profile view model so a signed-in user can edit and save the profile.
 * Initialize forces a fresh fetch. The base class stores each received profile, and
 * DidSetUserProfile records its email and username as the originals. UpdateUserProfile runs on the
 * thread pool: it checks sign-in, validates in ValidateUserProfile, sends the profile with
 * UpdateUserProfileAsync and stores the returned copy, which resets the originals. A volatile flag
 * drops calls made while an update is running.
 */
using System;
using System.Collections.Generic;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Mobile.Validation.Data;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public class AccountEditViewModel : AccountReadOnlyViewModel
	{
		/// <summary>
		/// Computed once, at type initialization, from the local date: 35 and 18 years before that
		/// day; they are not recalculated later.
		/// </summary>
		public static DateTime DateOfBirthDefault = DateTime.Today.Date.AddYears(-35);
		public static DateTime DateOfBirthMax = DateTime.Today.Date.AddYears(-18);

		protected readonly IAccountEditViewManager viewManager;
		protected readonly AccountValidationService validation;
		protected string OriginalEmailAddress { get; private set; }
		protected string OriginalUsername { get; private set; }
		/// <summary>
		/// Also true when UserProfile or Address is null, because the null-conditional reads give
		/// null, which IsNullOrEmpty treats as missing.
		/// </summary>
		public bool IsMissingRequiredFields =>
			String.IsNullOrEmpty(UserProfile?.FirstName) ||
			String.IsNullOrEmpty(UserProfile?.LastName) ||
			String.IsNullOrEmpty(UserProfile?.Address?.Line1) ||
			String.IsNullOrEmpty(UserProfile?.Address?.Country);

		public AccountEditViewModel(IAccountEditViewManager viewManager, AccountValidationService validationService) : base(viewManager, validationService.authService)
		{
			this.viewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
			this.validation = validationService;
		}

		/// <summary>
		/// Does not call the base Initialize, so OnInitialized runs once, and it forces a fresh
		/// fetch instead of the base default.
		/// </summary>
		public override void Initialize()
		{
			viewManager.OnInitialized();
			ReloadUserProfile(true);
		}

		#region public
		private volatile bool isUpdating = false;

		public void UpdateUserProfile()
		{
			// A call made while an update is running returns without doing anything. The flag is
			// cleared on each return path inside the task.
			if (isUpdating)
			{
				return; // Ignore update if previous update has not finished
			}
			isUpdating = true;

			Task.Run(async () =>
			{
				viewManager.IsBusy(true);

				try
				{
					bool isSignedIn = await IsAuthenticated();
					if (!isSignedIn)
					{
						isUpdating = false;
						viewManager.OnNotAuthenticated();

						viewManager.IsBusy(false);

						return;
					}

					// Validation failures are already reported to the view inside
					// ValidateUserProfile, so this path only clears the flag and the busy state.
					bool isValid = await ValidateUserProfile();
					if (!isValid)
					{
						isUpdating = false;

						viewManager.IsBusy(false);

						return;
					}

					UserProfile updatedUserProfile = await authService.UpdateUserProfileAsync(UserProfile);
					// Storing the server's copy runs DidSetUserProfile, so its email and username
					// become the originals for the next update.
					SetUserProfile(updatedUserProfile);

					viewManager.OnUserProfileUpdateSuccess();
				}
				catch (Exception e)
				{
					if (validation.IsApiError(e, out string message, out IList<AccountDataInput> errors))
					{
						viewManager.OnUserProfileUpdateFailed(message, errors);
					}
					else
					{
						viewManager.OnError(e);
					}
				}

				isUpdating = false;
				viewManager.IsBusy(false);
			});
		}
		#endregion

		#region protected
		/// <summary>
		/// Edits the profile in place before checking it. A missing Address is created, and the
		/// province and postal code are replaced with the placeholder when the country does not
		/// require them. These changes stay even when validation fails.
		/// </summary>
		protected virtual async Task<bool> ValidateUserProfile()
		{
			if (UserProfile == null)
			{
				// Throws UserProfileNullException, which the catch in UpdateUserProfile passes to
				// IsApiError or OnError.
				ThrowUserProfileNullException();
			}

			if (UserProfile.Address == null)
			{
				UserProfile.Address = new UserProfileAddress();
			}

			List<AccountDataInput> errors = new List<AccountDataInput>();
			List<string> messages = new List<string>();

			string countryCode = UserProfile.Address.Country ?? string.Empty;
			bool isStateProvinceRequired = AuthenticationModuleResource.StateProvinceEnabledForCountries.Contains(countryCode);
			bool isPostalCodeRequired = CyleRa.Mobile.Validation.Data.ZipCodeValidator.IsPostalCodeRequired(countryCode);

			if (!isStateProvinceRequired)
			{
				UserProfile.Address.StateProvinceCode = AuthenticationModuleResource.EmptyProfileValueWorkaround;
			}
			if (!isPostalCodeRequired)
			{
				UserProfile.Address.PostalCode = AuthenticationModuleResource.EmptyProfileValueWorkaround;
			}

			string stateProvinceCode = UserProfile.Address.StateProvinceCode;
			string postalCode = UserProfile.Address.PostalCode;

			if (!validation.IsNameValid(UserProfile.FirstName, true))
			{
				errors.Add(AccountDataInput.FirstName);
			}
			if (!validation.IsNameValid(UserProfile.LastName, true))
			{
				errors.Add(AccountDataInput.LastName);
			}
			if (!validation.IsDateOfBirthValid(UserProfile.DateOfBirth, false))
			{
				errors.Add(AccountDataInput.OverEighteen);
			}
			if (!validation.IsPhoneNumberValid(UserProfile.PhoneNumber, false))
			{
				errors.Add(AccountDataInput.PhoneNumber);
			}
			if (!validation.IsAddressValid(UserProfile.Address.Line1, true))
			{
				errors.Add(AccountDataInput.AddressLine1);
			}
			if (!validation.IsAddressValid(UserProfile.Address.Line2, false))
			{
				errors.Add(AccountDataInput.AddressLine2);
			}
			if (!validation.IsCountryValid(countryCode, true))
			{
				errors.Add(AccountDataInput.Country);
			}
			if (!validation.IsStateProvinceValid(stateProvinceCode, countryCode, isStateProvinceRequired))
			{
				errors.Add(AccountDataInput.StateOrProvince);
			}
			if (!validation.IsPostalCodeValid(postalCode, countryCode, isPostalCodeRequired))
			{
				errors.Add(AccountDataInput.PostalCode);
			}
			if (!validation.IsCityValid(UserProfile.Address.City, false))
			{
				errors.Add(AccountDataInput.City);
			}

			// Email and username go through the awaited validators only when they differ from the
			// originals. A null value compares as empty, so with a null original even an unchanged
			// null value is validated as an empty string.
			string emailAddress = UserProfile.EmailAddress ?? string.Empty;
			if (!emailAddress.Equals(OriginalEmailAddress))
			{
				(bool isValid, IList<string> lMessages) = await validation.IsEmailAddressValid(emailAddress);
				if (!isValid)
				{
					messages.AddRange(lMessages);
					errors.Add(AccountDataInput.EmailAddress);
				}
			}

			string username = UserProfile.Username ?? string.Empty;
			if (!username.Equals(OriginalUsername))
			{
				(bool isValid, IList<string> lMessages) = await validation.IsUsernameValid(username);
				if (!isValid)
				{
					messages.AddRange(lMessages);
					errors.Add(AccountDataInput.Username);
				}
			}

			bool hasErrors = errors.Count > 0;
			if (hasErrors)
			{
				// Messages come only from the email and username checks; the other fields add just
				// their error entries.
				viewManager.OnUserProfileValidationFailed(messages, errors);
			}

			return !hasErrors;
		}

		protected override void DidSetUserProfile()
		{
			base.DidSetUserProfile();

			OriginalEmailAddress = UserProfile.EmailAddress;
			OriginalUsername = UserProfile.Username;
		}
        #endregion
    }
}
