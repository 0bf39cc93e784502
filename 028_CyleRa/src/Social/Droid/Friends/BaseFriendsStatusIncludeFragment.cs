/*
 * Drives a friends-status panel from a FriendsStatusIncludeViewModel that is built with this
 * fragment as its IFriendsStatusIncludeViewManager. OnCreate reads the reservation settings from
 * Arguments and only then creates the view model with the subclass's ServiceProvider. OnCreateView
 * binds the widgets, and each OnStart calls Load. The callbacks IsBusy, OnErrorMessage,
 * OnUserNotAuthenticatedError and OnResult then update the views. OnResult copies every visibility
 * flag and text onto the widgets and stores the button's action, which the click handler runs
 * later. Item details reach FriendProfileDialogFragment through the FriendDetailPopUp property.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using Cylera.AmazingViews.Droid;
using Cylera.Mobile.Services.Common.Droid.Util;
using CyleRa.Mobile.Social.Droid;
using CyleRa.Social.Droid.Friends.Adapters;
using CyleRa.Social.ViewModels.Friends;
using CyleRa.Social.ViewModels.Friends.DataWrappers;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Social.Droid.Friends
{
    public abstract class BaseFriendsStatusIncludeFragment : BaseSocialModuleFragment, IFriendsStatusIncludeViewManager, IProfileDialogFragmentData
    {
        protected FriendsStatusIncludeViewModel viewModel;
        protected LinearLayout container;

        protected RecyclerView recyclerView;
        protected LinearLayoutManager layoutManager;

        protected TextView title;
        protected TextView description1;
        protected TextView link;
        protected TextView description2;
        protected TextView actionButton;

        protected LinearLayout guestView;
        protected TextView guestDescription;
        protected TextView guestLink;
        protected ImageView guestImage;
        protected TextCircleView guestTextCircle;

        protected RelativeLayout containerLoading;
        protected LinearLayout containerError;
        protected TextView messageError;

        protected Action btnAction;

        public long ReservationId { get; protected set; }
        public int InviteBeforeHours { get; protected set; }
        public int InvitesQueryCount { get; protected set; }
        public int MaxInvitesCount { get; protected set; }

        public bool IsAllowedToShowAutoPopUp { get; protected set; }
        public FriendDetailPopUp FriendDetailPopUp { get; set; }

        /// <summary>
        /// Supplied by each subclass and read in SetupViewmodel during OnCreate, so it must be
        /// usable before any view exists.
        /// </summary>
        protected abstract IFriendsStatusIncludeServiceProvider ServiceProvider { get; }

        public abstract Action RefreshCellAction { protected get; set; }
        public abstract void ShowFindFriends();
        public abstract void ViewOrModifyInvites(bool isSplitPayment, long reservationId, bool isUserInteracting);
        public abstract void ShowProfile(Cylera.Social.Model.ProfileDetails profile);
        public abstract void ShowHowItWorks();

        public abstract void ShowWriteReview(long courseId, long reviewId);

        /// <summary>
        /// Shows the loading overlay while busy. Once the container has been laid out (Height above
        /// zero), the overlay is given the same height so that it covers the panel. Before layout,
        /// Height is 0 and the overlay keeps its own layout height.
        /// </summary>
        public void IsBusy(object sender, bool isBusy)
        {
            if (isBusy)
            {
                containerLoading.Visibility = ViewStates.Visible;

                if (container.Height > 0)
                {
                    containerLoading.LayoutParameters.Height = container.Height;
                }
            }
            else
            {
                containerLoading.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Reveals the error container with the given message; the other sections are left as they
        /// are.
        /// </summary>
        public void OnErrorMessage(string message)
        {
            containerError.Visibility = ViewStates.Visible;
            messageError.Text = message;
        }

        public void OnUserNotAuthenticatedError()
        {
            containerError.Visibility = ViewStates.Visible;
            messageError.Text = CommonText.LoginNeeded;
        }

        /// <summary>
        /// The popup is stored before the dialog is shown because FriendProfileDialogFragment reads
        /// it back in its own OnCreate, from its parent fragment cast to
        /// IProfileDialogFragmentData. Showing it through ChildFragmentManager is what makes this
        /// fragment that parent.
        /// </summary>
        public void ShowItemDetails(FriendDetailPopUp popUp)
        {
            FriendDetailPopUp = popUp;
            FriendProfileDialogFragment.Show(ChildFragmentManager, this);
        }

        /// <summary>
        /// Applies a complete result: each section's visibility follows its Show flag, texts are
        /// rendered as HTML, and a new FriendStatusAdapter replaces the list's adapter on every
        /// call. Setting Clickable from ShowBtn also undoes the lock that the click handler sets,
        /// so the button works again after each result.
        /// </summary>
        public void OnResult()
        {
            title.Visibility = viewModel.ShowTitle ? ViewStates.Visible : ViewStates.Gone;
            description1.Visibility = viewModel.ShowDescription ? ViewStates.Visible : ViewStates.Gone;
            link.Visibility = viewModel.ShowSubDescription ? ViewStates.Visible : ViewStates.Gone;

            recyclerView.Visibility = viewModel.ShowList ? ViewStates.Visible : ViewStates.Gone;

            description2.Visibility = viewModel.ShowDetails ? ViewStates.Visible : ViewStates.Gone;
            actionButton.Visibility = viewModel.ShowBtn ? ViewStates.Visible : ViewStates.Gone;
            actionButton.Clickable = viewModel.ShowBtn;

            guestView.Visibility = viewModel.ShowInviteeView ? ViewStates.Visible : ViewStates.Gone;
            guestLink.Visibility = viewModel.ShowInviteeSubDescription ? ViewStates.Visible : ViewStates.Gone;

            title.TextFormatted = HtmlUtil.CreateHtmlSpan(viewModel.Title);
            // Newlines become <br /> because HTML rendering collapses raw line breaks, so "a\nb"
            // shows on two lines. A null description renders as empty text.
            description1.TextFormatted = HtmlUtil.CreateHtmlSpan(viewModel.Description?.Replace("\n", "<br />") ?? "");

            link.Text = viewModel.SubDescription;

            recyclerView.SetAdapter(new FriendStatusAdapter(viewModel.Items));

            description2.TextFormatted = HtmlUtil.CreateHtmlSpan(viewModel.Details?.Replace("\n", "<br />") ?? "");
            actionButton.Text = viewModel.BtnText;

            guestDescription.TextFormatted = HtmlUtil.CreateHtmlSpan(viewModel.InviteeDescription?.Replace("\n", "<br />") ?? "");
            guestLink.Text = viewModel.InviteeSubDescription;
            AddInviterImage();

            // When the button is disabled, btnAction is cleared and the background shows it as
            // disabled, until a result enables it again; clickability still comes from ShowBtn.
            if (viewModel.BtnEnabled)
            {
                btnAction = viewModel.BtnAction;
                actionButton.SetBackgroundResource(Resource.Drawable.sh_primary_button_effect);
            }
            else
            {
                btnAction = null;
                actionButton.SetBackgroundResource(Resource.Drawable.sh_primary_button_disable);
            }

            container.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Shows the invitee initials and clears the old image first. When a profile photo URL
        /// exists, the photo is loaded as a circle; the initials are hidden on success and shown
        /// again on failure. Loader callbacks go through InvokeActionOnMainThread because views may
        /// only be changed on the UI thread. With a blank URL, only the initials and the cleared
        /// image are set.
        /// </summary>
        protected virtual void AddInviterImage()
        {
            guestTextCircle.SetValue(viewModel.InviteeInitials);
            guestImage.SetImageBitmap(null);

            var photoUrl = viewModel?.InviterProfile?.UserImageUrl;
            if (!string.IsNullOrWhiteSpace(photoUrl))
            {
                ImageService.Instance.LoadUrl(photoUrl)

                    .Success(() =>
                    {
                        InvokeActionOnMainThread(() =>
                        {
                            guestTextCircle.Visibility = ViewStates.Gone;
                        });
                    })
                    .Error((e) =>
                    {
                        InvokeActionOnMainThread(() =>
                        {
                            guestTextCircle.Visibility = ViewStates.Visible;
                        });
                    })
                    .Transform(new CircleTransformation())
                    .Into(guestImage);
            }
        }

        /// <summary>
        /// Each setting is read from Arguments under its property name, for example the key
        /// "ReservationId"; a missing key yields 0 or false. Without Arguments, the properties keep
        /// their defaults. SetupViewmodel runs last, so the view model is built after these values
        /// are set.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Arguments != null)
            {
                ReservationId = Arguments?.GetLong(nameof(ReservationId)) ?? default;
                InviteBeforeHours = Arguments?.GetInt(nameof(InviteBeforeHours)) ?? default;

                InvitesQueryCount = Arguments?.GetInt(nameof(InvitesQueryCount)) ?? default;
                MaxInvitesCount = Arguments?.GetInt(nameof(MaxInvitesCount)) ?? default;

                IsAllowedToShowAutoPopUp = Arguments?.GetBoolean(nameof(IsAllowedToShowAutoPopUp)) ?? default;
            }

            SetupViewmodel();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_friend_status_include, container, false);
            SetupView(view);

            return view;
        }

        /// <summary>
        /// Load runs on every start, so returning to the fragment refreshes the panel.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            viewModel.Load();
        }

        protected virtual void SetupViewmodel()
        {
            viewModel = new FriendsStatusIncludeViewModel(this, ServiceProvider);
            viewModel.Initialize();
        }

        protected virtual void SetupView(View view)
        {
            container = view.FindViewById<LinearLayout>(Resource.Id.container);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview);

            // A horizontal layout, so the friend list scrolls sideways inside the panel.
            layoutManager = new AndroidX.RecyclerView.Widget.LinearLayoutManager(Activity.ApplicationContext, (int)Android.Widget.Orientation.Horizontal, false);
            recyclerView.SetLayoutManager(layoutManager);

            title = view.FindViewById<TextView>(Resource.Id.title);
            description1 = view.FindViewById<TextView>(Resource.Id.description_1);
            link = view.FindViewById<TextView>(Resource.Id.link);
            description2 = view.FindViewById<TextView>(Resource.Id.description_2);
            actionButton = view.FindViewById<TextView>(Resource.Id.action_button);

            guestView = view.FindViewById<LinearLayout>(Resource.Id.guest_view);
            guestImage = view.FindViewById<ImageView>(Resource.Id.image_guest);
            guestTextCircle = view.FindViewById<TextCircleView>(Resource.Id.text_circle_view_guest);
            guestDescription = view.FindViewById<TextView>(Resource.Id.guest_description);
            guestLink = view.FindViewById<TextView>(Resource.Id.guest_link);

            containerLoading = view.FindViewById<RelativeLayout>(Resource.Id.container_loading);
            containerError = view.FindViewById<LinearLayout>(Resource.Id.container_error);
            messageError = view.FindViewById<TextView>(Resource.Id.error_messages);

            // The button locks itself before running the action, so a quick second tap can't run
            // it twice; OnResult restores Clickable from ShowBtn. With btnAction null, a tap does
            // nothing but still locks the button until the next result.
            actionButton.Click += (a, b) =>
            {
                actionButton.Clickable = false;
                btnAction?.Invoke();
            };

            link.Clickable = true;
            // The link's action is read from the view model at click time, so a later result can
            // change it without re-subscribing.
            link.Click += (a, b) =>
            {
                viewModel.SubDescriptionAction?.Invoke();
            };
        }
    }
}
