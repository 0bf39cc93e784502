using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Competitions.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Features.Invites.Models;
using CyleRa.Compete.Features.Invites.ViewManagers;
using CyleRa.Compete.Features.Invites.ViewModels;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using GolfCourse = CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse;
using TeeMarker = CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.TeeMarker;
using TitleItem = CyleRa.Compete.Features.Competitions.Models.CompetitionTitleItem;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Competition jobs (C1-C14): golfers sign up through the app, competitions are made with the app's setup service,
    /// then each job drives its view models through screens that record what they are shown, against the backend stand-in.
    /// </summary>
    public class CompetitionJobs
    {
        /// <summary>
        /// The platform's alert presenter: records alerts and taps the first action named in <see cref="Pick"/>, else the last.
        /// </summary>
        public class AlertScreen : IAlertPresenter
        {
            public readonly ConcurrentQueue<Alert> Shown = new();
            private static readonly string[] Pick = { "Leave", "OK", "Ok", "Disqualify Player", "Disqualify", "Revoke Invite", "Remove" };

            public Task<AlertAction> PresentAlertAsync(Alert alert)
            {
                Shown.Enqueue(alert);
                return Task.FromResult(Pick.Select(p => alert.Actions.FirstOrDefault(a => a.Title == p)).FirstOrDefault(a => a != null) ?? alert.Actions.LastOrDefault());
            }

            public async Task<Alert> Wait(string title)
            {
                for (var end = DateTime.UtcNow.AddSeconds(30); DateTime.UtcNow < end; await Task.Delay(20))
                {
                    if (Shown.FirstOrDefault(a => a.Title == title) is { } alert)
                    {
                        return alert;
                    }
                }
                throw new TimeoutException($"never shown: alert {title}; alerts: {string.Join(" | ", Shown.Select(a => a.Title + ": " + a.Message))}");
            }
        }

        private static AlertScreen Alerts = new();

        private static void Device(string setting, string value) => Environment.SetEnvironmentVariable("CYLERA_DEVICE_" + setting, value);

        /// <summary>
        /// A view model made as its platform view makes it: on a new view holding the (name, value) properties among
        /// <paramref name="args"/>, with the other arguments, the rest from the Locator.
        /// </summary>
        private static T Make<T>(out Screen view, params object[] args)
        {
            var ctor = typeof(T).GetConstructors().MaxBy(c => c.GetParameters().Length);
            var parameters = ctor.GetParameters();
            view = (Screen)DispatchProxy.Create(parameters[0].ParameterType, typeof(Screen));
            // Asked whether to show a modal or a choice it was not told of, the view says no.
            view.Yes = false;
            foreach (var prop in args.OfType<ITuple>())
            {
                view.Values[(string)prop[0]] = prop[1];
            }
            var given = args.Prepend(view).ToList();
            var get = typeof(Locator).GetMethod(nameof(Locator.Get));
            return (T)ctor.Invoke(parameters.Select(p => given.FirstOrDefault(p.ParameterType.IsInstanceOfType) ?? get.MakeGenericMethod(p.ParameterType).Invoke(null, null)).ToArray());
        }

        /// <summary>
        /// Starts the program and signs a fresh male golfer up (and so in) through the app; he lets it use the device's location.
        /// </summary>
        private static async Task<string> SignUpAsync(string name)
        {
            _ = TestApp.ApiUrl;
            AlertUtil.Presenter = Alerts = new AlertScreen();
            var email = $"{name}.{Guid.NewGuid():N}@example.com";
            await SignInAsync(email, new UserProfile { Username = name + Guid.NewGuid().ToString("N")[..8], FirstName = char.ToUpper(name[0]) + name[1..], LastName = "Golfer", Gender = CyleRa.Mobile.Models.Enumerations.Gender.Male });
            await Get<IDeviceLocationManager>().RequestAuthorization();
            return email;
        }

        private static async Task SignInAsync(string email, UserProfile profile = null)
        {
            var auth = Get<IAuthenticationService>();
            await auth.InvalidateAuthenticationAsync();
            await (profile == null ? auth.AuthenticateUserAsync(email, "Secret123", null) : auth.CreateUserAsync(email, "Secret123", profile, null));
            Assert.Equal(email, (await auth.GetUserProfileAsync(true))?.EmailAddress, ignoreCase: true);
        }

        /// <summary>
        /// A competition at Harbor Pines made with the app's setup service, as its screens do.
        /// </summary>
        private static async Task<CompetitionDetail> CreateAsync(string title, CompetitionVisibility visibility = CompetitionVisibility.Public, bool started = false)
        {
            var setup = Get<ICompetitionSetupService>();
            setup.ResetCompetitionSetup();
            setup.SelectedVisibility = visibility;
            setup.SelectedGolfCourses = new List<GolfCourse> { await Get<IGolfCoursesService>().GetGolfCourseAsync(1001) };
            setup.Configuration.Title = title;
            setup.Configuration.Notes = "Play it down.";
            setup.Configuration.MaleTeeMarker = setup.Configuration.FemaleTeeMarker = "White";
            setup.Configuration.StartDateTimeUtc = started ? DateTime.UtcNow.AddMinutes(-5) : setup.Configuration.StartDateTimeUtc;
            return await setup.CreateCompetition();
        }

        private static Task<CompetitionDetail> Fetch(long id) => Get<ICompetitionsService>().GetCompetitionDetailAsync((int)id);

        private static Task Join(CompetitionDetail c) =>
            Get<ICompetitionEntriesService>().CreateCompetitionEntryAsync(c.CompetitionId, c.Divisions[0].DivisionId, new EnterCompetitionRequest { JoinCode = c.JoinCode });

        /// <summary>
        /// The golfer joins <paramref name="c"/>, starts its round at its course (only there may it start) on the competition
        /// round setup screen, which links the round to the entry, and scores <paramref name="strokes"/> on hole 1.
        /// </summary>
        private static async Task PlayAsync(CompetitionDetail c, int strokes)
        {
            await Join(c);
            var details = await Get<ICompetitionDetailsService>().GetCompetitionDetailsAsync(c.CompetitionId, true);
            var vm = Make<CompetitionRoundSetupViewModel>(out var view, RoundConfigFactory.CreateForCompetition(details));
            vm.Competition = details.Competition;
            var at = details.GolfCourse.GeoCoordinate;
            Device("LATITUDE", FormattableString.Invariant($"{at.Lat}"));
            Device("LONGITUDE", FormattableString.Invariant($"{at.Lon}"));
            try
            {
                await view.Next("UpdateUi", vm.ViewActivated);
                await view.Idle();
                await view.Next("ContinueToActiveRoundView", vm.StartRound);
            }
            finally
            {
                Device("LATITUDE", null);
                Device("LONGITUDE", null);
            }
            var game = Get<IRoundGameManager>();
            await game.LoadRoundDataIfNeededAsync(false, true);
            var hole = game.CreateScoreChangeContext(1, game.RoundGame.GolfOutingRound);
            hole.Strokes = strokes;
            await game.UpdateScoresAsync(hole);
            // The scored hole moves the round to hole 2 half a second later: that lands here, not in the next test.
            await Task.Delay(700);
        }

        /// <summary>
        /// What the detail page of competition <paramref name="id"/> (or <paramref name="code"/>) first shows.
        /// </summary>
        private static Task<object[]> Details(out Screen view, out CompetitionDetailsViewModel vm, long id = 0, string code = null)
        {
            vm = Make<CompetitionDetailsViewModel>(out view, ("CompetitionId", id), ("CompetitionSearchCode", code));
            return view.Next("CompetitionDetailResponse", vm.Load);
        }

        /// <summary>
        /// The items of type <typeparamref name="T"/> in a view call's list argument.
        /// </summary>
        private static List<T> Of<T>(object[] shown, int at = 0) => ((System.Collections.IEnumerable)shown[at]).OfType<T>().ToList();

        private static BaseCompDetailStatusBarItem Bar(object[] shown, string text) => StatusBar(shown).Single(s => s.ActionText == text);

        private static IEnumerable<BaseCompDetailStatusBarItem> StatusBar(object[] shown) =>
            Of<CompetitionDetailStatusBarItem>(shown).Single().Items
                .SelectMany(i => i is CompDetailStatusBarMoreItem more ? more.MoreItems.Prepend(i) : new[] { i });

        [Fact]
        public async Task C1_CreatePrivateCompetitionWithTheWizard()
        {
            await SignUpAsync("host");
            var start = Make<CreateCompetitionViewModel>(out var typeView);
            start.Initialize();
            var types = Of<CreateCompetitionTypeItem>(await typeView.Next("CompetitionTypeListResponse", start.Load));
            await typeView.Next("ShowCompetitionSelectLocationView", types.Single(t => t.Visibility == CompetitionVisibility.Private).Click);

            var courses = Make<CompetitionSearchCourseViewModel>(out var courseView);
            await courseView.Next("LocationResponse", courses.Load);
            courses.SearchLocation("harbor");
            var harbor = Of<CompetitionLocationItem>(await courseView.Shown("LocationResponse", a => Of<CompetitionLocationItem>(a).Any(c => c.CourseId == 1001))).Single();
            await courseView.Next("ShowCreateCompetitionDetail", harbor.Click);

            var detail = Make<CreateCompetitionDetailViewModel>(out var detailView);
            detailView.Answer = (name, args) => name == "ShowMarkerSelectionView" ? ((Action<TeeMarker>)args[3]).DynamicInvoke(((IList<TeeMarker>)args[0])[1]) : null;
            var items = Of<ViewItem>(await detailView.Next("UpdateCompetitionDetail", detail.Load));
            items.OfType<CompetitionNotesItem>().Single().Notes = "Lift, clean and place.";
            detail.SaveCompetition();
            Assert.Contains("valid competition title", (await Alerts.Wait("Unable to Setup Competition")).Message);
            items.OfType<TitleItem>().Single().Title = "Sunday Medal";
            foreach (var marker in items.OfType<CompetitionSelectMarkerItem>())
            {
                await detailView.Next("ShowMarkerSelectionView", marker.Click);
            }
            await detailView.Next("ShowCompetitionConfirmDetail", detail.SaveCompetition);

            var confirm = Make<CreateCompetitionConfirmDetailViewModel>(out var confirmView);
            confirm.Load();
            var id = (await confirmView.Next("ShowCompetitionsDetails", confirm.SaveCompetition))[0];
            var created = await Fetch((long)id);
            Assert.Equal(("Sunday Medal", CompetitionVisibility.Private), (created.Title, created.CompetitionVisibility));
            Assert.False(string.IsNullOrEmpty(created.JoinCode));
            Assert.Equal("Harbor Pines Golf Club", created.Courses.Single().CourseName);
            Assert.Equal("White", created.Divisions[0].CourseMarkers.Single().MarkerName);
        }

        [Fact]
        public async Task C2_SetUpACompetitionOnOneScreen()
        {
            await SignUpAsync("host");
            var vm = Make<SetupCompetitionViewModel>(out var view);
            await view.Next("UpdateUi", vm.ViewActivated);
            await view.Idle();
            var cedar = new CourseItem(await Get<IGolfCoursesService>().GetGolfCourseAsync(1002));
            await view.Next("UpdateCardItem", () => vm.OnSelectedCourseChanged(cedar));
            var card = vm.CompSetupItems.OfType<CompSetupCardGroupItem>().SelectMany(c => c.CompSetupItems).ToList();
            var name = card.OfType<CompSetupNameItem>().Single();
            name.Click();
            Assert.False(await vm.CanSetupCompetitionAsync());
            vm.PerformPrimaryAction();
            Assert.Contains("\n", (await Alerts.Wait("Unable to Setup Competition")).Message);

            name.Data = "Club Cup";
            name.Click();
            var rules = card.OfType<CompSetupRulesItem>().Single();
            rules.Data = "Net stroke play.";
            rules.Click();
            var fee = card.OfType<CompSetupEntryFeeItem>().Single();
            fee.Click();
            fee.Click();
            var created = await Fetch((int)(await view.Next("ShowCompetitionsDetails", vm.PerformPrimaryAction))[0]);
            Assert.Equal(("Club Cup", 1002, 0m), (created.Title, created.Courses.Single().CourseId, created.Divisions[0].EntryFee));
            Assert.Equal("Net stroke play.", created.CompetitionNotes[CompetitionNoteType.Rules]);
        }

        [Fact]
        public async Task C3_MyCompetitionsCurrentAndPastArePaged()
        {
            await SignUpAsync("host");
            for (var i = 0; i < 21; i++)
            {
                await CreateAsync("Week " + i);
            }
            await Get<ICompetitionsService>().CloseCompetitionAsync((await CreateAsync("Done")).CompetitionId);
            var vm = Make<MyCompetitionsViewModel>(out var view);
            var home = Of<BaseCompetitionHomeItem>(await view.Next("CompetitionsResponse", vm.Load));
            var current = home.OfType<CompetitionHomeItem>().Single().Competitions;
            Assert.Equal(20, current.OfType<OwnCompetitionItem>().Count());
            Assert.IsType<BaseCompetitionLoadMoreItem>(current.Last());
            Assert.Equal("Done", home.OfType<PastCompetitionItem>().Single().CompetitionName);

            Assert.Single(Of<BaseCompetitionItem>(await view.Next("LoadMoreMyCompetitionResponse", vm.LoadMoreMyCompetition)));
            await view.Next("RemoveLoadMorePastCompetition", vm.LoadMorePastCompetition);
            Assert.DoesNotContain(view.Calls, c => c.Name == "RemoveLoadMoreMyCompetition");
        }

        [Fact]
        public async Task C4_SearchNearbyWithFilters()
        {
            await SignUpAsync("host");
            var title = "Open " + Guid.NewGuid().ToString("N")[..6];
            await CreateAsync(title);
            await SignUpAsync("seeker");
            var vm = Make<CompetitionSearchViewModel>(out var view);
            vm.Initialize();
            static IEnumerable<GeoSearchCompItem> Found(object[] shown, string title) => Of<GeoSearchCompItem>(shown).Where(c => c.CompetitionName == title);
            Assert.Empty(Found(await view.Next("CompetitionsResponse", vm.Load), title));

            var distance = vm.Filters.OfType<SearchDistanceFilterItem>().Single();
            distance.Distance = 100;
            var wider = await view.Next("CompetitionsResponse", distance.SetFilterAction);
            Assert.Equal("Harbor Pines Golf Club", Found(wider, title).Single().CourseName);

            var format = vm.Filters.OfType<SearchRoundTypeFilterItem>().Single();
            format.RoundTypes.Single(r => r.Title == "Stableford").IsActive = true;
            Assert.Empty(Found(await view.Next("CompetitionsResponse", format.SetFilterAction), title));
        }

        [Fact]
        public async Task C5_SearchByPlaceOrByCode()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Shore Classic " + Guid.NewGuid().ToString("N")[..6]);
            await SignUpAsync("seeker");
            var vm = Make<LocationSearchViewModel>(out var view);
            vm.Initialize();
            var byCode = Of<SearchCompetitionItem>(await view.Next("SearchResponse", () => vm.Search(created.CompetitionSearchCode.ToLowerInvariant())));
            var shown = await view.Next("ShowCompetitionDetail", byCode.Single().Click);
            Assert.Equal((long)created.CompetitionId, (long)shown[0]);

            var places = Of<SearchLocationItem>(await view.Next("SearchResponse", () => vm.Search("Egg Harbor")));
            var place = await view.Next("ShowCompetitionSearch", places.First().Click);

            var search = Make<CompetitionSearchViewModel>(out var searchView, ("Latitude", (double?)(double)place[1]), ("Longitude", (double?)(double)place[2]));
            search.Initialize();
            Assert.Contains(Of<GeoSearchCompItem>(await searchView.Next("CompetitionsResponse", search.Load)), c => c.CompetitionName == created.Title);
        }

        [Fact]
        public async Task C6_DetailPageShowsTheActionsTheUserMayTake()
        {
            var hostEmail = await SignUpAsync("host");
            var created = await CreateAsync("Midweek Medal", CompetitionVisibility.Private);
            var shown = await Details(out var hostView, out _, created.CompetitionId);
            Assert.All(new[] { "Edit Competition", "Cancel Competition" }, action => Bar(shown, action));
            var share = Of<CompetitionDetailShareItem>(shown).Single();
            Assert.Equal((created.CompetitionSearchCode, created.JoinCode), (share.CompetitionId, share.Password));
            Assert.Equal("Play it down.", Of<CompetitionDetailAboutItem>(shown).Single().DescriptionText);

            await SignUpAsync("visitor");
            var seen = await Details(out var guestView, out _, created.CompetitionId);
            Assert.DoesNotContain(StatusBar(seen), s => s.ActionText == "Edit Competition");
            Assert.Equal(CompDetailStatusBarItemState.Active, Bar(seen, "Not Registered").State);
            Assert.Equal("Join Competition", ((CompetitionDetailActionButtonItem)seen[1]).ActionText);
            Assert.DoesNotContain(Of<CompetitionDetailShareItem>(seen), s => s.Password == created.JoinCode);
        }

        [Fact]
        public async Task C7_JoinAPrivateCompetitionWithItsJoinCode()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Members Bounce", CompetitionVisibility.Private);
            await SignUpAsync("golfer");
            var shown = await Details(out var view, out var vm, code: created.CompetitionSearchCode);
            await view.Next("AskForJoinCompetitionCode", ((CompetitionDetailActionButtonItem)shown[1]).Action);
            vm.VerifyJoinCompetitionCode("nope");
            await Alerts.Wait("Wrong Join Code");
            Assert.DoesNotContain(view.Calls, c => c.Name == "ShowJoinCompetition");

            var sheet = Of<BaseJoinCompItem>(await view.Next("ShowJoinCompetition", () => vm.VerifyJoinCompetitionCode($" {created.JoinCode.ToLowerInvariant()} ")));
            Assert.Equal("Male", sheet.OfType<JoinCompGenderItem>().Single().Gender);
            var after = await view.Next("CompetitionDetailResponse", sheet.OfType<JoinCompBtnActionItem>().Single().ActionBtn2);
            Assert.Contains(StatusBar(after), s => s.ActionText == "Registered");
            Assert.Equal(true, view.Values["ShowRegistrationModal"]);
            Assert.Equal(1, (await Fetch(created.CompetitionId)).Divisions[0].ActiveEntries);
        }

        [Fact]
        public async Task C8_LeaveThenCancelAsHost()
        {
            var hostEmail = await SignUpAsync("host");
            var created = await CreateAsync("Friday Fourball");
            await SignUpAsync("golfer");
            await Join(created);
            var leave = Bar(await Details(out var view, out _, created.CompetitionId), "Leave Competition");
            var after = await view.Next("CompetitionDetailResponse", leave.Action);
            Assert.Contains(Alerts.Shown, a => a.Title == "Confirmation");
            Assert.Contains(StatusBar(after), s => s.ActionText == "Not Registered");
            Assert.Equal(0, (await Fetch(created.CompetitionId)).Divisions[0].ActiveEntries);

            await SignInAsync(hostEmail);
            var cancel = Bar(await Details(out var hostView, out _, created.CompetitionId), "Cancel Competition");
            await hostView.Next("CompetitionDetailResponse", cancel.Action);
            Assert.Equal(CompetitionStatus.Cancelled, (await Fetch(created.CompetitionId)).CompetitionStatus);
        }

        [Fact]
        public async Task C9_ShareAddToCalendarAndBookATeeTime()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Twilight Skins", CompetitionVisibility.Private);
            var log = Path.GetTempFileName();
            Device("ACTIVITY_LOG", log);
            try
            {
                Bar(await Details(out var view, out var vm, created.CompetitionId), "Share").Action();
                Assert.Contains($"code {created.CompetitionSearchCode} and use this password {created.JoinCode}", File.ReadAllText(log));
                await view.Next("AddCompetitionToCalendar", vm.AddCompetitionToCalendar);
                var url = await view.Next("OpenUrl", vm.BookThisCourseForCompetition);
                Assert.StartsWith("https://www.teetimes.example/tee-times/", (string)url[0]);
            }
            finally
            {
                Device("ACTIVITY_LOG", null);
            }
        }

        [Fact]
        public async Task C10_EditAsHostLowersTheCapacityAndRenames()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Spring Stroke");
            var vm = Make<EditCompetitionViewModel>(out var view, ("CompetitionId", (long?)created.CompetitionId));
            var items = Of<ViewItem>(await view.Next("CompetitionItemsResponse", vm.Load));
            Assert.Equal("Play it down.", items.OfType<CompetitionNotesItem>().Single().Notes);
            items.OfType<TitleItem>().Single().Title = "Spring Stroke Play";
            items.OfType<CompetitionGolfersCountItem>().Single().GolfersCount = 12;
            await view.Next("CloseEditCompetitionView", vm.SaveCompetition);
            var edited = await Fetch(created.CompetitionId);
            Assert.Equal(("Spring Stroke Play", (short?)12), (edited.Title, (short?)edited.Divisions[0].Capacity));
        }

        [Fact]
        public async Task C11_LiveLeaderboardByScoreFavouritesAndAScorecard()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Club Championship", started: true);
            await PlayAsync(created, 6);
            await SignUpAsync("rival");
            await PlayAsync(created, 3);
            var vm = Make<LiveLeaderboardViewModel>(out var view, ("CompetitionId", (long)created.CompetitionId));
            var rows = Of<LeaderboardItem>(await view.Next("LeaderboardResponse", vm.Load), 1);
            Assert.Equal(new[] { "RG", "HG" }, rows.Select(r => r.Initials));

            var again = await view.Next("LeaderboardResponse", rows[1].FavoriteAction);
            Assert.Equal(new[] { "HG", "RG", "HG" }, Of<LeaderboardItem>(again, 1).Select(r => r.Initials));
            Assert.Equal(new[] { "MY FAVORITES", "FULL LEADERBOARD" }, Of<LeaderboardTitleItem>(again, 1).Select(t => t.Title));

            var card = await view.Next("ShowPlayerScorecard", Of<LeaderboardItem>(again, 1)[1].Click);
            Assert.NotNull(card[0]);
            Assert.Equal(-1, ((PlayerInfo)card[1]).ToPar);
        }

        [Fact]
        public async Task C12_DisqualifyThenCloseAsHost()
        {
            var hostEmail = await SignUpAsync("host");
            var created = await CreateAsync("Autumn Cup", started: true);
            await PlayAsync(created, 5);
            await SignUpAsync("cheat");
            await Join(created);
            await SignInAsync(hostEmail);
            var vm = Make<CloseCompetitionViewModel>(out var view, ("CompetitionId", (long)created.CompetitionId));
            static CompetitionDetailLeaderboardItem Cheat(object[] shown) => Of<CompetitionDetailLeaderboardItem>(shown).Single(r => r.FullName.StartsWith("Cheat"));
            var cheat = Cheat(await view.Next("CompetitionDetailsResponse", vm.Load));
            Assert.False(Cheat(await view.Next("CompetitionDetailsResponse", cheat.MoreAction)).Participating);

            var summary = await view.Next("ShowCloseCompetitionSummary", vm.TryToCloseCompetition);
            Assert.Contains(Alerts.Shown, a => a.Title == "Not All Scores Submitted");
            Assert.Equal("Host Golfer", Of<CompetitionDetailWinnerItem>(summary).Single().PlayerFullName);
            Assert.Equal(CompetitionStatus.Completed, (await Fetch(created.CompetitionId)).CompetitionStatus);
        }

        [Fact]
        public async Task C13_InviteByEmailListThenRevoke()
        {
            var guestEmail = await SignUpAsync("visitor");
            await SignUpAsync("host");
            var created = await CreateAsync("Invitational", CompetitionVisibility.Private);
            var invite = Make<InviteFriendsViewModel>(out var inviteView, ("CompetitionId", (long)created.CompetitionId), ("DivisionId", created.Divisions[0].DivisionId));
            invite.Initialize();
            await inviteView.Next("FriendsResponse", invite.Load);
            invite.AddNewInviteByEmail(guestEmail);
            Assert.False(invite.VerifyEmail(guestEmail.ToUpperInvariant()));
            await inviteView.Next("InvitesSended", invite.SendInvites);

            var list = Make<CompetitionInviteListViewModel>(out var listView, ("CompetitionId", (long)created.CompetitionId), ("InviteStatus", InviteStatus.Pending), ("CompetitionSearchCode", created.CompetitionSearchCode));
            var pending = Of<BaseInviteItem>(await listView.Next("InvitesResponse", list.Load)).Single();
            var after = await listView.Next("InvitesResponse", pending.Click);
            Assert.IsType<InvitedEmptyItem>(Of<BaseInviteItem>(after).Single());
        }

        [Fact]
        public async Task C14_InvitesInboxDeclineAcceptAndBadge()
        {
            var guestEmail = await SignUpAsync("visitor");
            await SignUpAsync("host");
            var first = await CreateAsync("Invite One", CompetitionVisibility.Private);
            var second = await CreateAsync("Invite Two", CompetitionVisibility.Private);
            foreach (var c in new[] { first, second })
            {
                await Get<ICompetitionInvitesService>().SendCompetitionInvitesAsync(c.CompetitionId, new SendCompetitionInviteRequest { EmailAddresses = new List<string> { guestEmail } });
            }
            await SignInAsync(guestEmail);

            var nav = Make<MainNavigationViewModel>(out var navView);
            Assert.Equal(2, (int)(await navView.Next("OnInvitationCountRefreshed", nav.Initialize))[0]);

            var vm = Make<InvitationViewModel>(out var view);
            static long Id(CompetitionInviteViewItem i) => ((CompetitionInvite)i.Data).CompetitionSummary.CompetitionId;
            var invites = Of<CompetitionInviteViewItem>(await view.Next("ReloadInvitations", () => vm.Load(true)));
            Assert.Equal(2, invites.Count);
            var left = Of<CompetitionInviteViewItem>(await view.Next("ReloadInvitations", invites.Single(i => Id(i) == first.CompetitionId).SecondaryAction)).Single();
            Assert.Equal(second.CompetitionId, Id(left));
            Assert.Equal(InviteStatus.Declined, (await Get<ICompetitionInvitesService>().GetCompetitionInviteReceivedAsync(first.CompetitionId)).Status);
            Assert.Equal(second.CompetitionId, (int)(await view.Next("ShowInviteDetails", left.PrimaryAction))[0]);
        }
    }
}
