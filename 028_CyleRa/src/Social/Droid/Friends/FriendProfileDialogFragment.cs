/*
 * Shows one friend's photo, name, location and invite status, with a main action button, a
 * tappable profile image and close buttons. The data comes from the parent fragment's
 * FriendDetailPopUp through IProfileDialogFragmentData, so the dialog must be shown through the
 * child FragmentManager of a fragment that set that property first. OnCreate copies the friend's
 * fields, or dismisses the dialog when there is no item. OnCreateView binds those fields into the
 * views. Click handlers are attached in OnStart and removed in OnStop. Each action calls into the
 * FriendItem and then dismisses the dialog.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using FFImageLoading;
using FFImageLoading.Transformations;
using Cylera.AmazingViews.Droid;
using Cylera.Mobile.Services.Common.Droid.Util;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Friends;
using CyleRa.Social.ViewModels.Friends.DataWrappers;
using System;

namespace CyleRa.Social.Droid.Friends
{
    public class FriendProfileDialogFragment : DialogFragment
    {
        public string ViewTag => "FriendProfileDialogFragment";

        protected long profileId;
        protected string photoUrl;
        protected string status;
        protected ReservationInviteStatus? statusObj;
        protected string name;
        protected string nameInitials;
        protected string address;

        protected RelativeLayout imageContainer;

        protected ImageView imgClose;
        protected ImageView imgProfile;
        protected TextCircleView circleViewProfile;
        protected ImageView imgStatus;
        protected TextView statusText;
        protected TextView nameText;
        protected TextView addressText;

        protected TextView btnClose;
        protected TextView btnAction;

        /// <summary>
        /// Read from the parent on every access; null when the parent does not implement the
        /// interface.
        /// </summary>
        protected FriendDetailPopUp FriendDetailPopUp => ViewManager?.FriendDetailPopUp;
        protected IProfileDialogFragmentData ViewManager => ParentFragment as IProfileDialogFragmentData;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Inititalize();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (Dialog?.Window != null)
            {
                Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                Dialog.SetCanceledOnTouchOutside(true);
            }

            View view = inflater.Inflate(Resource.Layout.layout_friend_profile_dialog, container, false);
            InititalizeView(view);

            return view;
        }

        /// <summary>
        /// Relies on the fields that Inititalize filled during OnCreate. The main button turns red
        /// when the popup sets Action1btnColor. Otherwise it uses the primary style and is hidden
        /// for friends added by email. The button texts come from Btn1Text and Btn2Text.
        /// </summary>
        protected virtual void InititalizeView(View view)
        {
            if (view == null)
                return;

            imageContainer = view.FindViewById<RelativeLayout>(Resource.Id.image_profile);
            imgClose = view.FindViewById<ImageView>(Resource.Id.image_close);

            imgProfile = view.FindViewById<ImageView>(Resource.Id.image);
            circleViewProfile = view.FindViewById<TextCircleView>(Resource.Id.textCircleView);

            imgStatus = view.FindViewById<ImageView>(Resource.Id.status);
            statusText = view.FindViewById<TextView>(Resource.Id.status_text);

            nameText = view.FindViewById<TextView>(Resource.Id.profile_name);
            addressText = view.FindViewById<TextView>(Resource.Id.address);

            btnClose = view.FindViewById<TextView>(Resource.Id.btn_close);
            btnAction = view.FindViewById<TextView>(Resource.Id.btn_view_profile);

            nameText.Text = name;
            addressText.Text = address;

            AddImageProfile();
            AddStatusImage();

            if (btnClose != null)
            {
                btnClose.Text = FriendDetailPopUp?.Btn2Text;
            }

            if (btnAction != null)
            {
                if (FriendDetailPopUp == null || !FriendDetailPopUp.Action1btnColor.HasValue)
                {
                    if (FriendDetailPopUp?.FriendItem?.IsByEmail == true)
                    {
                        btnAction.Visibility = ViewStates.Gone;
                    }

                    btnAction.SetBackgroundResource(Resource.Drawable.sh_primary_button_effect);
                }
                else
                {
                    btnAction.SetBackgroundResource(Resource.Drawable.sh_primary_button_effect_red);
                }

                btnAction.Text = FriendDetailPopUp?.Btn1Text;
            }

        }

        /// <summary>
        /// Handlers are attached here and detached in OnStop, so each start/stop cycle subscribes
        /// once and a restarted dialog doesn't run an action twice.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            if (btnAction != null)
            {
                btnAction.Click += OnFriendItemMainAction;
            }

            if (imageContainer != null)
            {
                imageContainer.Click += OnShowFriendProfile;
            }

            if (btnClose != null)
            {
                btnClose.Click += OnCloseFriendProfile;
            }

            if (imgClose != null)
            {
                imgClose.Click += OnCloseFriendProfile;
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            if (btnAction != null)
            {
                btnAction.Click -= OnFriendItemMainAction;
            }

            if (imageContainer != null)
            {
                imageContainer.Click -= OnShowFriendProfile;
            }

            if (btnClose != null)
            {
                btnClose.Click -= OnCloseFriendProfile;
            }

            if (imgClose != null)
            {
                imgClose.Click -= OnCloseFriendProfile;
            }
        }

        /// <summary>
        /// Returns without acting for friends added by email, or when no item is available (the ??
        /// true case). Otherwise the item opens the profile and the dialog closes.
        /// </summary>
        protected virtual void OnShowFriendProfile(object sender, EventArgs e)
        {
            if (FriendDetailPopUp?.FriendItem?.IsByEmail ?? true)
                return;

            FriendDetailPopUp?.FriendItem?.ShowFriendProfile();
            DismissAllowingStateLoss();
        }

        /// <summary>
        /// The dialog closes even when there is no item to act on.
        /// </summary>
        protected virtual void OnFriendItemMainAction(object sender, EventArgs e)
        {
            FriendDetailPopUp?.FriendItem?.InvokeMainAction();
            DismissAllowingStateLoss();
        }

        protected virtual void OnCloseFriendProfile(object sender, EventArgs e)
        {
            DismissAllowingStateLoss();
        }

        /// <summary>
        /// The initials stay visible until the photo loads. The loader hides them on success and
        /// shows them again on failure, each time through InvokeActionOnMainThread. The image view
        /// is cleared first, and the photo is drawn as a circle.
        /// </summary>
        protected virtual void AddImageProfile()
        {
            if (imgProfile == null || circleViewProfile == null)
                return;

            imgProfile.SetImageBitmap(null);

            circleViewProfile.SetValue(nameInitials);
            circleViewProfile.Visibility = ViewStates.Visible;

            ImageService.Instance.LoadUrl(photoUrl)

                    .Success(() =>
                    {
                        InvokeActionOnMainThread(() =>
                        {
                            circleViewProfile.Visibility = ViewStates.Gone;
                        });
                    })
                    .Error((e) =>
                    {
                        InvokeActionOnMainThread(() =>
                        {
                            circleViewProfile.Visibility = ViewStates.Visible;
                        });
                    })
                    .Transform(new CircleTransformation())
                    .Into(imgProfile);
        }

        /// <summary>
        /// Maps the invite status to a background colour, icon and label. A null status, or any
        /// value other than Accepted, Rejected or Pending, hides the icon and shows the new-invite
        /// label.
        /// </summary>
        protected virtual void AddStatusImage()
        {
            imgStatus.Visibility = ViewStates.Visible;
            switch (statusObj)
            {
                case ReservationInviteStatus.Accepted:
                    imgStatus.SetBackgroundResource(Resource.Drawable.sh_friend_status_green_background);
                    imgStatus.SetImageResource(Resource.Drawable.ic_invite_accepted);
                    statusText.Text = Context?.GetString(Resource.String.friend_status_accepted);
                    break;

                case ReservationInviteStatus.Rejected:
                    imgStatus.SetBackgroundResource(Resource.Drawable.sh_friend_status_red_background);
                    imgStatus.SetImageResource(Resource.Drawable.ic_invite_canceled);
                    statusText.Text = Context?.GetString(Resource.String.friend_status_rejected);
                    break;

                case ReservationInviteStatus.Pending:
                    imgStatus.SetBackgroundResource(Resource.Drawable.sh_friend_status_blue_background);
                    imgStatus.SetImageResource(Resource.Drawable.ic_invite_pending);
                    statusText.Text = Context?.GetString(Resource.String.friend_status_pending);
                    break;

                default:
                    imgStatus.SetImageBitmap(null);
                    imgStatus.Visibility = ViewStates.Gone;
                    statusText.Text = Context?.GetString(Resource.String.friend_status_new_invite);
                    break;
            }
        }

        /// <summary>
        /// Runs in OnCreate, before any view exists, so the copied values are ready for
        /// InititalizeView. With no popup or no item, the dialog dismisses itself and the fields
        /// stay at their defaults.
        /// </summary>
        protected virtual void Inititalize()
        {
            if (FriendDetailPopUp?.FriendItem == null)
            {
                DismissAllowingStateLoss();
                return;
            }

            photoUrl = FriendDetailPopUp.FriendItem.UserImageUrl;
            statusObj = FriendDetailPopUp.FriendItem.InviteStatus;
            name = FriendDetailPopUp.FriendItem.FullName;
            nameInitials = FriendDetailPopUp.FriendItem.FullNameInitials;
            address = FriendDetailPopUp.FriendItem.FormattedLocation;
        }

        /// <summary>
        /// Adds the dialog under ViewTag with state loss allowed. fm should be the parent's
        /// ChildFragmentManager so that ViewManager resolves.
        /// </summary>
        public static FriendProfileDialogFragment Show(FragmentManager fm, Fragment targetFragment)
        {
            FriendProfileDialogFragment ret = NewInstance(targetFragment);

            fm.BeginTransaction().Add(ret, ret.ViewTag).CommitAllowingStateLoss();
            return ret;
        }

        public static FriendProfileDialogFragment NewInstance(Fragment targetFragment)
        {
            return new FriendProfileDialogFragment();
        }

        /// <summary>
        /// Skips the action when the dialog is no longer attached to an activity, since the image
        /// loader can report after the dialog is gone; otherwise runs it on the UI thread.
        /// </summary>
        public virtual void InvokeActionOnMainThread(Action action)
        {
            var activity = Activity;
            if (activity == null)
            {
                return;
            }

            ActivityUtil.RunActionOnUiThread(activity, action);
        }
    }
}
