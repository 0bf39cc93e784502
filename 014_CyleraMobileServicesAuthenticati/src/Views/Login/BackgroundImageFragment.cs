/*
 * Gives login-style fragments a full-size background image with a translucent color overlay, both
 * inserted into the root ViewGroup behind the inflated content each time the view is created.
 * BackgroundImage and BackgroundColor only store their value until the views exist and push it to
 * them afterwards. When the view is built, SetupImageView and SetupColorOverlayView read the
 * stored values, so a subclass can set the color in OnCreateView. OnCreate also installs the
 * shared localizer if none is set yet.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Cylera.Mobile.Services.Common.Managers;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewModels;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Google.Android.Material.TextField;
using CyleRa.Mobile.AppStyle.Droid;
using CyleRa.Mobile.AppTheme.Droid;
using Cylera.Mobile.Services.Common.Droid.Util;
using AndroidX.AppCompat.App;
using Android.Content;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.Authentication.Droid.Utils;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.Login
{
    public class BackgroundImageFragment : Fragment
    {
        protected ImageView ImageView { get; set; }
        protected View ColorOverlayView { get; set; }

        private Drawable backgroundImage;
        private Color backgroundColor;
       

        public override void OnCreate(Bundle savedInstanceState)
        {
            // The localizer is only created when none exists, so later fragments reuse the first
            // one.
            Authentication.Resources.localizer = Authentication.Resources.localizer ?? new AndroidLocalizer();
            base.OnCreate(savedInstanceState);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Image and overlay are added every time the view is created, including after state
            // restore, so ImageView and ColorOverlayView always refer to the current view.
            if (view != null)
            {
                SetupImageView(view);
                SetupColorOverlayView(view);
            }
        }

        protected virtual void SetupImageView(View rootView)
        {
            var parentView = rootView as ViewGroup;
            // -1 is MATCH_PARENT for both width and height, so the image fills the root.
            ViewGroup.LayoutParams layoutParams = new ViewGroup.LayoutParams(-1, -1);

            ImageView = new ImageView(Activity);
            ImageView.SetAdjustViewBounds(true);
            ImageView.SetScaleType(ImageView.ScaleType.CenterCrop);
            ImageView.SetImageDrawable(BackgroundImage);
            ImageView.LayoutParameters = layoutParams;

            // Index 0 puts the image behind every child from the layout. The overlay is inserted
            // at index 1, which keeps it above the image and below the content.
            parentView.AddView(ImageView, 0);
        }

        protected virtual void SetupColorOverlayView(View rootView)
        {
            var parentView = rootView as ViewGroup;
            ViewGroup.LayoutParams layoutParams = new ViewGroup.LayoutParams(-1, -1);

            ColorOverlayView = new View(Activity);
            // At 0.8 alpha the color tints the image while letting part of it show through.
            ColorOverlayView.Alpha = 0.8f;
            ColorOverlayView.SetBackgroundColor(BackgroundColor);
            ColorOverlayView.LayoutParameters = layoutParams;
            if (parentView == null)
                return;
            parentView.AddView(ColorOverlayView, 1);
        }

        protected virtual void UpdateBackgroundImage()
        {
            // Before the view exists, the drawable is only stored, and SetupImageView applies it
            // later.
            if (ImageView != null)
            {
                ImageView.Background = BackgroundImage;
            }
        }

        protected virtual void UpdateBackgroundColor()
        {
            // Subclasses set BackgroundColor in OnCreateView, which runs before OnViewCreated. In
            // that case this check skips the update and SetupColorOverlayView applies the stored
            // color.
            if (ColorOverlayView != null)
            {
                ColorOverlayView.SetBackgroundColor(BackgroundColor);
            }
        }

        protected Drawable BackgroundImage
        {
            get => backgroundImage;
            set
            {
                backgroundImage = value;
                UpdateBackgroundImage();
            }
        }
        protected Color BackgroundColor
        {
            get => backgroundColor;
            set
            {
                backgroundColor = value;
                UpdateBackgroundColor();
            }
        }
    }   
}
