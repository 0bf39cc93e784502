/*
 * Callbacks the account creation view model makes into its view: moving between form steps,
 * validation failures with the fields to mark, API and general errors, the creation result and a
 * request to authenticate. ConfigurationProvider supplies the terms and opt-in texts.
 */
using System;
using System.Collections.Generic;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Common.Managers;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public interface IAccountCreationViewManager : IBaseViewManager
    {
        IAccountCreationConfigurationProvider ConfigurationProvider { get; }

        void ShowPersonalInfoForm();
        void ShowLocationInfoForm();
        void OnApiError(Exception error, System.Net.HttpStatusCode statusCode);
        void OnAccountValidationFailed(IList<string> messages, IList<AccountDataInput> errors);
        void OnLocationValidationFailed(IList<AccountDataInput> errors);
        void OnPersonalValidationFailed(IList<AccountDataInput> errors);
        void OnUserCreationSuccess(string message);
        void OnUserCreationFail(string message, IList<AccountDataInput> errors);
        void OnAuthenticationRequired();
    }
}
