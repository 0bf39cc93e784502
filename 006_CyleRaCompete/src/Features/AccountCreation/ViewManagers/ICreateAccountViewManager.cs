/*
 * View manager for the create-account screens. It combines base and progress behaviour with
 * navigation to the credential and address steps, a dropdown picker, callbacks for country, state
 * and gender choices, closing the flow, and enabling the primary action.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Util.UI;
using CyleRa.Mobile.GeoData.Model;
using System.Collections.Generic;
using CyleRa.Mobile.Models.Enumerations;

namespace CyleRa.Compete.Features.AccountCreation.ViewManagers
{
    public interface ICreateAccountViewManager : IBaseViewManager, IProgressViewManager
    {
        bool FromIntroScreen { get; set; }

        void NavigateToCredentialScreen();

        void NavigateToAddressScreen();

        void HideDropDownList();

        /// <summary>
        /// The parameters line up with
        /// IAccountCreationNavigationController.OnShowDropDownListAction, so that slot can forward
        /// directly to this method.
        /// </summary>
        void ShowDropDownList(IList<DropDownItem> items, int selectedPos, DropDownType type, System.Action viewClosed);

        void OnCountrySelected(Country country);

        void OnStateSelected(StateProvince state);

        void OnGenderSelected(Gender gender);

        void CloseCreateAccountFlow();

        void EnablePrimaryAction();
    }
}
