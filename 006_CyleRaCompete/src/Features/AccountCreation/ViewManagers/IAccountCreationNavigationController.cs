/*
 * Shared controller for the account-creation screens. It exposes the view model and back
 * navigation, plus write-only callback slots that each screen fills so the controller can show or
 * hide a dropdown and pass on country, state and gender picks.
 */
using CyleRa.Compete.Features.AccountCreation.ViewModels;
using CyleRa.Compete.Util.UI;
using CyleRa.Mobile.GeoData.Model;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.AccountCreation.ViewManagers
{
    public interface IAccountCreationNavigationController
    {
        AccountCreationViewModel ViewModel { get; }

        void NavigateBack();

        /// <summary>
        /// The arguments match ICreateAccountViewManager.ShowDropDownList one for one: the items,
        /// the selected index, the dropdown kind and an action for when the list closes.
        /// </summary>
        Action<IList<DropDownItem>, int, DropDownType, Action> OnShowDropDownListAction { set; }
        Action OnHideDropDownListAction { set; }
        Action<Country> OnCountrySelectedAction { set; }
        Action<StateProvince> OnStateSelectedAction { set; }
        Action<Mobile.Models.Enumerations.Gender> OnGenderSelectedAction { set; }
        EventHandler<bool> IsBusyAction { get; set; }

        bool CreateAccountBtnActive { get; set; }
    }
}
