/*
 * Shows one tappable, toggleable label per play-style option and reports each user toggle to
 * ValueChangedHandler. On inflation the base applies the wrap layout, then one view per entry of
 * ResourceUtil.PlayStyleList is inflated and handed to SetArrangedViews. Each view's Tag carries
 * its option as an int, which is how SetPlayStyle and the toggle path map a view back to its
 * option. View.Selected is the only selection state, and UpdateViewUi repaints a view from it.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Google.Android.Flexbox;

using AndroidX.Core.Content;

using Cylera.Social.Model;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

using _Resource = Android.Resource;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Controls
{
    public class PlayStyleOptionsView : GnHorizontalWrapView<View>
    {
        public PlayStyleOptionsPresenter.IValueChangeHandler ValueChangedHandler { get; set; }


        public PlayStyleOptionsView(Context context) : base(context) { }
        public PlayStyleOptionsView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public PlayStyleOptionsView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }


        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            InitializePlayStyleOptionsView();
        }

        protected void InitializePlayStyleOptionsView()
        {
            SetupArrangedViews();
        }



        /// <summary>
        /// Marks each option view by whether playStyle has that option, and a null playStyle
        /// deselects all of them. No toggle is reported to ValueChangedHandler, since this loads a
        /// value rather than recording a user tap.
        /// </summary>
        public virtual void SetPlayStyle(PlayStyle? playStyle)
        {
            if (ArrangedViews == null) return;

            foreach (var view in ArrangedViews)
            {
                // The Tag was stored as an int in CreateView, so it is read back with the same int
                // cast before being widened to the option type.
                var option = (PlayStyle.Option)(long)(int)view.Tag;
                SetViewSelected(view, playStyle?.HasOption(option) ?? false, false);
            }
        }



        protected virtual void SetupArrangedViews()
        {
            var views = new List<View>();

            foreach (var option in ResourceUtil.PlayStyleList)
            {
                views.Add(CreateView(option));
            }

            SetArrangedViews(views);
        }


        protected View CreateView(PlayStyle.Option option)
        {
            var text = ResourceUtil.GetPlayStyleString(option);
            var inflator = LayoutInflater.FromContext(Context);
            // The view is inflated without a parent, so the root's layout attributes are not
            // applied here.
            var view = inflator.Inflate(Resource.Layout.item_play_style_option, null);
            view.Tag = (int)option;

            var textView = view.FindViewById<TextView>(Resource.Id.playStyleOptionTextView);
            textView.Text = text;
            // Taps go to the text view and are ignored while this whole control is disabled.
            textView.Click += (sender, e) =>
            {
                if (Enabled)
                    ToggleView(view);
            };

            // Paints the unselected look at creation, since a new view's Selected starts false.
            UpdateViewUi(view);

            return view;
        }

        protected void ToggleView(View view, bool triggerValueChange = true)
        {
            SetViewSelected(view, !view.Selected, triggerValueChange);
        }

        /// <summary>
        /// State and look are updated first, so the handler receives the new Selected value for the
        /// option stored in the view's Tag.
        /// </summary>
        protected void SetViewSelected(View view, bool selected, bool triggerValueChange = true)
        {
            view.Selected = selected;
            UpdateViewUi(view);

            if (triggerValueChange)
            {
                var option = (PlayStyle.Option)(long)(int)view.Tag;
                ValueChangedHandler?.OnPlayStyleOptionToggled(option, view.Selected);
            }
        }

        protected void UpdateViewUi(View view)
        {
            var backgroundResId = view.Selected ? Resource.Drawable.play_style_option_selected : Resource.Drawable.play_style_option_normal;
            var textView = view.FindViewById<TextView>(Resource.Id.playStyleOptionTextView);
            textView.Background = ContextCompat.GetDrawable(textView.Context, backgroundResId);
            if (view.Selected)
            {
                textView.SetTextColor(Android.Graphics.Color.White);
            }
            else
            {
                textView.SetTextColor(ContextCompat.GetColorStateList(textView.Context, Resource.Color.cylera_blue));
            }
        }
    }
}
