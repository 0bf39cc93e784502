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
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRaApi;

/// <summary>
/// What the screen job tests share: the backend stand-in, a program run on the host with typed
/// commands, waits for what the screen shows, and golfers made through the app.
/// </summary>
internal static class OnHost
{
    internal const string Password = "Secret123";
    private static readonly Lazy<Task> Backend = new Lazy<Task>(StartBackendAsync);
    private static Microsoft.AspNetCore.Builder.WebApplication api;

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

        api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        Environment.SetEnvironmentVariable("CYLERA_API_BASE_URL", url + "/");
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", Path.Combine(Path.GetTempPath(), "cylera-screens-" + Guid.NewGuid().ToString("N")));
    }

    /// <summary>
    /// Runs the program on the host with the lines given (a Func line runs at that point, on the
    /// started program, and gives the command to type); returns what the screen showed.
    /// </summary>
    internal static async Task<string> RunAsync(params object[] lines)
    {
        await Backend.Value;
        var screen = new StringWriter();
        int exit;
        try
        {
            exit = await Task.Run(() => Android.Host.AndroidHost.Run(typeof(MainApplication).Assembly.Location, new Script(lines), screen));
        }
        catch (Exception ex)
        {
            // The program stays as it was left (a wait that timed out, or it crashed): its activities go, so the next test starts its own.
            var instrumentation = Android.App.Instrumentation.Current;
            foreach (var activity in instrumentation.Activities.Reverse())
            {
                instrumentation.RunOnMainSync(activity.Finish);
            }

            if (ex is not TimeoutException)
            {
                throw;
            }

            var shown = screen.ToString();
            throw new TimeoutException(ex.Message + " Last screen:\n" + shown.Substring(Math.Max(0, shown.LastIndexOf("----", StringComparison.Ordinal))), ex);
        }

        Assert.Equal(0, exit);
        return screen.ToString();
    }

    /// <summary>Waits (up to 30 s) until a view of that id (any of them, where rows repeat it) is shown (it and its parents visible) and passes the check; then shows the screen again.</summary>
    internal static Func<string> Until(string id, Func<Android.Views.View, bool> check = null, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) => () => Wait(Showing(id, check), line)();

    /// <summary>Whether a view of that id is shown and passes the check (on the main thread).</summary>
    private static Func<bool> Showing(string id, Func<Android.Views.View, bool> check = null)
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var framework = id.StartsWith("android:", StringComparison.Ordinal);
        var number = instrumentation.Application.Resources.GetIdentifier(framework ? id.Substring(8) : id, "id", framework ? "android" : instrumentation.Application.PackageName);
        return () => instrumentation.Windows.Any(w => Tree(w.DecorView).Any(v => v.Id == number && Shown(v) != null && (check == null || check(v))));
    }

    /// <summary>
    /// Taps the view of that id, then waits (up to 30 s) until a view of the other id is shown. A tap made while the screen
    /// reloads is not taken (its view model acts on nothing while it loads), so, as the golfer would, the view is tapped
    /// again each 3 s that nothing came of it while it stands enabled.
    /// </summary>
    internal static object[] TapUntil(string id, string shownId, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
    {
        Func<string> again = () =>
        {
            var (shown, enabled) = (false, false);
            for (var i = 0; i < 30 && !shown; i++)
            {
                Task.Delay(100).Wait();
                Android.App.Instrumentation.Current.RunOnMainSync(() => (shown, enabled) = (Showing(shownId)(), Showing(id, v => v.Enabled)()));
            }

            return shown || !enabled ? "look" : $"tap {id}";
        };
        return new object[] { $"tap {id}" }.Concat(Enumerable.Repeat(again, 9)).Append(Until(shownId, line: line)).ToArray();
    }

    /// <summary>Waits (up to 30 s, on the main thread) until the condition holds, then shows the screen again; fails the test when it never does.</summary>
    internal static Func<string> Wait(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) => () =>
    {
        var instrumentation = Android.App.Instrumentation.Current;
        for (var i = 0; i < 300; i++)
        {
            var met = false;
            instrumentation.RunOnMainSync(() => met = condition());
            if (met)
            {
                return "look";
            }

            Task.Delay(100).Wait();
        }

        throw new TimeoutException($"The screen did not get there in 30 s (the wait at line {line}).");
    };

    internal static Android.Views.View Shown(Android.Views.View view)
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


    /// <summary>The list (or the view of that type) of that id on screen (the top window's first).</summary>
    internal static AndroidX.RecyclerView.Widget.RecyclerView List(string id) => (AndroidX.RecyclerView.Widget.RecyclerView)List(id, typeof(AndroidX.RecyclerView.Widget.RecyclerView));

    internal static Android.Views.View List(string id, Type type)
    {
        var instrumentation = Android.App.Instrumentation.Current;
        var number = instrumentation.Application.Resources.GetIdentifier(id, "id", instrumentation.Application.PackageName);
        return instrumentation.Windows.Select(w => w.DecorView.FindViewById(number)).LastOrDefault(type.IsInstanceOfType);
    }

    internal static IAuthenticationService Auth => Locator.Get<IAuthenticationService>();


    /// <summary>Signs a fresh golfer up through the app (with that address, else a new one), then out; the command to run next.</summary>
    internal static Func<string> SignedOutGolfer(out Func<string> email, string lastName = "Golfer", string address = null)
    {
        address ??= $"u.{Guid.NewGuid():N}@example.com";
        email = () => address;
        return () =>
        {
            Auth.CreateUserAsync(address, Password, new UserProfile { FirstName = "Una", LastName = lastName, Address = new UserProfileAddress { City = "Austin", StateProvinceCode = "TX", Country = "US" } }, null).GetAwaiter().GetResult();
            // Their social profile comes with the first social screen they open.
            Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(false).GetAwaiter().GetResult();
            Auth.InvalidateAuthenticationAsync().GetAwaiter().GetResult();
            // The program stays in this process from test to test: the phone holds no round or round setup an earlier test left.
            Locator.Get<CyleRa.Compete.Services.CoursePlay.Interfaces.ICompeteRoundScoringCache>().SetOutingRound(null).GetAwaiter().GetResult();
            Locator.Get<CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundScoringService>().ResetRoundGame();
            Locator.Get<CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundSetupService>().ResetRoundSetup();
            // Nor automatic scoring (a joined round turns it on) or the device's data updates an earlier round's screen left running.
            Locator.Get<IRoundSettingsService>().PerformOperation(s => s.AutoScoringEnabled = false).GetAwaiter().GetResult();
            Locator.Get<CyleRa.Compete.Device.Data.Interfaces.IDeviceDataService>().StopUpdatingData();
            return "look";
        };
    }


    /// <summary>Signs the golfer in through the app; their social profile id.</summary>
    internal static long SignIn(string email)
    {
        Auth.AuthenticateUserAsync(email, Password, null).GetAwaiter().GetResult();
        Locator.Get<Cylera.Social.Services.IFriendRequestService>().InvalidateCache();
        return Locator.Get<CyleRa.Social.Services.ISocialProfileService>().GetSocialProfile(false).GetAwaiter().GetResult().ProfileId;
    }

    /// <summary>Signs the golfer in through the app, then opens the Account tab.</summary>
    internal static Func<string> AccountTab(Func<string> email) => () =>
    {
        SignIn(email());
        return "tap tab_account";
    };

    /// <summary>The first golfer asks the second to be friends and the second accepts, through the app's friend requests; the first is signed in after; the second's profile id.</summary>
    internal static long Befriend(string first, string second)
    {
        var requests = Locator.Get<Cylera.Social.Services.IFriendRequestService>();
        var secondId = SignIn(second);
        var answered = new TaskCompletionSource<Cylera.Social.Model.FriendRequest>();
        EventHandler<Cylera.Social.Model.FriendRequest> onAnswer = (s, r) => answered.TrySetResult(r);
        requests.FriendRequestResponse += onAnswer;
        SignIn(first);
        requests.SendFriendRequestByProfileId(secondId);
        answered.Task.WaitAsync(TimeSpan.FromSeconds(30)).GetAwaiter().GetResult();
        answered = new TaskCompletionSource<Cylera.Social.Model.FriendRequest>();
        SignIn(second);
        requests.AcceptFriendRequest(requests.GetPendingFriendRequestAsync(1, 10).GetAwaiter().GetResult().Items.Single().FriendRequestId);
        Assert.Equal(Cylera.Social.Model.FriendRequestStatus.Accepted, answered.Task.WaitAsync(TimeSpan.FromSeconds(30)).GetAwaiter().GetResult().Status);
        requests.FriendRequestResponse -= onAnswer;
        SignIn(first);
        return secondId;
    }

    /// <summary>A split-payment foursome booked by the signed-in golfer (outside the app, in the backend), three days out unless
    /// told when; with an id, that reservation booked again.</summary>
    internal static long BookReservation(DateTime? time = null, int? reservationId = null)
    {
        var id = reservationId ?? Random.Shared.Next(1000, int.MaxValue);
        SocialEndpoints.AddReservation(api, new SocialEndpoints.Reservation
        {
            ReservationId = id, OwnerCustomerId = Auth.GetUserProfileAsync().GetAwaiter().GetResult().Guid,
            Detail = new Cylera.Social.Model.ReservationDetail { ReservationID = id, Players = 4, IsGroupReservation = true, Time = time ?? DateTime.Now.AddDays(3), FacilityDetail = new Cylera.Social.Model.FacilityDetail { Id = 5, Name = "Pine Links" } },
        });
        return id;
    }

    /// <summary>
    /// The host's command on the first view of that id in the top window that passes the check, by its position: "tap nameProfile#3";
    /// with rowOf, on the view of that id in the same row as the first view of id rowOf that passes it.
    /// </summary>
    internal static Func<string> On(string command, string id, Func<Android.Views.View, bool> check, string argument = null, string rowOf = null) => () =>
    {
        var position = -1;
        Android.App.Instrumentation.Current.RunOnMainSync(() =>
        {
            var instrumentation = Android.App.Instrumentation.Current;
            var number = instrumentation.Application.Resources.GetIdentifier(rowOf ?? id, "id", instrumentation.Application.PackageName);
            var views = Tree(instrumentation.Windows.Last().DecorView).Where(v => v.Id == number).ToList();
            position = views.FindIndex(v => check(v));
        });
        return $"{command} {id}#{position} {argument}".TrimEnd();
    };

    /// <summary>Which of the views of that id (in the top window) shows a text holding <paramref name="text"/>, from 0; -1 for none.</summary>
    internal static int Row(string id, string text) => int.Parse(On("tap", id, v => v.Says(text))().Split('#')[1]);

    /// <summary>The view and the views under it, in the order the host prints them.</summary>
    internal static IEnumerable<Android.Views.View> Tree(Android.Views.View view) =>
        new[] { view }.Concat(view is Android.Views.ViewGroup group ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Tree(group.GetChildAt(i))) : Enumerable.Empty<Android.Views.View>());

    /// <summary>The last screen the host printed.</summary>
    internal static string Last(string shown) => shown.Substring(shown.LastIndexOf("----", StringComparison.Ordinal));

    /// <summary>Opens the screen of that name (with that argument) as the app does, on the main thread; "look".</summary>
    internal static string OpenScreen(string name, object argument = null)
    {
        Android.App.Instrumentation.Current.RunOnMainSync(() => MainActivity.Current.OpenScreen(name, argument));
        return "look";
    }

    /// <summary>
    /// The program fetches its remote configuration again, from the settings CYLERA_HEAD_SETTINGS names (the program's
    /// services outlive one program here; before the first program there is none, and its start reads them); "look".
    /// </summary>
    internal static string RefetchRemoteConfig()
    {
        (Locator.Get<CyleRa.Compete.Models.IRemoteConfigService>() as CyleRa.Compete.Services.RemoteConfig.BaseRemoteConfigService)?.InitializeAsync().GetAwaiter().GetResult();
        return "look";
    }

    /// <summary>Whether the view is a text showing that text.</summary>
    internal static bool Says(this Android.Views.View view, string text) => view is Android.Widget.TextView label && label.Text.Contains(text);


    /// <summary>The host's input: the lines in order, a Func run when its line is read.</summary>
    internal sealed class Script : TextReader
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
