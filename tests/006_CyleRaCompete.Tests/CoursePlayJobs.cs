using System.Collections.Concurrent;
using System.Reflection;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Course-play jobs (P1-P21): each signs a fresh golfer up through the app, then drives the job's view models
    /// through screens that record what they are shown, against the backend stand-in.
    /// </summary>
    public partial class CoursePlayJobs
    {
        /// <summary>
        /// A platform view: records every call its view model makes, keeps the properties set (in <see cref="Values"/>) and
        /// answers with defaults (visible, no data).
        /// </summary>
        public class Screen : DispatchProxy
        {
            public readonly ConcurrentQueue<(string Name, object[] Args)> Calls = new();
            public readonly ConcurrentDictionary<string, object> Values = new();
            public Func<string, object[], object> Answer;

            /// <summary>
            /// The answer to a yes/no question the view was not told (true: visible, allowed).
            /// </summary>
            public bool Yes = true;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name.StartsWith("set_"))
                {
                    Values[method.Name[4..]] = args[0];
                }
                var answer = Answer?.Invoke(method.Name, args) ?? (method.Name.StartsWith("get_") && Values.TryGetValue(method.Name[4..], out var kept) ? kept : null);
                // Recorded once answered: waiting for a call also waits for what its answer did.
                Calls.Enqueue((method.Name, args));
                if (answer != null || method.ReturnType == typeof(void))
                {
                    return answer;
                }
                if (method.ReturnType == typeof(bool))
                {
                    return Yes;
                }
                if (method.ReturnType == typeof(Task))
                {
                    return Task.CompletedTask;
                }
                if (method.ReturnType.IsGenericType && method.ReturnType.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    var t = method.ReturnType.GetGenericArguments()[0];
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(t).Invoke(null, new[] { t.IsValueType ? Activator.CreateInstance(t) : null });
                }
                return method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
            }

            /// <summary>
            /// The arguments of the <paramref name="skip"/>+1-th call named <paramref name="name"/> that <paramref name="match"/>
            /// accepts, waiting for it.
            /// </summary>
            public async Task<object[]> Shown(string name, Func<object[], bool> match = null, int skip = 0, int seconds = 30)
            {
                for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; await Task.Delay(20))
                {
                    var call = Calls.Where(c => c.Name == name && (match == null || match(c.Args))).Skip(skip).FirstOrDefault();
                    if (call.Name != null)
                    {
                        return call.Args;
                    }
                }
                throw new TimeoutException($"{name} never shown; got: {string.Join(", ", Calls.Select(c => c.Name))}; alerts: {string.Join(" | ", Alerts.Shown.Select(a => a.Title + ": " + a.Message))}");
            }

            /// <summary>
            /// Runs <paramref name="act"/> and waits for the next call named <paramref name="name"/>.
            /// </summary>
            public Task<object[]> Next(string name, Action act)
            {
                var seen = Calls.Count(c => c.Name == name);
                act();
                return Shown(name, skip: seen);
            }

            /// <summary>
            /// Waits until the view model has cleared its busy indicator.
            /// </summary>
            public async Task Idle()
            {
                for (var i = 0; i < 500 && !(Calls.LastOrDefault(c => c.Name == "IsBusy").Args is [false]); i++) await Task.Delay(20);
            }

            public bool Got(string name) => Calls.Any(c => c.Name == name);
        }

        /// <summary>
        /// The alert presenter the platform shows alerts with: records them and picks the action titled <see cref="Pick"/>
        /// (else the first), running it as the platform's button does.
        /// </summary>
        public class AlertScreen : IAlertPresenter
        {
            public readonly ConcurrentQueue<Alert> Shown = new();
            public string Pick;

            public Task<AlertAction> PresentAlertAsync(Alert alert)
            {
                Shown.Enqueue(alert);
                var action = alert.Actions.FirstOrDefault(a => a.Title == Pick) ?? alert.Actions.FirstOrDefault();
                action?.Invoke();
                return Task.FromResult(action);
            }
        }

        private static AlertScreen Alerts = new();

        public static T View<T>(out Screen screen) where T : class
        {
            var view = DispatchProxy.Create<T, Screen>();
            screen = (Screen)(object)view;
            return view;
        }

        public static T Get<T>() => Locator.Get<T>();

        /// <summary>
        /// Starts the program and signs a fresh golfer up (and so in) through the app's authentication service.
        /// </summary>
        public static async Task<string> SignUpAsync(string name = "pat")
        {
            _ = ProgramStart.Api;
            Alerts = new AlertScreen();
            AlertUtil.Presenter = Alerts;
            var email = $"{name}.{Guid.NewGuid():N}@example.com";
            var auth = Get<IAuthenticationService>();
            Exception failed = null;
            EventHandler<CreateUserErrorEventArgs> onFail = (s, e) => failed = e.Exception;
            EventHandler<AuthenticationErrorEventArgs> onAuthFail = (s, e) => failed = new Exception(e.ErrorMessage);
            auth.UserCreationFail += onFail;
            auth.AuthenticationError += onAuthFail;
            await auth.CreateUserAsync(email, "Secret123",
                new UserProfile { Username = name + Guid.NewGuid().ToString("N")[..8], FirstName = char.ToUpper(name[0]) + name[1..], LastName = "Golfer" }, null);
            auth.UserCreationFail -= onFail;
            auth.AuthenticationError -= onAuthFail;
            Assert.Null(failed);
            Assert.True(await auth.IsAuthenticated());
            await Get<IDeviceLocationManager>().RequestAuthorization();
            return email;
        }
    }
}
