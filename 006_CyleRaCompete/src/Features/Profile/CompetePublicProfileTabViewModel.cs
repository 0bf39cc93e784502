/*
 * Fetches the social profile for the view manager's profile id on a background task and passes it
 * to the view manager, or shows an error when none is available. Load raises the view manager's
 * busy indicator on the UI thread before starting LoadAsync. LoadAsync lowers the indicator after
 * posting the data or the error, each through its own RunOnUiThread call.
 */
#nullable enable

#region Using Directives

using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Cylera.Social.Model;

using CyleRa.Social.Services;

using Newtonsoft.Json;

#endregion

namespace CyleRa.Compete.Features.Profile;

public class CompetePublicProfileTabViewModel : BaseViewModel
{
    #region Private Properties

    private ICompetePublicProfileTabViewManager ViewManager { get; set; }

    private IPlayerRoundsService RoundsService { get; }

    private IPlayerRoundStatsService StatsService { get; }

    private ISocialProfileService SocialProfileService { get; set; }

    private SocialProfile SocialProfile {  get; set; }

    #endregion

    #region Constructor

    public CompetePublicProfileTabViewModel(
        ICompetePublicProfileTabViewManager viewManager,
        IPlayerRoundsService roundsService,
        IPlayerRoundStatsService statsService,
        ISocialProfileService socialProfileService)
        : base(viewManager)
    {
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
        RoundsService = roundsService ?? throw new ArgumentNullException(nameof(roundsService));
        StatsService = statsService ?? throw new ArgumentNullException(nameof(statsService));
        SocialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(SocialProfileService));
    }

    #endregion

    #region Public Methods

    public void Initilize()
    {
    }

    public void Load()
    {
        RunOnUiThread(() =>
        {
            ViewManager.IsBusy(true);
        });

        // Not awaited, so Load returns at once. LoadAsync catches its own fetch failure, so this
        // task does not fault from it.
        Task.Run(() => LoadAsync());
    }

    protected async Task LoadAsync()
    {
        try
        {
            SocialProfile = await SocialProfileService.GetSocialProfileById(ViewManager.ProfileId);
        }
        catch (Exception)
        {
            SocialProfile = null;
        }
        // A null profile shows an error instead of loading data; an exception is treated as a null
        // profile, and the busy flag is cleared either way.
        if (SocialProfile != null)
        {
            RunOnUiThread(() =>
            {
                ViewManager.LoadData(SocialProfile);
            });
        }
        else
        {
            RunOnUiThread(() =>
            {
                // The view manager receives a fixed message, so a missing profile and a failed
                // fetch look the same to the user.
                ViewManager.ShowError("Error");
            });
        }

        // Posted after the data or error update in both branches, so the indicator is cleared on
        // every path through LoadAsync.
        RunOnUiThread(() =>
        {
            ViewManager.IsBusy(false);
        });
    }

    public override void Dispose()
    {
        // Only the cached profile is cleared here. The view manager and service references stay as
        // they are.
        SocialProfile = null;
    }
    #endregion
}
