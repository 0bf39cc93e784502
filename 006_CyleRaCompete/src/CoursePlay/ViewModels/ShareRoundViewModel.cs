using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using Akavache;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using QRCoder;

namespace CyleRa.Compete.CoursePlay.ViewModels;

public class ShareRoundViewModel : RequiredBaseViewModel
{
    public const string TooltipCacheKey = "ShareRoundTooltipShown";
    public bool Initialized;
    public required IShareRoundViewManager ViewManager { get; set; }
    public string ShareableLink { get; set; } = string.Empty;
    public byte[] QRCodeImage { get; set; }
    public bool RoundIsPubliclyJoinable { get; set; }
    public bool ShouldShowTooltip { get; set; } = true;
    public string RoundDescription { get; set; } = string.Empty;
    public string PrivacyToggleText => RoundIsPubliclyJoinable ? TextResource.Public : TextResource.Private;
    public string PrivateRoundHeaderText => TextResource.PrivateRoundHeader;
    public string PrivateRoundDescriptionText => TextResource.PrivateRoundDescription;

    // Called when the Share dialog is initially loaded
    public virtual void Initialize() => ExecuteLoadingTask( InitializeAsync );

    // Called by Initialize to initialize the dialog asynchronously
    public virtual async Task InitializeAsync()
    {
        // The four loads start together and run concurrently; none of them reads what another
        // writes.
        List<Task> taskList = new()
        {
            UpdateRoundPublicStatusAsync(),
            UpdateRoundDescriptionAsync(),
            GenerateLinkAsync(),
            CheckTooltipCacheStatus()
        };

        await Task.WhenAll( taskList );

        // Build QR Code based on Deep Link
        CreateQRCode();

        // Set after the first full update, so later status changes in UpdateRoundPublicStatusAsync
        // repaint the screen themselves.
        Initialized = true;
        RunOnUiThread( ViewManager.UpdateUI );
    }

    // Asynchronously build the join URL
    public virtual async Task GenerateLinkAsync()
        => ShareableLink = await DeepLinkUtil.GetJoinUrlAsync();

    // Checks if this is the first time this user has seen this dialog, if it
    // is flag that they will see the tooltip
    public virtual async Task CheckTooltipCacheStatus()
    {
        IBlobCache cache = Locator.Get<IBlobCache>();
        // A missing key yields true, so only the first view shows the tooltip; false is stored
        // right after for every later view.
        ShouldShowTooltip = await cache.GetOrCreateObject( TooltipCacheKey, () => true );
        // Not awaited; the stored flag may not be written yet when this method returns.
        cache.InsertObject( TooltipCacheKey, false );
    }

    // Builds a QR Code image based on the deep link URL
    public virtual void CreateQRCode()
    {
        // An empty link gives no QR image, and QRCodeImage stays null.
        if ( string.IsNullOrWhiteSpace( ShareableLink ) )
        {
            ShowError();
            return;
        }

        // Error correction level Q lets the code still scan with part of it damaged.
        PngByteQRCode generator = new( new QRCoder.QRCodeGenerator()
            .CreateQrCode( ShareableLink, QRCoder.QRCodeGenerator.ECCLevel.Q ) );

        // Each QR module is drawn 20 pixels wide, so a code 25 modules wide becomes a 500 by 500
        // image.
        QRCodeImage = generator.GetGraphic( 20 );
    }

    // Asynchronously updates the round public status state and updates the UI
    // if needed
    public virtual async Task UpdateRoundPublicStatusAsync()
    {
        RunOnUiThread( () => ViewManager.IsBusy( true ) );

        try
        {
            GolfOutingDetail outingDetail = await OutingsUtil.GetOutingAsync( true );

            if ( outingDetail == null )
            {
                return;
            }

            // Compared before overwriting, so the screen is repainted only when the status really
            // changed.
            bool shouldUpdateUI = RoundIsPubliclyJoinable != outingDetail.AllowPublicAccess;
            RoundIsPubliclyJoinable = outingDetail.AllowPublicAccess;

            // If this UI is already initialized, we should update the UI now
            // so the change is seen
            if ( shouldUpdateUI && Initialized )
            {
                RunOnUiThread( () => ViewManager.UpdateUI() );
            }
        }
        catch ( Exception ex )
        {
            // Errors are reported only, with no alert; the busy state is still cleared in finally.
            ReportingUtil.ReportException( ex );
        }
        finally
        {
            RunOnUiThread( () => ViewManager.IsBusy( false ) );
        }
    }

    // Asynchronously updates the description area of the dialog with
    // information about the Round
    public virtual async Task UpdateRoundDescriptionAsync()
    {
        GolfOutingRoundDetail roundDetail = await OutingsUtil.GetOutingRoundAsync();

        if ( roundDetail == null )
        {
            return;
        }

        // The tee time is kept in UTC and shown as the device's local time and date.
        string roundTime = roundDetail.TeeTimeUtc.ToLocalTime().ToShortTimeString();

        RoundDescription = string.Format(
            TextResource.RoundDescriptionFormat,
            roundDetail.GolfCourseSummary.CourseName,
            roundTime,
            roundDetail.TeeTimeUtc.ToLocalTime().ToShortDateString()
        );
    }

    // Toggles the publicity of the Round
    public virtual async Task ToggleRoundPublicAsync()
    {
        ViewManager.IsBusy( true );

        // On failure the busy state must be cleared here, because the early return skips the end
        // of the method.
        if ( !await OutingsUtil.ToggleRoundPublicAsync() )
        {
            ShowError();
            ViewManager.IsBusy( false );
            return;
        }

        // Invoke UpdateRoundPublicStatusAsync to update UI labels / state
        await UpdateRoundPublicStatusAsync();

        // Update the client invoke UpdateUI so the changes are seen by the
        // user
        ViewManager.UpdateUI();
        ViewManager.IsBusy( false );
    }

    // Invoked when the publicity of the Round could not be toggled
    public virtual void ShowError( string errorMessage = "" )
    {
        // An empty or whitespace message falls back to the generic unknown-error text.
        Alert alertModel = new Alert.Builder()
            .SetTitle( "Error" )
            .SetMessage( string.IsNullOrWhiteSpace( errorMessage )
                ? TextResource.ErrorMessageUnknown
                : errorMessage )
            .AddAction( TextResource.DialogActionOK )
            .Build();

        RunOnUiThread( () => AlertUtil.PresentAlert( alertModel ) );
    }
}
