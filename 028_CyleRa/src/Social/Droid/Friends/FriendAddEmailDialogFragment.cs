/*
 * Asks the user for an email address. When the address passes EmailValidator, it is handed to the
 * parent fragment through IFriendAddEmailAction.AddFriendViaEmail and the dialog closes; an
 * invalid entry instead plays a shake-and-blink animation on the field. Show adds a new instance
 * to the given FragmentManager, so the parent lookup succeeds only when that manager is the child
 * manager of a fragment that implements the interface.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Cylera.Mobile.Services.Common.Droid.Util;
using CyleRa.Mobile.Validation.Data.Validators;
using CyleRa.Social.ViewModels.Utils;
using static Android.Animation.ObjectAnimator;

namespace CyleRa.Social.Droid.Friends
{
    public class FriendAddEmailDialogFragment : DialogFragment
    {
        public string ViewTag => "FriendAddEmailDialogFragment";

        protected TextView title;
        protected TextView message;

        protected EditText emailText;

        protected TextView btnAccept;
        protected TextView btnCancel;

        protected IFriendAddEmailAction ViewManager => ParentFragment as IFriendAddEmailAction;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Inititalize();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A transparent window background lets the layout's own shape show as the dialog, and
            // tapping outside it dismisses it.
            if (Dialog?.Window != null)
            {
                Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                Dialog.SetCanceledOnTouchOutside(true);
            }

            View view = inflater.Inflate(Resource.Layout.layout_friend_add_email_dialog, container, false);
            InititalizeView(view);

            return view;
        }

        protected virtual void Inititalize()
        {
        }

        protected virtual void InititalizeView(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.title);
            message = view.FindViewById<TextView>(Resource.Id.message);

            emailText = view.FindViewById<EditText>(Resource.Id.email);

            btnAccept = view.FindViewById<TextView>(Resource.Id.btn_accept);
            btnCancel = view.FindViewById<TextView>(Resource.Id.btn_cancel);

            title.Text = CommonText.InviteEmailTitle;
            btnAccept.Text = CommonText.InviteEmailActionBtn;
            message.TextFormatted = HtmlUtil.CreateHtmlSpan(CommonText.InviteEmailDescription);

            btnCancel.Click += (sender, e) =>
            {
                DismissAllowingStateLoss();
            };

            btnAccept.Click += (sender, e) =>
            {
                // Validation runs on a trimmed, lower-cased copy, while AddFriendViaEmail receives
                // the field text as typed.
                string email = emailText?.Text?.Trim().ToLower();
                var emailValidator = new EmailValidator();

                var emailValidationResult = emailValidator.ValidateValue(email, true, null);
                if (emailValidationResult == CyleRa.Mobile.Validation.Data.ValidationReason.Valid)
                {
                    ViewManager.AddFriendViaEmail(emailText?.Text);
                    DismissAllowingStateLoss();
                }
                else
                {
                    ShowErrorAnimation();
                }
            };
        }

        /// <summary>
        /// Marks the field with the error background, then for 1000 ms slides it along X through
        /// points from AnimationPoint while fading its alpha 0, 1, 0. When the set ends, the normal
        /// background and full opacity are restored, so the field does not stay faded.
        /// </summary>
        protected virtual void ShowErrorAnimation()
        {
            emailText.SetBackgroundResource(Resource.Drawable.sh_add_email_edittext_background_error);

            var animationArray = new Android.Animation.Animator[]
            {
                OfFloat(emailText, "translationX",

                AnimationPoint(54.6f), AnimationPoint(45.8f), AnimationPoint(36f),
                AnimationPoint(26.9f), AnimationPoint(17.1f), AnimationPoint(7.97f),
                AnimationPoint(4.82f), AnimationPoint(2.3f), AnimationPoint(0f)),

                OfFloat(emailText, "alpha",  0f, 1f, 0f)
            };

            Android.Animation.AnimatorSet animatorSet = new Android.Animation.AnimatorSet();
            animatorSet.PlayTogether(animationArray);
            animatorSet.SetDuration(1000);

            animatorSet.AnimationEnd += (sender, e) =>
            {
                emailText.SetBackgroundResource(Resource.Drawable.sh_add_email_edittext_background);
                emailText.Alpha = 1;
            };

            animatorSet.Start();
        }

        /// <summary>
        /// Committing with state loss allowed lets the dialog open even after the host's state has
        /// been saved.
        /// </summary>
        public static FriendAddEmailDialogFragment Show(FragmentManager fm, Fragment targetFragment)
        {
            FriendAddEmailDialogFragment ret = NewInstance();

            fm.BeginTransaction().Add(ret, ret.ViewTag).CommitAllowingStateLoss();
            return ret;
        }

        public static FriendAddEmailDialogFragment NewInstance()
        {
            return new FriendAddEmailDialogFragment();
        }

        /// <summary>
        /// Returns the value times the sine of the value in radians. For example, 2.3 gives about
        /// 2.3 × 0.746 ≈ 1.72, and 0 gives 0, so the shake ends at rest. The double result becomes
        /// a float by formatting and then parsing it with the invariant culture, which keeps the
        /// decimal separator independent of the device locale.
        /// </summary>
        protected virtual float AnimationPoint(float value)
        {
            return float.Parse((value * System.Math.Sin(value)).ToString(CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture);
        }
    }
}
