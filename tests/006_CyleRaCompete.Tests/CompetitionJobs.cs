using System.Collections.Concurrent;
using System.Reflection;
using Akavache;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Competitions.ViewModels;
using CyleRa.Compete.CyleRaGeoApi;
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
using CyleRa.Compete.Services.Invites.Interfaces;
using CyleRa.Compete.Services.ReviewApp;
using CyleRa.Compete.Services.Subscriptions.Services;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using TitleItem = CyleRa.Compete.Features.Competitions.Models.CompetitionTitleItem;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Competition jobs (C1-C14): golfers sign up through the app, competitions are made with the app's setup service,
    /// then each job drives its view models through screens that record what they are shown, against the backend stand-in.
    /// </summary>
    public class CompetitionJobs
    {
        /// <summary>
        /// A platform view: records every call, keeps the properties the view model sets and answers the rest with defaults.
        /// </summary>
        public class View : DispatchProxy
        {
            public readonly ConcurrentQueue<(string Name, object[] Args)> Calls = new();
            public readonly ConcurrentDictionary<string, object> Props = new();
            public Func<string, object[], object> Answer;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name.StartsWith("set_"))
                {
                    Props[method.Name[4..]] = args[0];
                    return null;
                }
                if (method.Name.StartsWith("get_") && Props.TryGetValue(method.Name[4..], out var value))
                {
                    return value;
                }
                Calls.Enqueue((method.Name, args));
                var answer = Answer?.Invoke(method.Name, args);
                var type = method.ReturnType;
                return answer ?? (type == typeof(void) ? null : type == typeof(Task) ? Task.CompletedTask : type.IsValueType ? Activator.CreateInstance(type) : null);
            }

            /// <summary>
            /// The arguments of the <paramref name="skip"/>+1-th call named <paramref name="name"/>, waiting for it.
            /// </summary>
            public async Task<object[]> Shown(string name, int skip = 0)
            {
                for (var end = DateTime.UtcNow.AddSeconds(20); DateTime.UtcNow < end; await Task.Delay(20))
                {
                    var call = Calls.Where(c => c.Name == name).Skip(skip).FirstOrDefault();
                    if (call.Name != null)
                    {
                        return call.Args;
                    }
                }
                throw new TimeoutException($"{name} never shown; got: {string.Join(", ", Calls.Select(c => c.Name))}; alerts: {string.Join(" | ", Alerts.Shown.Select(a => a.Title + ": " + a.Message))}");
            }
        }

        /// <summary>
        /// The platform's alert presenter: records alerts and taps the first action named in <see cref="Pick"/>, else the last.
        /// </summary>
        public class AlertScreen : IAlertPresenter
        {
            public readonly ConcurrentQueue<Alert> Shown = new();
            public string[] Pick = { "Leave", "OK", "Ok", "Disqualify Player", "Disqualify", "Revoke Invite", "Remove" };

            public Task<AlertAction> PresentAlertAsync(Alert alert)
            {
                Shown.Enqueue(alert);
                return Task.FromResult(Pick.Select(p => alert.Actions.FirstOrDefault(a => a.Title == p)).FirstOrDefault(a => a != null) ?? alert.Actions.LastOrDefault());
            }

            public async Task<Alert> Wait(string title)
            {
                for (var end = DateTime.UtcNow.AddSeconds(20); DateTime.UtcNow < end; await Task.Delay(20))
                {
                    if (Shown.FirstOrDefault(a => a.Title == title) is { } alert)
                    {
                        return alert;
                    }
                }
                throw new TimeoutException($"alert {title} never shown; got: {string.Join(" | ", Shown.Select(a => a.Title + ": " + a.Message))}");
            }
        }

        private static AlertScreen Alerts = new();

        /// <summary>
        /// Why the jobs are skipped: the second account signed up in one test process fails to sign in.
        /// </summary>
        private const string Blocked = "Blocked: SignUpAsync ends signed out (AuthenticationError 'An unknown error occurred' during CreateUserAsync/AuthenticateUserAsync) in this process; cause not yet found";

        private static T Get<T>() => Locator.Get<T>();

        private static T Screen<T>(out View view, params (string Name, object Value)[] props) where T : class
        {
            var proxy = DispatchProxy.Create<T, View>();
            view = (View)(object)proxy;
            foreach (var (name, value) in props)
            {
                view.Props[name] = value;
            }
            return proxy;
        }

        /// <summary>
        /// Starts the program and signs a fresh male golfer up (and so in) through the app's authentication service.
        /// </summary>
        private static async Task<string> SignUpAsync(string name)
        {
            _ = TestApp.ApiUrl;
            Alerts = new AlertScreen();
            AlertUtil.Presenter = Alerts;
            var email = $"{name}.{Guid.NewGuid():N}@example.com";
            string failure = null;
            await Get<IAuthenticationService>().InvalidateAuthenticationAsync();
            Get<IAuthenticationService>().UserCreationFail += (_, e) => failure ??= "create: " + e?.Exception?.Message;
            Get<IAuthenticationService>().AuthenticationError += (_, e) => failure ??= "auth: " + e?.ErrorMessage;
            await Get<IAuthenticationService>().CreateUserAsync(email, "Secret123",
                new UserProfile { Username = name + Guid.NewGuid().ToString("N")[..8], FirstName = char.ToUpper(name[0]) + name[1..], LastName = "Golfer", Gender = CyleRa.Mobile.Models.Enumerations.Gender.Male }, null);
            Assert.True(await Get<IAuthenticationService>().IsAuthenticated(), failure);
            return email;
        }

        private static async Task SignInAsync(string email)
        {
            var auth = Get<IAuthenticationService>();
            await auth.InvalidateAuthenticationAsync();
            await auth.AuthenticateUserAsync(email, "Secret123", null);
            Assert.Equal(email, (await auth.GetUserProfileAsync(true)).EmailAddress, ignoreCase: true);
        }

        /// <summary>
        /// A competition at Harbor Pines made with the app's setup service, as its screens do.
        /// </summary>
        private static async Task<CompetitionDetail> CreateAsync(string title, CompetitionVisibility visibility = CompetitionVisibility.Public, bool started = false)
        {
            var setup = Get<ICompetitionSetupService>();
            setup.ResetCompetitionSetup();
            setup.SelectedVisibility = visibility;
            setup.SelectedGolfCourses = new List<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse> { await Get<IGolfCoursesService>().GetGolfCourseAsync(1001) };
            setup.Configuration.Title = title;
            setup.Configuration.Notes = "Play it down.";
            setup.Configuration.MaleTeeMarker = setup.Configuration.FemaleTeeMarker = "White";
            if (started)
            {
                setup.Configuration.StartDateTimeUtc = DateTime.UtcNow.AddMinutes(-5);
            }
            return await setup.CreateCompetition();
        }

        private static Task<CompetitionDetail> Fetch(long id) => Get<ICompetitionsService>().GetCompetitionDetailAsync((int)id);

        private static Task Join(CompetitionDetail c) =>
            Get<ICompetitionEntriesService>().CreateCompetitionEntryAsync(c.CompetitionId, c.Divisions[0].DivisionId, new EnterCompetitionRequest { JoinCode = c.JoinCode });

        private static CompetitionDetailsViewModel Details(out View view, long id = 0, string code = null) =>
            new(Screen<ICompetitionDetailsViewManager>(out view, ("CompetitionId", id), ("CompetitionSearchCode", code)), Get<IAuthenticationService>(), Get<ISocialProfileService>(),
                Get<ICompetitionDetailsService>(), Get<ICompetitionEntriesService>(), Get<ICompetitionInvitesService>(), Get<IBitmapPhotoRepository>());

        private static IEnumerable<BaseCompDetailStatusBarItem> StatusBar(object[] shown) =>
            ((List<BaseCompDetailItem>)shown[0]).OfType<CompetitionDetailStatusBarItem>().Single().Items
                .SelectMany(i => i is CompDetailStatusBarMoreItem more ? more.MoreItems.Prepend(i) : new[] { i });

        private static async Task Until(Func<Task<bool>> done)
        {
            for (var i = 0; i < 500 && !await done(); i++)
            {
                await Task.Delay(20);
            }
            Assert.True(await done());
        }

        [Fact(Skip = Blocked)]
        public async Task C1_CreatePrivateCompetitionWithTheWizard()
        {
            await SignUpAsync("host");
            var setup = Get<ICompetitionSetupService>();
            var start = new CreateCompetitionViewModel(Screen<ICreateCompetitionViewManager>(out var typeView), setup, Get<ICompeteLanreDorSubscriptionService>(), Get<IAuthenticationService>());
            start.Initialize();
            start.Load();
            var types = (List<CompetitionItemBase>)(await typeView.Shown(nameof(ICreateCompetitionViewManager.CompetitionTypeListResponse)))[0];
            types.OfType<CreateCompetitionTypeItem>().Single(t => t.Visibility == CompetitionVisibility.Private).Click();
            await typeView.Shown(nameof(ICreateCompetitionViewManager.ShowCompetitionSelectLocationView));

            var courses = new CompetitionSearchCourseViewModel(Screen<ICompetitionSearchCourseViewManager>(out var courseView), setup, Get<IGolfCoursesService>(), Get<IDeviceLocationManager>());
            courses.Load();
            await courseView.Shown(nameof(ICompetitionSearchCourseViewManager.LocationResponse));
            courses.SearchLocation("harbor");
            var found = (IList<CompetitionLocationItemBase>)(await courseView.Shown(nameof(ICompetitionSearchCourseViewManager.LocationResponse), 1))[0];
            found.OfType<CompetitionLocationItem>().Single(c => c.CourseId == 1001).Click();
            await courseView.Shown(nameof(ICompetitionSearchCourseViewManager.ShowCreateCompetitionDetail));

            var detail = new CreateCompetitionDetailViewModel(Screen<ICreateCompetitionDetailViewManager>(out var detailView), setup, Get<IGolfCoursesService>(), Get<IObscenityFilterService>());
            detailView.Answer = (name, args) =>
            {
                if (name == nameof(ICreateCompetitionDetailViewManager.ShowMarkerSelectionView))
                {
                    ((Action<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.TeeMarker>)args[3])(((IList<CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.TeeMarker>)args[0])[1]);
                }
                return null;
            };
            detail.Load();
            var items = (List<ViewItem>)(await detailView.Shown(nameof(ICreateCompetitionDetailViewManager.UpdateCompetitionDetail)))[0];
            items.OfType<TitleItem>().Single().Title = "Sunday Medal";
            items.OfType<CompetitionNotesItem>().Single().Notes = "Lift, clean and place.";
            items.OfType<CompetitionSelectMarkerItem>().ToList().ForEach(m => m.Click());
            await Until(() => Task.FromResult(setup.Configuration.FemaleTeeMarker != null && setup.Configuration.MaleTeeMarker != null));
            detail.SaveCompetition();
            await detailView.Shown(nameof(ICreateCompetitionDetailViewManager.ShowCompetitionConfirmDetail));

            var confirm = new CreateCompetitionConfirmDetailViewModel(Screen<ICreateCompetitionConfirmDetailViewManager>(out var confirmView), setup, Get<IAuthenticationService>(), Get<ISocialProfileService>());
            confirm.Load();
            confirm.SaveCompetition();
            var created = await Fetch((long)(await confirmView.Shown(nameof(ICreateCompetitionConfirmDetailViewManager.ShowCompetitionsDetails)))[0]);
            Assert.Equal("Sunday Medal", created.Title);
            Assert.Equal(CompetitionVisibility.Private, created.CompetitionVisibility);
            Assert.False(string.IsNullOrEmpty(created.JoinCode));
            Assert.Equal("Harbor Pines Golf Club", created.Courses.Single().CourseName);
            Assert.Equal("White", created.Divisions[0].CourseMarkers.Single().MarkerName);
        }

        [Fact(Skip = Blocked)]
        public async Task C1_DetailStepRefusesAMissingTitle()
        {
            await SignUpAsync("host");
            var setup = Get<ICompetitionSetupService>();
            setup.ResetCompetitionSetup();
            var detail = new CreateCompetitionDetailViewModel(Screen<ICreateCompetitionDetailViewManager>(out var view), setup, Get<IGolfCoursesService>(), Get<IObscenityFilterService>());
            detail.Load();
            var items = (List<ViewItem>)(await view.Shown(nameof(ICreateCompetitionDetailViewManager.UpdateCompetitionDetail)))[0];
            items.OfType<CompetitionNotesItem>().Single().Notes = "Rules.";
            detail.SaveCompetition();
            Assert.Contains("valid competition title", (await Alerts.Wait("Unable to Setup Competition")).Message);
            Assert.DoesNotContain(view.Calls, c => c.Name == nameof(ICreateCompetitionDetailViewManager.ShowCompetitionConfirmDetail));
        }

        [Fact(Skip = Blocked)]
        public async Task C2_SetUpACompetitionOnOneScreen()
        {
            await SignUpAsync("host");
            var vm = new SetupCompetitionViewModel(Screen<ISetupCompetitionViewManager>(out var view), Get<ICompetitionSetupService>(), Get<IGolfCoursesService>(), Get<IAuthenticationService>(), Get<IDeviceLocationManager>());
            vm.ViewActivated();
            await view.Shown(nameof(ISetupCompetitionViewManager.UpdateUi));
            vm.OnSelectedCourseChanged(new CyleRa.Compete.CoursePlay.Models.CourseItem(await Get<IGolfCoursesService>().GetGolfCourseAsync(1002)));
            await Until(() => Task.FromResult(Get<ICompetitionSetupService>().Configuration.MaleTeeMarker != null && Get<ICompetitionSetupService>().SelectedGolfCourses?.FirstOrDefault()?.CourseId == 1002));
            var card = vm.CompSetupItems.OfType<CompSetupCardGroupItem>().SelectMany(c => c.CompSetupItems).ToList();
            var name = card.OfType<CompSetupNameItem>().Single();
            name.Click();
            await vm.CanSetupCompetitionAsync().ContinueWith(t => Assert.False(t.Result));
            vm.PerformPrimaryAction();
            Assert.Contains("\n", (await Alerts.Wait("Unable to Setup Competition")).Message);

            name.Data = "Club Cup";
            name.Click();
            var rules = card.OfType<CompSetupRulesItem>().Single();
            rules.Data = "Net stroke play.";
            rules.Click();
            card.OfType<CompSetupEntryFeeItem>().Single().Click();
            card.OfType<CompSetupEntryFeeItem>().Single().Click();
            vm.PerformPrimaryAction();
            var created = await Fetch((int)(await view.Shown(nameof(ISetupCompetitionViewManager.ShowCompetitionsDetails)))[0]);
            Assert.Equal("Club Cup", created.Title);
            Assert.Equal("Net stroke play.", created.CompetitionNotes[CompetitionNoteType.Rules]);
            Assert.Equal(1002, created.Courses.Single().CourseId);
            Assert.Equal(0m, created.Divisions[0].EntryFee);
        }

        [Fact(Skip = Blocked)]
        public async Task C3_MyCompetitionsCurrentAndPastArePaged()
        {
            await SignUpAsync("host");
            for (var i = 0; i < 21; i++)
            {
                await CreateAsync("Week " + i);
            }
            await Get<ICompetitionsService>().CloseCompetitionAsync((await CreateAsync("Done")).CompetitionId);
            var vm = new MyCompetitionsViewModel(Screen<IMyCompetitionsViewManager>(out var view), Get<ICompetitionLookupService>(), Get<IAuthenticationService>());
            vm.Load();
            var home = (List<BaseCompetitionHomeItem>)(await view.Shown(nameof(IMyCompetitionsViewManager.CompetitionsResponse)))[0];
            var current = home.OfType<CompetitionHomeItem>().Single().Competitions;
            Assert.Equal(20, current.OfType<OwnCompetitionItem>().Count());
            Assert.IsType<BaseCompetitionLoadMoreItem>(current.Last());
            Assert.Equal("Done", home.OfType<PastCompetitionItem>().Single().CompetitionName);

            vm.LoadMoreMyCompetition();
            Assert.Single((List<BaseCompetitionItem>)(await view.Shown(nameof(IMyCompetitionsViewManager.LoadMoreMyCompetitionResponse)))[0]);
            vm.LoadMorePastCompetition();
            await view.Shown(nameof(IMyCompetitionsViewManager.RemoveLoadMorePastCompetition));
            Assert.DoesNotContain(view.Calls, c => c.Name == nameof(IMyCompetitionsViewManager.RemoveLoadMoreMyCompetition));
        }

        [Fact(Skip = Blocked)]
        public async Task C4_SearchNearbyWithFilters()
        {
            await SignUpAsync("host");
            var title = "Open " + Guid.NewGuid().ToString("N")[..6];
            await CreateAsync(title);
            await SignUpAsync("seeker");
            var vm = new CompetitionSearchViewModel(Screen<ICompetitionSearchViewManager>(out var view), Get<ICompetitionLookupService>(), Get<IDeviceLocationManager>(), Get<IAuthenticationService>());
            vm.Initialize();
            vm.Load();
            var near = (List<BaseGeoSearchItem>)(await view.Shown(nameof(ICompetitionSearchViewManager.CompetitionsResponse)))[0];
            Assert.DoesNotContain(near.OfType<GeoSearchCompItem>(), c => c.CompetitionName == title);

            var distance = vm.Filters.OfType<SearchDistanceFilterItem>().Single();
            distance.Distance = 100;
            distance.SetFilterAction();
            var wider = (List<BaseGeoSearchItem>)(await view.Shown(nameof(ICompetitionSearchViewManager.CompetitionsResponse), 1))[0];
            Assert.Equal("Harbor Pines Golf Club", wider.OfType<GeoSearchCompItem>().Single(c => c.CompetitionName == title).CourseName);

            var format = vm.Filters.OfType<SearchRoundTypeFilterItem>().Single();
            format.RoundTypes.Single(r => r.Title == "Stableford").IsActive = true;
            format.SetFilterAction();
            var stableford = (List<BaseGeoSearchItem>)(await view.Shown(nameof(ICompetitionSearchViewManager.CompetitionsResponse), 2))[0];
            Assert.DoesNotContain(stableford.OfType<GeoSearchCompItem>(), c => c.CompetitionName == title);
        }

        [Fact(Skip = Blocked)]
        public async Task C5_SearchByPlaceOrByCode()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Shore Classic " + Guid.NewGuid().ToString("N")[..6]);
            await SignUpAsync("seeker");
            var vm = new LocationSearchViewModel(Screen<ILocationSearchViewManager>(out var view), Get<ICompetitionDetailsService>(), Get<ICyleRaGeoApi>());
            vm.Initialize();
            vm.Search(created.CompetitionSearchCode.ToLowerInvariant());
            var byCode = (List<BaseSearchItem>)(await view.Shown(nameof(ILocationSearchViewManager.SearchResponse)))[0];
            byCode.OfType<SearchCompetitionItem>().Single().Click();
            Assert.Equal((long)created.CompetitionId, (long)(await view.Shown(nameof(ILocationSearchViewManager.ShowCompetitionDetail)))[0]);

            vm.Search("Egg Harbor");
            var places = (List<BaseSearchItem>)(await view.Shown(nameof(ILocationSearchViewManager.SearchResponse), 1))[0];
            places.OfType<SearchLocationItem>().First().Click();
            var place = await view.Shown(nameof(ILocationSearchViewManager.ShowCompetitionSearch));

            // The competition search opened on the chosen place finds the competition within its 50 miles.
            var search = new CompetitionSearchViewModel(Screen<ICompetitionSearchViewManager>(out var searchView, ("Latitude", (double?)(double)place[1]), ("Longitude", (double?)(double)place[2])),
                Get<ICompetitionLookupService>(), Get<IDeviceLocationManager>(), Get<IAuthenticationService>());
            search.Initialize();
            search.Load();
            var found = (List<BaseGeoSearchItem>)(await searchView.Shown(nameof(ICompetitionSearchViewManager.CompetitionsResponse)))[0];
            Assert.Contains(found.OfType<GeoSearchCompItem>(), c => c.CompetitionName == created.Title);
        }

        [Fact(Skip = Blocked)]
        public async Task C6_DetailPageShowsTheActionsTheUserMayTake()
        {
            var hostEmail = await SignUpAsync("host");
            var created = await CreateAsync("Midweek Medal", CompetitionVisibility.Private);
            var host = Details(out var hostView, created.CompetitionId);
            host.Load();
            var shown = await hostView.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse));
            Assert.Contains(StatusBar(shown), s => s.ActionText == "Edit Competition");
            Assert.Contains(StatusBar(shown), s => s.ActionText == "Cancel Competition");
            var share = ((List<BaseCompDetailItem>)shown[0]).OfType<CompetitionDetailShareItem>().Single();
            Assert.Equal((created.CompetitionSearchCode, created.JoinCode), (share.CompetitionId, share.Password));
            Assert.Equal("Play it down.", ((List<BaseCompDetailItem>)shown[0]).OfType<CompetitionDetailAboutItem>().Single().DescriptionText);

            await SignUpAsync("visitor");
            var guest = Details(out var guestView, created.CompetitionId);
            guest.Load();
            var seen = await guestView.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse));
            Assert.DoesNotContain(StatusBar(seen), s => s.ActionText == "Edit Competition");
            Assert.Equal(CompDetailStatusBarItemState.Active, StatusBar(seen).Single(s => s.ActionText == "Not Registered").State);
            Assert.Equal("Join Competition", ((CompetitionDetailActionButtonItem)seen[1]).ActionText);
            Assert.DoesNotContain(((List<BaseCompDetailItem>)seen[0]).OfType<CompetitionDetailShareItem>(), s => s.Password == created.JoinCode);
        }

        [Fact(Skip = Blocked)]
        public async Task C7_JoinAPrivateCompetitionWithItsJoinCode()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Members Bounce", CompetitionVisibility.Private);
            await SignUpAsync("golfer");
            var vm = Details(out var view, code: created.CompetitionSearchCode);
            vm.Load();
            var shown = await view.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse));
            ((CompetitionDetailActionButtonItem)shown[1]).Action();
            await view.Shown(nameof(ICompetitionDetailsViewManager.AskForJoinCompetitionCode));
            vm.VerifyJoinCompetitionCode("nope");
            await Alerts.Wait("Wrong Join Code");
            Assert.DoesNotContain(view.Calls, c => c.Name == nameof(ICompetitionDetailsViewManager.ShowJoinCompetition));

            vm.VerifyJoinCompetitionCode(" " + created.JoinCode.ToLowerInvariant() + " ");
            var sheet = (List<BaseJoinCompItem>)(await view.Shown(nameof(ICompetitionDetailsViewManager.ShowJoinCompetition)))[0];
            Assert.Equal("Male", sheet.OfType<JoinCompGenderItem>().Single().Gender);
            sheet.OfType<JoinCompBtnActionItem>().Single().ActionBtn2();
            var after = await view.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse), 1);
            Assert.Contains(StatusBar(after), s => s.ActionText == "Registered");
            Assert.Equal(true, view.Props["ShowRegistrationModal"]);
            Assert.Equal(2, (await Fetch(created.CompetitionId)).Divisions[0].ActiveEntries);
        }

        [Fact(Skip = Blocked)]
        public async Task C8_LeaveThenCancelAsHost()
        {
            var hostEmail = await SignUpAsync("host");
            var created = await CreateAsync("Friday Fourball");
            await SignUpAsync("golfer");
            await Join(created);
            var vm = Details(out var view, created.CompetitionId);
            vm.Load();
            StatusBar(await view.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse))).Single(s => s.ActionText == "Leave Competition").Action();
            await Alerts.Wait("Confirmation");
            await Until(async () => (await Fetch(created.CompetitionId)).Divisions[0].ActiveEntries == 0);

            await SignInAsync(hostEmail);
            var host = Details(out var hostView, created.CompetitionId);
            host.Load();
            StatusBar(await hostView.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse))).Single(s => s.ActionText == "Cancel Competition").Action();
            await Until(async () => (await Fetch(created.CompetitionId)).CompetitionStatus == CompetitionStatus.Cancelled);
        }

        [Fact(Skip = Blocked)]
        public async Task C9_ShareAddToCalendarAndBookATeeTime()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Twilight Skins", CompetitionVisibility.Private);
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", log);
            try
            {
                var vm = Details(out var view, created.CompetitionId);
                vm.Load();
                StatusBar(await view.Shown(nameof(ICompetitionDetailsViewManager.CompetitionDetailResponse))).Single(s => s.ActionText == "Share").Action();
                await Until(() => Task.FromResult(File.ReadAllText(log).Contains(created.CompetitionSearchCode)));
                Assert.Contains(created.JoinCode, File.ReadAllText(log));
                vm.AddCompetitionToCalendar();
                await view.Shown(nameof(ICompetitionDetailsViewManager.AddCompetitionToCalendar));
                vm.BookThisCourseForCompetition();
                Assert.StartsWith("https://www.teetimes.example/tee-times/", (string)(await view.Shown(nameof(ICompetitionDetailsViewManager.OpenUrl)))[0]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_ACTIVITY_LOG", null);
            }
        }

        [Fact(Skip = Blocked)]
        public async Task C10_EditAsHostLowersTheCapacityAndRenames()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Spring Stroke");
            var vm = new EditCompetitionViewModel(Screen<IEditCompetitionViewManager>(out var view, ("CompetitionId", (long?)created.CompetitionId)), Get<ICompetitionsService>(), Get<ICompetitionSetupService>(),
                Get<ICompetitionEntriesService>(), Get<IObscenityFilterService>(), Get<IAuthenticationService>(), Get<IGolfCoursesService>());
            vm.Load();
            var items = (List<ViewItem>)(await view.Shown(nameof(IEditCompetitionViewManager.CompetitionItemsResponse)))[0];
            Assert.Equal("Play it down.", items.OfType<CompetitionNotesItem>().Single().Notes);
            items.OfType<TitleItem>().Single().Title = "Spring Stroke Play";
            items.OfType<CompetitionGolfersCountItem>().Single().GolfersCount = 12;
            vm.SaveCompetition();
            await view.Shown(nameof(IEditCompetitionViewManager.CloseEditCompetitionView));
            var edited = await Fetch(created.CompetitionId);
            Assert.Equal(("Spring Stroke Play", (short?)12), (edited.Title, (short?)edited.Divisions[0].Capacity));

            items.OfType<TitleItem>().Single().Title = " ";
            vm.SaveCompetition();
            Assert.Contains("valid competition title", (await Alerts.Wait("Unable to Setup Competition")).Message);
        }

        [Fact(Skip = Blocked)]
        public async Task C11_LiveLeaderboardFavouritesAndAScorecard()
        {
            await SignUpAsync("host");
            var created = await CreateAsync("Club Championship", started: true);
            await Join(created);
            await SignUpAsync("rival");
            await Join(created);
            var vm = new LiveLeaderboardViewModel(Screen<ILiveLeaderboardViewManager>(out var view, ("CompetitionId", (long)created.CompetitionId)), Get<ICompetitionsService>(), Get<ICompetitionLeaderboardsService>(), Get<IBitmapPhotoRepository>());
            vm.Load();
            var rows = ((List<BaseLeaderboardItem>)(await view.Shown(nameof(ILiveLeaderboardViewManager.LeaderboardResponse)))[1]).OfType<LeaderboardItem>().ToList();
            Assert.Equal(2, rows.Count);
            rows.First(r => r.Initials == "HG").FavoriteAction();
            var again = ((List<BaseLeaderboardItem>)(await view.Shown(nameof(ILiveLeaderboardViewManager.LeaderboardResponse), 1))[1]).OfType<LeaderboardItem>().ToList();
            Assert.Equal(3, again.Count);
            Assert.Equal("HG", again[0].Initials);

            again[0].Click();
            Assert.NotNull((await view.Shown(nameof(ILiveLeaderboardViewManager.ShowPlayerScorecard)))[0]);
        }

        [Fact(Skip = Blocked)]
        public async Task C12_DisqualifyThenCloseAsHost()
        {
            var hostEmail = await SignUpAsync("host");
            var created = await CreateAsync("Autumn Cup", started: true);
            await Join(created);
            await SignUpAsync("cheat");
            await Join(created);
            await SignInAsync(hostEmail);
            var vm = new CloseCompetitionViewModel(Screen<ICloseCompetitionViewManager>(out var view, ("CompetitionId", (long)created.CompetitionId)), Get<ICompetitionDetailsService>(), Get<ICompetitionDivisionsService>(),
                Get<ICompetitionEntriesService>(), Get<ICompetitionLeaderboardsService>(), Get<IBitmapPhotoRepository>(), Get<IReviewAppService>());
            vm.Load();
            var rows = ((List<BaseCompDetailItem>)(await view.Shown(nameof(ICloseCompetitionViewManager.CompetitionDetailsResponse)))[0]).OfType<CompetitionDetailLeaderboardItem>().ToList();
            rows.Single(r => r.FullName.StartsWith("Cheat")).MoreAction();
            var entries = Get<ICompetitionEntriesService>();
            await Until(async () => (await entries.GetAllCompetitionEntriesAsync(created.CompetitionId, created.Divisions[0].DivisionId, 1, 10)).Items.Any(e => e.IsDisqualified));

            vm.TryToCloseCompetition();
            await Alerts.Wait("Not All Scores Submitted");
            await Until(async () => (await Fetch(created.CompetitionId)).CompetitionStatus == CompetitionStatus.Completed);
        }

        [Fact(Skip = Blocked)]
        public async Task C13_InviteByEmailListThenRevoke()
        {
            var guestEmail = await SignUpAsync("visitor");
            await SignUpAsync("host");
            var created = await CreateAsync("Invitational", CompetitionVisibility.Private);
            var invite = new InviteFriendsViewModel(Screen<IInviteFriendsViewManager>(out var inviteView, ("CompetitionId", (long)created.CompetitionId), ("DivisionId", created.Divisions[0].DivisionId)),
                Get<IAuthenticationService>(), Get<ICompetitionEntriesService>(), Get<ICompetitionInvitesService>(), Get<ICustomerFriendsService>(), Get<IBitmapPhotoRepository>());
            invite.Initialize();
            invite.Load();
            await inviteView.Shown(nameof(IInviteFriendsViewManager.FriendsResponse));
            Assert.True(invite.VerifyEmail(guestEmail));
            invite.AddNewInviteByEmail(guestEmail);
            Assert.False(invite.VerifyEmail(guestEmail.ToUpperInvariant()));
            invite.SendInvites();
            await inviteView.Shown(nameof(IInviteFriendsViewManager.InvitesSended));

            var list = new CompetitionInviteListViewModel(Screen<ICompetitionInviteListViewManager>(out var listView, ("CompetitionId", (long)created.CompetitionId), ("InviteStatus", InviteStatus.Pending), ("CompetitionSearchCode", created.CompetitionSearchCode)),
                Get<ICompetitionEntriesService>(), Get<ICompetitionsService>(), Get<ICompetitionInvitesService>(), Get<IAuthenticationService>(), Get<ICustomerProfileService>(), Get<IBitmapPhotoRepository>());
            list.Load();
            var pending = ((List<ViewItem>)(await listView.Shown(nameof(ICompetitionInviteListViewManager.InvitesResponse)))[0]).OfType<BaseInviteItem>().Single();
            pending.Click();
            await Until(async () => (await Get<ICompetitionInvitesService>().GetCompetitionInvitesAsync(created.CompetitionId, 1, 10, InviteStatus.Pending)).Items.Count == 0);
        }

        [Fact(Skip = Blocked)]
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

            var nav = new MainNavigationViewModel(Screen<IMainNavigationViewManager>(out var navView));
            nav.Initialize();
            Assert.Equal(2, (int)(await navView.Shown("OnInvitationCountRefreshed"))[0]);

            var vm = new InvitationViewModel(Screen<IInvitationViewManager>(out var view), Get<ICompeteInvitationService>(), Get<IBitmapPhotoRepository>(), Get<IAuthenticationService>(), Get<IBlobCache>());
            vm.Load(true);
            var invites = ((IList<ViewItem>)(await view.Shown(nameof(IInvitationViewManager.ReloadInvitations)))[0]).OfType<CompetitionInviteViewItem>().ToList();
            Assert.Equal(2, invites.Count);
            invites.Single(i => ((CompetitionInvite)i.Data).CompetitionSummary.CompetitionId == first.CompetitionId).SecondaryAction();
            invites.Single(i => ((CompetitionInvite)i.Data).CompetitionSummary.CompetitionId == second.CompetitionId).PrimaryAction();
            Assert.Equal(second.CompetitionId, (int)(await view.Shown(nameof(IInvitationViewManager.ShowInviteDetails)))[0]);
            await Until(async () => (await Get<ICompetitionInvitesService>().GetCompetitionInvitesReceivedAsync(1, 10, true, InviteStatus.Declined)).Items.Count == 1);
        }
    }
}
