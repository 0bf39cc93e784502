/*
 * Checks that the Android head starts its platform services. Each test runs the app through
 * RunAsync and then inspects JniCallLog, the recorded Java calls, for the member, JNI signature
 * and arguments each SDK received. The theme test instead reads the dump of the log-in screen. The
 * static Auth and Locator are shared between tests, so a test signs out or makes its own golfer
 * before it relies on the signed-in state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Solvitro.Solnezo.Headless.Public;
using CyleRa.Business.Privacy;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Services.Valnolor;
using Java.Interop;
using static OnHost;

/// <summary>
/// The platform services the head starts: the theme (L9), the Java SDKs joined through the JNI
/// stand-in (B3 consent, B4 tracker, B5 marketing cloud).
/// </summary>
public class PlatformServiceJobs
{
    /// <summary>
    /// JNI type name of the registration editor, compared with each call record's Type to pick out
    /// the editor's calls.
    /// </summary>
    private const string Editor = "com/salesforce/marketingcloud/registration/RegistrationManager$Editor";

    [Fact]
    public async Task L9_LogInScreenShowsTheBrandColourAndLogo()
    {
        var shown = await RunAsync((Func<string>)(() =>
        {
            // Signing out synchronously inside the step, before the tap is sent, makes the Account
            // tab open the log-in screen rather than the signed-in menu.
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            return "tap tab_account";
        }), Until("logInBtn"), "quit");

        // The brand colour of the head's colors_theme.xml tints the screen; the placeholder logo shows.
        var login = Last(shown);
        Assert.Contains("View (background #ff0b5fa5)", login);
        Assert.Contains("gnImage <bitmap 120x40>", login);
    }

    [Fact]
    public async Task B5_ASignedInGolfersContactKeyAndAttributesReachTheMarketingSdk()
    {
        // The email is a Func because the address is read only when a step runs, after the sign-up
        // step has made the account.
        var signUp = SignedOutGolfer(out var email);
        // The final Wait holds the run open until the SDK has logged the email attribute, so the
        // assertions below do not race the registration calls.
        await RunAsync(signUp, "tap tab_account", (Func<string>)(() => "type email_address_ed " + email()), "type password_ed " + Password, "tap logInBtn", Until("tab_account"),
            Wait(() => EditorCalls("setAttribute").Any(c => Equals(c.Arguments[1], email()))), "quit");

        var guid = (await Auth.GetUserProfileAsync()).Guid;
        var calls = JniCallLog.Calls;
        // Last is used because earlier sign-ins in the same process may have logged older
        // contact-key calls.
        var key = calls.Last(c => c.Type == Editor && c.Member == "setContactKey" && Equals(c.Arguments[0], guid));
        var mail = calls.Last(c => c.Type == Editor && c.Member == "setAttribute" && Equals(c.Arguments[1], email()));
        Assert.Equal("EmailAddress", mail.Arguments[0]);
        // Each change is made on an editor the registration manager handed out, and committed.
        foreach (var change in new[] { key, mail })
        {
            // The position in the log splits it: the nearest edit before the change must hand out
            // an Editor, and a commit on that same editor instance (Target) must follow it.
            var index = calls.ToList().IndexOf(change);
            Assert.Equal("com/salesforce/marketingcloud/registration/RegistrationManager.edit.()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", calls.Take(index).Last(c => c.Member == "edit").ToString());
            Assert.Contains(calls.Skip(index), c => c.Target == change.Target && c.ToString() == Editor + ".commit.()Z");
        }
    }

    [Fact]
    public async Task B3_PrivacyAnswersFromTheConsentSdkTheAppStarts()
    {
        // Both are set inside the step, while the app is running, and checked after it quits.
        IPrivacyService privacy = null;
        JniCall start = null;
        await RunAsync((Func<string>)(() =>
        {
            privacy = Locator.Get<IPrivacyService>();
            // The fifth argument of this startSDK call is the callback the consent service waits
            // on.
            start = JniCallLog.Calls.Last(c => c.Member == "startSDK");
            // Until the callback answers, the service reports that it is not initialised.
            Assert.False(privacy.DidInitialise());
            // The SDK answers its start, as it does once its consent data is there.
            ((IOTCallback)start.Arguments[4]).OnSuccess(null);
            // The preference centre is shown on the main thread because it opens UI on the current
            // activity.
            Android.App.Instrumentation.Current.RunOnMainSync(privacy.ShowPreferenceCenter);
            return "quit";
        }));

        // The first two start arguments are the service's storage location and domain identifier,
        // in that order.
        Assert.Equal(new object[] { PrivacyService.StorageLocation, PrivacyService.DomainIdentifier }, start.Arguments.Take(2));
        Assert.True(privacy.DidInitialise());
        var centre = JniCallLog.Calls.Last(c => c.Member == "showPreferenceCenterUI");
        Assert.Equal("com/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK.showPreferenceCenterUI.(Landroidx/fragment/app/FragmentActivity;)V", centre.ToString());
        // The only argument is the running MainActivity, as the signature's FragmentActivity
        // parameter.
        Assert.IsType<MainActivity>(Assert.Single(centre.Arguments));
    }

    [Fact]
    public async Task B4_TheTrackerStartsWithTheCoresAndroidKey()
    {
        // Launching and quitting is enough, since the tracker start is looked for without any
        // screen steps.
        await RunAsync("quit");

        var start = JniCallLog.Calls.Last(c => c.Member == "startWithAppGuid");
        Assert.Equal("com/valnolor/tracker/TrackerApi.startWithAppGuid.(Landroid/content/Context;Ljava/lang/String;)V", start.ToString());
        Assert.IsType<MainApplication>(start.Arguments[0]);
        Assert.Equal(ValnolorConstants.ValnolorAndroidGuid, start.Arguments[1]);
    }

    /// <summary>
    /// ToArray takes a snapshot, so a Wait predicate enumerates a fixed list.
    /// </summary>
    private static JniCall[] EditorCalls(string member) => JniCallLog.Calls.Where(c => c.Type == Editor && c.Member == member).ToArray();
}
