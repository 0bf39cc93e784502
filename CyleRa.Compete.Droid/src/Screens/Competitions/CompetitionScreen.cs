using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Features.Competitions.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// What the competition screens share: their layout, the view models' calls carried onto the UI
    /// thread, list rows, pickers shown as alert sheets, the date field and opening screens by name.
    /// </summary>
    public abstract class CompetitionScreen : Fragment
    {
        private Action<DateTime> dateChanged;
        private JoinCompBtnActionItem joinButtons;

        /// <summary>
        /// The screen's view while it is shown (null once it is gone).
        /// </summary>
        protected View Screen { get; private set; }

        protected abstract int Layout { get; }

        /// <summary>
        /// Makes the view model with its services and starts it; the view exists.
        /// </summary>
        protected abstract void Start();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Screen = inflater.Inflate(Layout, container, false);
            if (Screen.FindViewById(Resource.Id.comp_date_set) is { } set)
            {
                set.Click += (s, e) => SetDate();
            }

            if (Screen.FindViewById(Resource.Id.comp_join_panel) != null)
            {
                OnClick(Resource.Id.comp_join_edit, () =>
                {
                    Show(Resource.Id.comp_join_panel, false);
                    joinButtons?.ActionBtn1?.Invoke();
                });
                OnClick(Resource.Id.comp_join_confirm, () =>
                {
                    Show(Resource.Id.comp_join_panel, false);
                    joinButtons?.ActionBtn2?.Invoke();
                });
            }

            Start();
            return Screen;
        }

        public override void OnDestroyView()
        {
            Screen = null;
            base.OnDestroyView();
        }

        public void IsBusy(bool isBusy) => Ui(() => Show(Resource.Id.comp_busy, isBusy));

        /// <summary>
        /// Runs the action on the UI thread while the screen is shown (view models call from any thread).
        /// </summary>
        protected void Ui(Action action)
        {
            MainActivity.Current?.RunOnUiThread(() =>
            {
                if (Screen != null)
                {
                    action();
                }
            });
        }

        protected T Find<T>(int id) where T : View => Screen.FindViewById<T>(id);

        protected void Show(int id, bool shown) => Screen.FindViewById(id).Visibility = shown ? ViewStates.Visible : ViewStates.Gone;

        protected void SetText(int id, string text) => Find<TextView>(id).Text = text;

        protected void OnClick(int id, Action action) => Screen.FindViewById(id).Click += (s, e) => action();

        /// <summary>
        /// Adds a row of text (a button when it acts) to a list; rows of one kind share an id.
        /// </summary>
        protected TextView Row(ViewGroup list, int id, string text, Action click = null)
        {
            var row = click == null ? new TextView(Screen.Context) : new Button(Screen.Context);
            row.Id = id;
            row.Text = text;
            if (click != null)
            {
                row.Click += (s, e) => click();
            }

            list.AddView(row);
            return row;
        }

        /// <summary>
        /// Adds a text field to a list; each change is handed on as it is typed.
        /// </summary>
        protected EditText Field(ViewGroup list, int id, string hint, string text, Action<string> changed)
        {
            var field = new EditText(Screen.Context) { Id = id, Hint = hint, Text = text ?? string.Empty };
            field.TextChanged += (s, e) => changed(field.Text);
            list.AddView(field);
            return field;
        }

        /// <summary>
        /// Adds an on/off switch to a list; each change is handed on.
        /// </summary>
        protected Switch Toggle(ViewGroup list, int id, string text, bool on, Action<bool> changed)
        {
            var toggle = new Switch(Screen.Context) { Id = id, Text = text, Checked = on };
            toggle.CheckedChange += (s, e) => changed(toggle.Checked);
            list.AddView(toggle);
            return toggle;
        }

        /// <summary>
        /// The parts that have text, joined as one line.
        /// </summary>
        protected static string Line(params string[] parts) => string.Join(" · ", Array.FindAll(parts, p => !string.IsNullOrWhiteSpace(p)));

        /// <summary>
        /// A picker: the choices as an alert sheet (buttons 1, 2, ... in order) with Cancel last.
        /// </summary>
        protected void Pick<T>(string title, IEnumerable<T> choices, Func<T, string> label, Action<T> picked)
        {
            if (choices == null)
            {
                return;
            }

            var builder = new Alert.Builder().SetTitle(title).SetStyle(AlertStyle.Sheet);
            foreach (var choice in choices)
            {
                builder.AddAction(label(choice), AlertActionStyle.Default, a => picked(choice));
            }

            builder.AddAction(GetString(Resource.String.comp_cancel), AlertActionStyle.Cancel);
            _ = AlertUtil.PresentAlert(builder.Build());
        }

        /// <summary>
        /// A message the view model hands over (a format's explanation), as an alert.
        /// </summary>
        protected void Inform(string title, string message)
        {
            _ = AlertUtil.PresentAlert(new Alert.Builder().SetTitle(title).SetMessage(message).AddAction(GetString(Android.Resource.String.Ok)).Build());
        }

        /// <summary>
        /// Shows the date field (comp_date_panel) with a date and time to change; Set hands the typed one on.
        /// </summary>
        protected void EditDate(DateTime current, Action<DateTime> changed)
        {
            dateChanged = changed;
            var field = Find<EditText>(Resource.Id.comp_date_value);
            field.Text = current.ToString(DateFormat, CultureInfo.InvariantCulture);
            field.Error = null;
            Show(Resource.Id.comp_date_panel, true);
        }

        protected void CloseDate() => Show(Resource.Id.comp_date_panel, false);

        /// <summary>
        /// Shows the join sheet (comp_join_panel): the golfer's gender to confirm, Edit and Join.
        /// </summary>
        protected void ShowJoinSheet(List<BaseJoinCompItem> items)
        {
            var gender = items?.OfType<JoinCompGenderItem>().FirstOrDefault();
            joinButtons = items?.OfType<JoinCompBtnActionItem>().FirstOrDefault();
            SetText(Resource.Id.comp_join_gender, Line(gender?.TitleText, gender?.Gender, gender?.SubTitleText));
            SetText(Resource.Id.comp_join_edit, joinButtons?.Action1Text);
            Show(Resource.Id.comp_join_edit, joinButtons?.HideAction1 == false);
            SetText(Resource.Id.comp_join_confirm, joinButtons?.Action2Text);
            Show(Resource.Id.comp_join_panel, true);
        }

        protected static void Open(string screen, object argument) => MainActivity.Current?.OpenScreen(screen, argument);

        /// <summary>
        /// Leaves this screen for the one under it.
        /// </summary>
        protected static void Back() => MainActivity.Current?.SupportFragmentManager.PopBackStack();

        /// <summary>
        /// Hands a link to the device's browser.
        /// </summary>
        protected void Browse(string url) => MainActivity.Current?.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));

        private const string DateFormat = "yyyy-MM-dd HH:mm";

        private void SetDate()
        {
            var field = Find<EditText>(Resource.Id.comp_date_value);
            if (!DateTime.TryParseExact(field.Text?.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var date))
            {
                field.Error = GetString(Resource.String.comp_date_invalid);
                return;
            }

            CloseDate();
            dateChanged?.Invoke(date);
        }
    }
}
