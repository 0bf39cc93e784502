using System;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen
{
    /// <summary>
    /// The roles a screen plays for the account-info views: it supplies the values they show,
    /// takes the values the user changes, and handles their actions.
    /// </summary>
    public static class CustomerProfilePresenter
    {
        public interface IValueProvider
        {
            Gender? Gender { get; }

            DateTime? DateOfBirth { get; }

            string CountryCode { get; }

            string StateProvinceCode { get; }
        }

        public interface IValueChangeHandler
        {
            void OnFieldChanged(UserProfileField field, string value);

            void OnGenderChanged(Gender gender);

            void OnDateOfBirthChanged(DateTime dateOfBirth);

            void OnCountryChanged(Country country);

            void OnStateProvinceChanged(StateProvince stateProvince);

            void OnGolfHandicapChanged(float? value);
        }

        public interface IProfileActionHandler
        {
            void OnManageHandicapIndexAction();
        }
    }
}
