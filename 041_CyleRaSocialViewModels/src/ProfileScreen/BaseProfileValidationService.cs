/*
 * Shared helpers for profile validation: an obscenity check on text through the injected filter
 * service, a virtual hook that turns an exception into a message and field errors, and an
 * exception type that carries an HTTP status code.
 */
using CyleRa.Mobile.Models.WebFaults;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using CyleRa.Social.ViewModels.Utils;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
  public class BaseProfileValidationService
  {
    protected readonly IObscenityFilterService obscenityFilterService;

    public BaseProfileValidationService(IObscenityFilterService obscenityFilterService)
    {
      this.obscenityFilterService = obscenityFilterService ?? throw new ArgumentNullException(nameof(obscenityFilterService));
    }

    public virtual async Task<(bool, int)> CheckObscenityFilter(string text)
    {
      // Null or empty text passes with a count of zero and never calls the filter. A null filter
      // result is also treated as passed with zero.
      if (string.IsNullOrEmpty(text))
      {
        return (true, 0);
      }

      Cylera.Social.Model.ObscenityFilterResult result = await obscenityFilterService.EvaluateText(text);
      return (result?.Passed ?? true, result?.Count ?? 0);
    }

    public virtual bool IsApiError(Exception error, out string message, out IList<UserProfileField> errors)
    {
      // The base implementation recognizes no exception as an API error, so callers take their
      // generic error path.
      message = "";
      errors = new List<UserProfileField>();
      return false;
    }

    public class HandledApiException : Exception
    {
      public HttpStatusCode StatusCode { get; private set; }

      public HandledApiException(HttpStatusCode statusCode, Exception ex) : base(ex.Message, ex)
      {
        StatusCode = statusCode;
      }
    }
  }
}
