/*
 * Drives the handicap-linking screen. The link button first shows a privacy dialog, and only
 * accepting it starts the submission. Submission takes the first enabled provider, requests access
 * for the email and handicap ID, then reads back the access status. IsLoading is set while this
 * runs. Analytics are reported at start, attempt, failure and success. A user-friendly server
 * error, if one can be read, is shown through the view manager. A generic retry alert appears
 * whenever the status is missing or is neither Pending nor Connected.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Validation.Data.Validators;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Refit;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using Golf.Abstractions;

namespace CyleRa.Compete.Features.HandicapLinking
{
    public class LinkHandicapInitViewModel : BaseViewModel
    {
        /// <summary>
        /// Expression-bodied, so the service is resolved from the Locator on every access rather
        /// than cached.
        /// </summary>
        private ILinkedHandicapService LinkedHandicapService => Locator.Get<ILinkedHandicapService>();


        public ILinkHandicapInitViewManager ViewManager { get; set; }

        public bool HasValidEmail { get; set; }

        public bool HasValidHandicapID { get; set; }

        public EmailValidator Validator { get; set; }

        public LinkHandicapInitViewModel(ILinkHandicapInitViewManager viewManager) : base(viewManager)
        {
            ViewManager = viewManager;
        }

        public virtual void Initialize()
        {
            AnalyticsFactory.ReportLinkedHandicapLinkStart();
        }

        public virtual async Task SubmitFormAsync(string handicapIndexID, string email)
        {
            IsLoading = true;
            AnalyticsFactory.ReportLinkedHandicapLinkAttempt();

            var request = new GolferAccessRequest()
            {
                Email = email
            };

            AccessGolfer accessGolfer = null;

            try
            {
                var providerList = await LinkedHandicapService.GetProviderListAsync();

                // If the list is null or no provider is enabled, provider is null, and a null name
                // goes to both service calls below.
                var provider = providerList?.FirstOrDefault(x => x.IsEnabled);

                await LinkedHandicapService.RequestHandicapAccessAsync(request, provider?.Name, handicapIndexID);

                accessGolfer = await LinkedHandicapService.GetCustomerHandicapAccessStatusAsync(provider?.Name);
            }
            catch (Exception e)
            {
                // Only ApiException bodies are inspected; any other exception is swallowed
                // silently, leaving accessGolfer null.
                if (e is ApiException apiException)
                {
                    string error = null;
                    // Reading the error body has its own try, so unreadable content just leaves
                    // error null instead of escaping the outer handler.
                    try
                    {
                        error = (await apiException.GetContentAsAsync<ResponseWrapper<AccessGolfer>>())?.ResultMetadata?.ErrorDetails?.FirstOrDefault(x => x.IsUserFriendly)?.ErrorMessage;
                    }
                    catch (Exception)
                    {
                    }

                    // This message is extra: after any exception accessGolfer stays null, so the
                    // generic retry alert below is shown as well.
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        ViewManager.ShowError(error);
                    }
                }
            }

            // && binds tighter than ||, so this reads "null, or status neither Pending nor
            // Connected"; e.g. Pending leads to confirmation, while any other status leads to the
            // alert.
            if (accessGolfer == null || accessGolfer.AccessStatus != AccessStatus.Pending && accessGolfer.AccessStatus != AccessStatus.Connected)
            {
                AlertUtil.PresentAlert(new Alert.Builder()
                                 .SetTitle(TextResource.LinkHandicapError)
                                 .SetMessage(TextResource.LinkHandicapRetry)
                                 .AddAction(TextResource.DialogActionClose, AlertActionStyle.Default, (a) => { })
                                 .Build());

                AnalyticsFactory.ReportLinkedHandicapLinkFail();
            }
            else
            {
                // Confirmation is marshalled to the UI thread, whereas the failure alert above is
                // presented directly.
                RunOnUiThread(() => { ViewManager.ShowConfirmation(); });
                AnalyticsFactory.ReportLinkedHandicapLinkSuccess();
            }

            // Reset only after both branches finish, so the loading state covers the alerts and
            // analytics too.
            IsLoading = false;
        }

        /// <summary>
        /// Clicking never submits directly; the form is sent only from the dialog's accept action.
        /// </summary>
        public virtual void LinkYourHandicapIndexButtonClick(string handicapIndexId, string emailAddress)
        {
            DisplayPrivacyPopUp(handicapIndexId, emailAddress);
        }

        public virtual void DisplayPrivacyPopUp(string handicapIndexId, string emailAddress)
        {
            // The accept action starts SubmitFormAsync without awaiting the returned task; cancel
            // does nothing.
            var alert = new Alert.Builder()
                            .SetTitle(TextResource.LinkHandicapDialogTitle)
                            .SetMessage(TextResource.LinkHandicapDialogDescription)
                            .SetContainsHyperLink(true)
                            .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, (a) => { })
                            .AddAction(TextResource.LinkHandicapDialogAccept, AlertActionStyle.Default, (a) => { SubmitFormAsync(handicapIndexId, emailAddress); })
                            .Build();

            RunOnUiThread(() => { AlertUtil.PresentAlert(alert); });
        }

        public virtual void OpenPurchaseHandicapIndexUrl()
        {
            // The footer title is passed with the purchase URL to the view manager's OpenUrl.
            RunOnUiThread(() => { ViewManager.OpenUrl(TextResource.LinkHandicapFooterTitle, TextResource.LinkHandicapPurchaseHandicapUrl); });

            AnalyticsFactory.ReportLinkedHandicapPurchaseClick();
        }
    }
}
