/*
 * Builds the option groups for the round scoring settings screen (unit of measure and
 * auto-scoring) and writes the user's choices back through the round settings service. Initialize
 * forces a load. ReloadView then rebuilds RoundSettingItems from the service's shared
 * RoundSettings on a background task and asks the view manager to refresh on the UI thread. Click
 * handlers change RoundSettings directly, start a save and reload without fetching, so the list
 * shows the in-memory values.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.ViewModels;

public class RoundScoringSettingsViewModel : BaseViewModel
{
    protected IRoundScoringSettingsViewManager ViewManager => BaseViewManager as IRoundScoringSettingsViewManager;

    protected IRoundSettingsService RoundSettingsService { get; }

    protected RoundSettings RoundSettings => RoundSettingsService.RoundSettings;

    public IList<ViewGroup> RoundSettingItems { get; protected set; }

    private bool isLoading;

    public RoundScoringSettingsViewModel(
        IRoundScoringSettingsViewManager viewManager,
        IRoundSettingsService roundSettingsService
    ) : base(viewManager)
    {
        RoundSettingsService = roundSettingsService ?? throw new ArgumentNullException(nameof(roundSettingsService));
    }

    public void Initialize()
    {
        ReloadView( true );
    }

    #region Getters / Data Helpers

    protected void ReloadView( bool forceFetch = false )
    {
        // A reload requested while another is running is dropped rather than queued.
        if ( isLoading )
        {
            return;
        }

        isLoading = true;

        // The task is discarded, so failures inside it go only to HandleError and are never seen
        // by the caller.
        var _ = Task.Run( async () =>
        {
            IsBusy( true );

            try
            {
                if ( forceFetch )
                {
                    await RoundSettingsService.LoadRoundSettings();
                }

                RoundSettingItems = BuildRoundSettingItems();
                RunOnUiThread( ViewManager.UpdateUi );
            }
            catch ( Exception ex )
            {
                HandleError( ex );
            }

            // These run after success and after a handled error alike, which releases the guard
            // for the next reload.
            IsBusy( false );
            isLoading = false;
        } );
    }

    protected virtual IList<ViewGroup> BuildRoundSettingItems()
    {
        List<ViewGroup> groups = new();

        ViewItem usMetricOption = CreateUnitSettingItem( UnitOfMeasure.Metric );
        ViewItem UsMeasurementOption = CreateUnitSettingItem( UnitOfMeasure.Imperial );

        // Only the selected unit is checked and made unclickable, so tapping it again cannot
        // trigger a redundant save. Any value other than Metric marks the Imperial row.
        if ( RoundSettings.Unit == UnitOfMeasure.Metric )
        {
            usMetricOption
                .SetCheckedDecoration( true )
                .SetClickable( false );
        }
        else
        {
            UsMeasurementOption
                .SetCheckedDecoration( true )
                .SetClickable( false );
        }

        // Add the unit selection items ----------------------
        groups.Add( new ViewGroup
        {
            Title = TextResource.UnitOfMeasure,
            Items = new List<ViewItem>()
            {
                UsMeasurementOption,
                usMetricOption
            }
        } );

        var autoScoringItem = CreateAutoScoringItem( RoundSettings.AutoScoringEnabled );

        // Add Scoring Settings
        groups.Add( new ViewGroup
        {
            Title = TextResource.AutoScoring,
            Items = new List<ViewItem>
            {
                autoScoringItem,
            }
        } );

        return groups;
    }

    #endregion Getters / Data Helpers

    #region Actions

    protected ViewItem CreateUnitSettingItem( UnitOfMeasure unit )
    {
        // The lambda captures its own unit, so each row selects the unit it was built for.
        return new UnitOfMeasureItem( unit )
        {
            Clickable = true,
            Click = () =>
            {
                SelectUnitMeasurement( unit );
            },
        };
    }

    protected void SelectUnitMeasurement( UnitOfMeasure unit )
    {
        RoundSettings.Unit = unit;
        SaveSettings();
    }

    protected ViewItem CreateAutoScoringItem( bool autoScoringEnabled )
    {
        return new AutoScoringItem()
        {
            Data = autoScoringEnabled,
            Click = ToggleAutoScoring,
        };
    }

    protected void ToggleAutoScoring()
    {
        // For example, false becomes true, and the new value is then saved and shown.
        RoundSettings.AutoScoringEnabled = !RoundSettings.AutoScoringEnabled;
        SaveSettings();
    }

    #endregion Actions

    #region Saving

    protected void SaveSettings()
    {
        // The save is not awaited, so the reload rebuilds from the in-memory values at once,
        // possibly before the save completes.
        Task.Run( RoundSettingsService.SaveRoundSettings );
        ReloadView( false );
    }

    #endregion Saving
}
