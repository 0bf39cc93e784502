/*
 * Builds the linked-handicap home screen from a fixed three-item menu and the current golfer's
 * access record, detail, avatar URL and revision history, and passes them to the view manager on
 * the UI thread. Initialize starts InitializeAsync on a background task. InitializeAsync resolves
 * the first enabled provider and the access golfer, fetches golfer detail and social profile in
 * parallel, and then decides whether to request revision history. Failures while fetching are
 * reported, and the UI is still reloaded with whatever was gathered, which may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using Cylera.Social.Model;

namespace CyleRa.Compete.Features.HandicapLinking
{
    public class LinkedHandicapHomeViewModel : BaseViewModel
    {
        public ILinkedHandicapHomeViewManager ViewManager { get; set; }

        public List<LinkedHandicapHomeItem> HandicapHomeList { get; set; }

        /// <summary>
        /// Field initializers run before the constructor body, so these services are resolved from
        /// the locator as each instance is created.
        /// </summary>
        public ILinkedHandicapService LinkedHandicapService = Bootstrapping.Locator.Get<ILinkedHandicapService>();

        public ISocialProfileService SocialProfileService = Bootstrapping.Locator.Get<ISocialProfileService>();

        public IBitmapPhotoRepository PhotoRepository = Bootstrapping.Locator.Get<IBitmapPhotoRepository>();

        public LinkedHandicapHomeViewModel(ILinkedHandicapHomeViewManager viewManager) : base(viewManager)
        {
            ViewManager = viewManager;
        }

        public virtual void Initialize()
        {
            // The returned task is not awaited, so an exception rethrown by InitializeAsync never
            // reaches this caller.
            Task.Run(() => InitializeAsync());
        }

        public virtual async Task InitializeAsync()
        {
            try
            {
                IsLoading = true;

                // The list is rebuilt on every call, so initializing again replaces the previous
                // menu instead of appending to it.
                HandicapHomeList = new List<LinkedHandicapHomeItem>()
                {
                    new LinkedHandicapHomeItem()
                    {
                        ItemText = "Post Score",
                        HandicapHomeType = LinkedHandicapHomeType.PostScore,
                    },
                    new LinkedHandicapHomeItem()
                    {
                        ItemText = "Revision History",
                        HandicapHomeType = LinkedHandicapHomeType.RevisionHistory,
                    },
                    new LinkedHandicapHomeItem()
                    {
                        ItemText = "Golfer Lookup",
                        HandicapHomeType = LinkedHandicapHomeType.GolferLookup,
                    }
                };
                // These stay null, or an empty URL, when a step fails or is skipped, and ReloadUI
                // receives them unchanged.
                HandicapHistory history = null;
                GolferDetail golferDetail = null;
                SocialProfile socialProfile = null;
                AccessGolfer accessGolfer = null;
                string userImageURL = string.Empty;

                try
                {
                    GPAProvider provider = await LinkedHandicapUtil.GetFirstEnabledProviderAsync();
                    accessGolfer = await LinkedHandicapUtil.GetCustomerAccessGolferAsync(provider);

                    // With no access golfer, the menu still loads and ReloadUI gets null golfer
                    // data and an empty URL. The avatar lookup and the analytics report are
                    // skipped on this path.
                    if (accessGolfer == null)
                    {
                        RunOnUiThread(() =>
                        {
                            ViewManager.LoadItems(HandicapHomeList);
                            ViewManager.ReloadUI(accessGolfer, golferDetail, userImageURL, history);
                        });

                        IsLoading = false;
                        return;
                    }

                    // Both tasks start before either is awaited. GetGolferDetailsAsync resolves
                    // its own provider and access golfer independently of the ones fetched above.
                    var golferDataTask = GetGolferDetailsAsync();
                    var socialDataTask = GetSocialProfile();

                    await Task.WhenAll(golferDataTask, socialDataTask);

                    // A golfer whose index value is 999 and whose display reads "WD" in any letter
                    // case skips the revision-history request, so history stays null.
                    if (golferDataTask.Result != null && ((GolferBase)golferDataTask.Result).HandicapIndexValue == 999 && ((GolferBase)golferDataTask.Result).HandicapIndexDisplay.ToUpper().Equals("WD"))
                    {
                        //dont call rev history
                    }
                    else
                    {
                        history = await LinkedHandicapUtil.GetHandicapRevisionHistory(accessGolfer.GolferId, null, provider);
                    }

                    golferDetail = golferDataTask.Result;
                    socialProfile = socialDataTask.Result;

                    if (history != null)
                    {
                        history.HandicapRevisions.Reverse();
                    }
                    provider = null;
                    golferDataTask = null;
                    socialDataTask = null;
                }
                catch (Exception ex)
                {
                    ReportingUtil.ReportException(ex);
                }

                // This runs after the inner catch, so the URL is requested even when fetching
                // failed, with a null avatar when no profile was loaded.
                userImageURL = PhotoRepository.GetPhotoWebUrl(socialProfile?.AvatarUrl);
                RunOnUiThread(() =>
                {
                    ViewManager.LoadItems(HandicapHomeList);
                    ViewManager.ReloadUI(accessGolfer, golferDetail, userImageURL, history);
                });

                IsLoading = false;
                AnalyticsFactory.ReportLinkedHandicapHomepageOpen();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void StartRoundClick()
        {
            RunOnUiThread(() => {
                ViewManager.ShowStartRound();
            });
        }

        public async Task<GPAProvider> GetProviderAsync()
        {
            GPAProvider provider = null;
            try
            {
                var providers = await LinkedHandicapService.GetProviderListAsync();
                // Picks the first provider flagged as enabled. A null list, no enabled entry, or
                // any exception all give null.
                provider = providers?.FirstOrDefault(x => x.IsEnabled);
                if (provider != null)
                {
                    //do nothing
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return provider;
        }

        public async Task<GolferDetail> GetGolferDetailsAsync()
        {
            try
            {
                GPAProvider provider = await GetProviderAsync();
                // The access golfer is requested with a null provider, unlike InitializeAsync,
                // which passes the resolved one. Both values must be non-null for the detail call,
                // and any exception also yields null.
                AccessGolfer accessGolfer = await LinkedHandicapUtil.GetCustomerAccessGolferAsync(null);
                if (provider != null && accessGolfer != null)
                {
                    return await LinkedHandicapService.GetGolferDetailAsync(provider.Name, accessGolfer.GolferId);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<SocialProfile> GetSocialProfile()
        {
            try
            {
                // Any exception becomes null, so a profile failure does not fault the Task.WhenAll
                // in InitializeAsync.
                return await SocialProfileService.GetSocialProfile(false);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
