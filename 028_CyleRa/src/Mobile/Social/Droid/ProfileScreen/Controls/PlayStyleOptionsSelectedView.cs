/*
 * Shows only the play-style options that are set, each as a selected row. SetPlayStyle clears the
 * current rows and treats null as PlayStyle.New. When the value equals default(PlayStyle.Option),
 * it shows one row for that default option, without selecting it. Otherwise it builds one selected
 * row for each entry of ResourceUtil.PlayStyleList that the value has.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Controls
{
    public class PlayStyleOptionsSelectedView : PlayStyleOptionsView
    {
        public PlayStyleOptionsSelectedView(Context context) : base(context) { }

        public PlayStyleOptionsSelectedView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PlayStyleOptionsSelectedView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        /// <summary>
        /// The initial rows are those for PlayStyle.New, the same as calling SetPlayStyle with
        /// null.
        /// </summary>
        protected override void SetupArrangedViews()
        {
            this.SetPlayStyle(PlayStyle.New);
        }

        public override void SetPlayStyle(PlayStyle? playStyle)
        {
            this.ClearArrangedViews();
            var playStyleValue = playStyle ?? PlayStyle.New;
            var arrangedChildren = new List<View>();
            if (playStyleValue.Value == default(PlayStyle.Option))
            {
                arrangedChildren.Add(this.CreateView(default(PlayStyle.Option)));
            }
            else
            {
                // Rows follow the order of ResourceUtil.PlayStyleList, not the order in which
                // options were set.
                foreach (PlayStyle.Option option in ResourceUtil.PlayStyleList)
                {
                    if (playStyleValue.HasOption(option))
                    {
                        var child = this.CreateView(option);
                        // No value change is reported here, because these rows are being built, not tapped by the
                        // user.
                        this.SetViewSelected(child, true, triggerValueChange: false);
                        arrangedChildren.Add(child);
                    }
                }
            }
            // The rows replace what ClearArrangedViews removed at the start of this call.
            this.SetArrangedViews(arrangedChildren);
        }
    }
}
