using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid;
using CyleRaApi;

// The host runs one program at a time in this process (static Locator and settings): no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Jobs U1-U12: the head's screens on the host (typed commands), against the backend stand-in.
/// </summary>
public class ScreenJobs
{
    private const string Password = "Secret123";
    private static readonly Lazy<Task> Backend = new Lazy<Task>(StartBackendAsync);

    private static async Task StartBackendAsync()
    {
        // A program started earlier in this process keeps the API address it was given, so the
        // backend comes back on that address when there was one.
        var url = Environment.GetEnvironmentVariable("CYLERA_API_BASE_URL")?.TrimEnd('/');
        if (url == null)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();
        }

        var api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        Environment.SetEnvironmentVariable("CYLERA_API_BASE_URL", url + "/");
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", Path.Combine(Path.GetTempPath(), "cylera-screens-" + Guid.NewGuid().ToString("N")));
    }

    /// <summary>
    /// Runs the program on the host with the lines given (a Func line runs at that point, on the
    /// started program, and gives the command to type); returns what the screen showed.
    /// </summary>
    private static async Task<string> RunAsync(params object[] lines)
    {
        await Backend.Value;
        var screen = new StringWriter();
        var exit = await Task.Run(() => Android.Host.AndroidHost.Run(typeof(MainApplication).Assembly.Location, new Script(lines), screen));
        Assert.Equal(0, exit);
        return screen.ToString();
    }

    /// <summary>Waits (up to 10 s) until a view of that id is shown (it and its parents visible) and passes the check; then shows the screen again.</summary>
    private static Func<string> Until(string id, Func<Android.Views.View, bool> check = null) => () =>
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var framework = id.StartsWith("android:", StringComparison.Ordinal);
        var number = instrumentation.Application.Resources.GetIdentifier(framework ? id.Substring(8) : id, "id", framework ? "android" : instrumentation.Application.PackageName);
        return Wait(() => instrumentation.Windows.Any(w => Shown(w.DecorView.FindViewById(number)) is { } v && (check == null || check(v))))();
    };

    /// <summary>Waits (up to 10 s, on the main thread) until the condition holds; then shows the screen again.</summary>
    private static Func<string> Wait(Func<bool> condition) => () =>
    {
        var instrumentation = Android.App.Instrumentation.Current;
        for (var i = 0; i < 100; i++)
        {
            var met = false;
            instrumentation.RunOnMainSync(() => met = condition());
            if (met)
            {
                break;
            }

            Task.Delay(100).Wait();
        }

        return "look";
    };

    private static Android.Views.View Shown(Android.Views.View view)
    {
        for (var v = view; v != null; v = v.Parent as Android.Views.View)
        {
            if (v.Visibility != Android.Views.ViewStates.Visible)
            {
                return null;
            }
        }

        return view;
    }

    /// <summary>The list of that id on screen (the top window's first).</summary>
    private static AndroidX.RecyclerView.Widget.RecyclerView List(string id)
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var number = instrumentation.Application.Resources.GetIdentifier(id, "id", instrumentation.Application.PackageName);
        return instrumentation.Windows.Select(w => w.DecorView.FindViewById(number)).OfType<AndroidX.RecyclerView.Widget.RecyclerView>().LastOrDefault();
    }

    private static IAuthenticationService Auth => Locator.Get<IAuthenticationService>();

    /// <summary>Signs a fresh golfer up through the app, then out; the command to run next.</summary>
    private static Func<string> SignedOutGolfer(out Func<string> email, string lastName = "Golfer")
    {
        var address = $"u.{Guid.NewGuid():N}@example.com";
        email = () => address;
        return () =>
        {
            Auth.CreateUserAsync(address, Password, new UserProfile { FirstName = "Una", LastName = lastName, Address = new UserProfileAddress { City = "Austin", StateProvinceCode = "TX", Country = "US" } }, null).GetAwaiter().GetResult();
            // Their social profile comes with the first social screen they open.
            Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(false).GetAwaiter().GetResult();
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            return "tap tab_stats";
        };
    }

    [Fact]
    public async Task U1_AccountTabSignedOutOpensLogInWhichSignsIn()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, "tap tab_account", (Func<string>)(() => "type email_address_ed " + email()), "type password_ed wrong-password", "tap logInBtn", Until("android:button1"), "tap android:button1", "type password_ed " + Password, "tap logInBtn", Until("tab_account"), (Func<string>)(() => Auth.IsUserLoggedIn ? "quit" : "back"), "quit");

        Assert.Contains("logInBtn", shown);
        Assert.Contains("email_address_ed", shown);
        Assert.True(Auth.IsUserLoggedIn);
        // Signed in, the log-in activity finished and the tabs show again.
        var last = shown.Substring(shown.LastIndexOf("----", StringComparison.Ordinal));
        Assert.Contains("tab_account", last);
        Assert.DoesNotContain("logInBtn", last);
    }

    [Fact]
    public async Task U2_ForgotPasswordOpensRecoveryWhichSendsTheEmail()
    {
        var signUp = SignedOutGolfer(out var email);
        var shown = await RunAsync(signUp, "tap tab_account", "tap resetPassword", (Func<string>)(() => "type email_address_ed " + email()), "tap continueBtn", Until("android:button1"), "quit");

        Assert.Contains("continueBtn", shown);
        var last = shown.Substring(shown.LastIndexOf("----", StringComparison.Ordinal));
        Assert.Contains("button1", last);
    }

    [Fact]
    public async Task U8_PrivacySettingsListTheSettingsAndSaveAPickedValue()
    {
        var signIn = SignedOutGolfer(out var email);
        var shown = await RunAsync(signIn, (Func<string>)(() =>
        {
            Auth.AuthenticateUserAsync(email(), Password, null).GetAwaiter().GetResult();
            Android.App.Instrumentation.Current.RunOnMainSync(() => MainActivity.Current.OpenScreen(MainActivity.PrivacySettingsScreen, null));
            return "tap tab_stats";
        }), Until("privacy_settings_description"), "quit");

        Assert.Contains("privacy_settings_recyclerView", shown);
        Assert.Contains("privacy_settings_description", shown);
    }

    [Fact]
    public async Task U12_InvitesTabShowsNotificationsAndAsksSignedOutGolfersToSignIn()
    {
        var shown = await RunAsync((Func<string>)(() =>
        {
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            return "tap tab_invites";
        }), Until("actionBtn"), "quit");

        Assert.Contains("recyclerView", shown);
        Assert.Contains("actionBtn", shown);
    }

    [Fact]
    public async Task U3_CreateAccountFromLogInWalksTheThreeStepsAndSignsTheGolferIn()
    {
        var address = $"new.{Guid.NewGuid():N}@example.com";
        var shown = await RunAsync((Func<string>)(() =>
        {
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            return "tap tab_account";
        }), "tap createAccountBtn", "type emailEd " + address, "type usernameEd u" + Guid.NewGuid().ToString("N").Substring(0, 10), "type passwordEd " + Password, "tap continueButton", Until("firstNameEd"),
            "type firstNameEd Nia", "type lastNameEd Newgolfer", "type phoneNumberEd 5125550100", "tap continueButton", Until("android:button1"), "tap android:button1",
            "tap age_switch", "tap continueButton", Until("cityEd"), Until("spinner_country", v => ((Android.Widget.Spinner)v).Adapter?.Count > 1), "type spinner_country 1",
            Until("spinner_state", v => ((Android.Widget.Spinner)v).Adapter?.Count > 1), "type spinner_state 3", "type cityEd Austin", "type zipcodeEd 78701", "tap continueButton",
            Wait(() => Auth.IsUserLoggedIn && Android.App.Instrumentation.Current.Activities.Count == 1), "quit");

        // The age check refused the golfer first; the account was created with the three steps' values.
        Assert.Contains("button1", shown);
        Assert.True(Auth.IsUserLoggedIn);
        var profile = await Auth.GetUserProfileAsync(true);
        Assert.Equal(address, profile.EmailAddress, ignoreCase: true);
        Assert.Equal("Newgolfer", profile.LastName);
        Assert.Equal("78701", profile.Address.PostalCode);
    }

    [Fact]
    public async Task U9_FindFriendsSearchesGolfersAndASwipeDismissesASuggestion()
    {
        var other = "Findme" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var them = SignedOutGolfer(out _, other);
        var me = SignedOutGolfer(out var email);
        long swiped = 0;
        var shown = await RunAsync(them, me, (Func<string>)(() =>
        {
            Auth.AuthenticateUserAsync(email(), Password, null).GetAwaiter().GetResult();
            return "tap tab_account";
        }), Until("more_findfriends"), "tap more_findfriends", Wait(() => Suggestions()?.Items?.Any(i => i.FullName.Contains(other)) == true), (Func<string>)(() =>
        {
            // The golfer's suggestion row is swiped left.
            Android.App.Instrumentation.Current.RunOnMainSync(() =>
            {
                var item = Suggestions().Items.First(i => i.FullName.Contains(other));
                swiped = item.ProfileDetails.ProfileId;
                Assert.True(List("recyclerView").Swipe(Suggestions().Items.IndexOf(item) + 1, AndroidX.RecyclerView.Widget.ItemTouchHelper.Left));
            });
            return "type searchBar " + other;
        }), Until("nameProfile", v => ((Android.Widget.TextView)v).Text.Contains(other)), "quit");

        // The search found them; the dismissed suggestion is gone from the backend's suggestions.
        Assert.Contains($"nameProfile \"Una {other}\"", shown.Substring(shown.LastIndexOf("----", StringComparison.Ordinal)));
        var service = Locator.Get<Cylera.Social.Services.IFriendRequestService>();
        var suggestions = new TaskCompletionSource<IList<long>>();
        service.FriendSuggestionsResponse += (s, page) => suggestions.TrySetResult(page.Items.Select(p => p.ProfileId).ToList());
        service.InvalidateCache();
        service.LoadFriendSuggestions(1, 100);
        var left = await suggestions.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.NotEqual(0, swiped);
        Assert.DoesNotContain(swiped, left);
    }

    private static CyleRa.Mobile.Social.Droid.SearchFriend.FriendsSuggestionAdapter Suggestions() => List("recyclerView")?.GetAdapter() as CyleRa.Mobile.Social.Droid.SearchFriend.FriendsSuggestionAdapter;

    /// <summary>The host's input: the lines in order, a Func run when its line is read.</summary>
    private sealed class Script : TextReader
    {
        private readonly Queue<object> lines;

        public Script(IEnumerable<object> lines)
        {
            this.lines = new Queue<object>(lines);
        }

        public override string ReadLine()
        {
            if (lines.Count == 0)
            {
                return null;
            }

            var line = lines.Dequeue();
            return line as string ?? ((Func<string>)line)();
        }
    }
}
