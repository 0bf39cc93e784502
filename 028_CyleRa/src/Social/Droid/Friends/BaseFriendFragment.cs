/*
 * Base Android fragment for a friends list that people can pick from, backed by a FriendsViewModel
 * that calls back into it through IFriendsViewManager. The fragment is created with arguments, and
 * the view model is built in OnCreate. The layout is inflated and wired in OnCreateView. On each
 * OnStart the view model is initialized and asked to load. Results, errors, busy states and
 * selection changes come back as callbacks that swap the main list's adapter, rebuild the
 * horizontal invitee strip and update the bottom bar. Closing always runs through OnClose, which
 * disposes the view model and then triggers a back press on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using CyleRa.Mobile.AppStyle.Droid;
using CyleRa.Mobile.Social.Droid;
using CyleRa.Social.Droid.Friends.Adapters;
using CyleRa.Social.Droid.Notifications.Adapters;
using CyleRa.Social.ViewModels.Base;
using CyleRa.Social.ViewModels.Friends;
using CyleRa.Social.ViewModels.Friends.DataWrappers;
using Cylera.Social.Model;
using Resource = _Microsoft.Android.Resource.Designer.Resource;
using static CyleRa.Social.ViewModels.Utils.CommonText;

namespace CyleRa.Social.Droid.Friends
{
    /// <summary>
    /// Subclasses supply the service provider, page size, profile display and find-friends
    /// navigation. This class also acts as the Lottie checkmark's animator listener and as the
    /// callback target for the add-email dialog.
    /// </summary>
    public abstract class BaseFriendFragment : BaseSocialModuleFragment, IFriendsViewManager, IProfileDialogFragmentData, Animator.IAnimatorListener, CyleRa.Social.Droid.Friends.IFriendAddEmailAction
    {
        /// <summary>
        /// Request code passed to ShowActionDialog for the unsaved-changes prompt, and matched
        /// again in OnDialogAction.
        /// </summary>
        private const int PENDING_CHANGES_ACTION_DIALOG_CODE = 992;

        /// <summary>
        /// Created in OnCreate, before OnCreateView, so the setup methods can already read
        /// ViewTitle and selection state.
        /// </summary>
        protected FriendsViewModel viewModel;

        protected RecyclerView recyclerView;
        protected LinearLayoutManager layoutManager;
        protected AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout swipeRefreshLayout;
        /// <summary>
        /// Shown in place of the friend list when a load returns no items. Its button leads to
        /// ShowFindFriends.
        /// </summary>
        protected Adapters.StaticInformationAdapter noFriendsAdapter;
        /// <summary>
        /// Replaces the list adapter whenever an error message is reported.
        /// </summary>
        protected NotificationErrorAdapter notificationErrorAdapter;

        /*Views loading*/
        protected AndroidX.AppCompat.Widget.Toolbar toolbar;
        protected TextView rightTextToolbar;
        protected FrameLayout loadingFullScreen;
        protected FrameLayout loading;
        protected Action actionFindFriends;

        /*bottombar*/
        protected bool bottomBarBtnVisibility = false;
        /// <summary>
        /// Read together with bottomBarBtnVisibility in UpdateBottomBar. The bar is shown when
        /// either flag is true.
        /// </summary>
        protected bool bottomBarListVisibility = false;
        protected bool bottomBarBtnEnable;
        protected LinearLayout bottomBar;
        protected TextView bottomBarBtn;
        protected RecyclerView bottomBarRecyclerView;
        protected LinearLayoutManager bottomBarLayoutManager;

        /*email bar */
        protected LinearLayout emailBar;
        protected TextView bottomBarEmailBtn;
        protected FrameLayout inviteeListContainer;

        /*imageview animation success*/
        protected FrameLayout animationContainer;
        protected Com.Airbnb.Lottie.LottieAnimationView animationViewDone;

        /// <summary>
        /// Defaults to -1 when the argument is absent.
        /// </summary>
        public virtual long ReservationId { get; protected set; }
        /// <summary>
        /// Zero (the default) hides the "x of y" selection counter in the toolbar.
        /// </summary>
        public virtual int SelectionMaxCount { get; protected set; }
        /// <summary>
        /// Null when the argument is missing or zero.
        /// </summary>
        public virtual long? FriendProfileId { get; protected set; }
        public virtual bool IsViewVisible { get; set; }
        public virtual bool IsSplitPayment { get; protected set; }
        public FriendDetailPopUp FriendDetailPopUp { get; set; } = default;

        protected abstract IFriendsServiceProvider ServiceProvider { get; }
        public abstract int ResultsPerPage { get; protected set; }

        public abstract void ShowProfile(ProfileDetails profile);
        public abstract void ShowFindFriends();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // GetLong returns 0 for a missing key, so an absent FriendProfileId ends up as null
            // through the zero check below.
            if (Arguments != null)
            {
                FriendProfileId = Arguments?.GetLong("FriendProfileId");
                if (FriendProfileId == 0)
                {
                    FriendProfileId = null;
                }
                ReservationId = Arguments?.GetLong("ReservationId", -1) ?? -1;
                SelectionMaxCount = Arguments?.GetInt("SelectionMaxCount", 0) ?? 0;
                IsSplitPayment = Arguments?.GetBoolean("IsSplitPayment", false) ?? false;
            }

            // Runs after the arguments are read, so the properties above are already set when the
            // view model is constructed with this fragment.
            SetupViewModel();
        }

        protected virtual void SetupViewModel()
        {
            viewModel = new FriendsViewModel(this, ServiceProvider);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_friends_list, container, false);

            SetupView(view);

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            IsViewVisible = true;
            // Runs on every start, not only the first. Returning to the fragment re-initializes
            // and reloads the list.
            viewModel.Initialize();
            viewModel.Load(false);
        }

        public override void OnStop()
        {
            base.OnStop();
            IsViewVisible = false;
        }

        /// <summary>
        /// The order matters: SetupBtn attaches handlers to buttons that SetupBottomBar looks up,
        /// so it must come last.
        /// </summary>
        protected virtual void SetupView(View view)
        {
            SetupAnimation(view);
            SetupToolbar(view);
            SetupRecyclerview(view);
            SetupBottomBar(view);
            SetupBtn();
        }

        protected virtual void SetupAnimation(View view)
        {
            loadingFullScreen = view.FindViewById<FrameLayout>(Resource.Id.loading_fullscreen);
            loading = view.FindViewById<FrameLayout>(Resource.Id.container_loading);
            animationContainer = view.FindViewById<FrameLayout>(Resource.Id.container_done);
            animationViewDone = view.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.animation_done);
            // The checkmark's end event reaches OnAnimationEnd through this listener and closes
            // the screen after 1000 ms.
            animationViewDone.SetAnimation("checkmark.json");
            animationViewDone.AddAnimatorListener(this);

        }

        protected virtual void SetupRecyclerview(View view)
        {
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview);

            layoutManager = new LinearLayoutManager(Activity.ApplicationContext, LinearLayoutManager.Vertical, false);

            //Refresh layout
            swipeRefreshLayout = view.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            SwipeRefreshUtil.SetSwipeRefreshColors.Invoke(swipeRefreshLayout);
            // Pull-to-refresh performs the same non-paged load as OnStart. The indicator is turned
            // off again through IsBusy.
            swipeRefreshLayout.Refresh += (sender, e) => viewModel.Load(false);

            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetItemAnimator(new DefaultItemAnimator());

            // Both adapters are only created here. The list gets its first adapter from OnResult
            // or SetErrorMessage.
            noFriendsAdapter = new Adapters.StaticInformationAdapter();
            noFriendsAdapter.BtnClicked += OnFindFriendsClicked;

            notificationErrorAdapter = new NotificationErrorAdapter();
        }

        protected virtual void SetupToolbar(View view)
        {

            // Set up your toolbar
            toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);


            // The host activity must be an AppCompatActivity. Otherwise the cast yields null and
            // the next line throws.
            var activity = Activity as AndroidX.AppCompat.App.AppCompatActivity;
            activity.SetSupportActionBar(toolbar);
            activity.SupportActionBar.Title = viewModel.ViewTitle;
            activity.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_close_white_24dp);
            activity.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            activity.SupportActionBar.SetHomeButtonEnabled(true);

            // The selection counter is added to the toolbar in code, aligned to its end with a 20
            // px end margin.
            rightTextToolbar = new TextView(Context);
            AndroidX.AppCompat.Widget.Toolbar.LayoutParams rightTextParams = new AndroidX.AppCompat.Widget.Toolbar.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            rightTextParams.Gravity = (int)GravityFlags.End;
            rightTextParams.MarginEnd = 20;
            rightTextToolbar.LayoutParameters = rightTextParams;
            rightTextToolbar.SetTextColor(Color.White);
            rightTextToolbar.SetTextSize(Android.Util.ComplexUnitType.Pt, 8f);
            ((ViewGroup)toolbar).AddView(rightTextToolbar);
            UpdateSelectionLabel();

            // Closing with unsaved selection changes asks for confirmation first. Only a positive
            // answer, handled in OnDialogAction, closes the screen.
            toolbar.NavigationClick += (sender, e) => {
                var anyUpdate = viewModel.AnyUpdate();
                if (anyUpdate)
                {
                    var title = InviteFriendsConfirmCloseTitle;
                    var message = InviteFriendsConfirmCloseMessage;
                    var btn1 = InviteFriendsConfirmCloseBtn1;
                    var btn2 = InviteFriendsConfirmCloseBtn2;
                    ShowActionDialog(title, message, btn1, PENDING_CHANGES_ACTION_DIALOG_CODE, btn2, "", true);
                }
                else
                {
                    OnClose();
                }
            };
        }

        /// <summary>
        /// With 2 items selected and SelectionMaxCount 5, the label reads "2 of 5". When the
        /// maximum is 0 the label is never written.
        /// </summary>
        protected virtual void UpdateSelectionLabel()
        {
            if (SelectionMaxCount > 0)
            {
                var label = $"{viewModel.SelectedItemsCount} of {SelectionMaxCount}";
                if (rightTextToolbar != null)
                {
                    rightTextToolbar.Text = label;
                }
            }
        }

        protected virtual void SetupBottomBar(View view)
        {
            bottomBar = view.FindViewById<LinearLayout>(Resource.Id.footerContainerView);
            bottomBarRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_invitee);
            bottomBarBtn = view.FindViewById<TextView>(Resource.Id.btn_main_action);

            // Horizontal layout for the strip of selected invitees shown above the main action
            // button.
            bottomBarLayoutManager = new LinearLayoutManager(Activity.ApplicationContext, LinearLayoutManager.Horizontal, false);
            bottomBarRecyclerView.SetLayoutManager(bottomBarLayoutManager);

            // email bar
            emailBar = view.FindViewById<LinearLayout>(Resource.Id.email_bar);
            bottomBarEmailBtn = view.FindViewById<TextView>(Resource.Id.btn_add_email);
            inviteeListContainer = view.FindViewById<FrameLayout>(Resource.Id.recyclerview_invitee_container);

            // The email bar is only made visible for split payment. In every other case it keeps
            // the visibility set in the layout.
            if (this.IsSplitPayment)
            {
                emailBar.Visibility = ViewStates.Visible;
            }
        }

        protected virtual void DoneAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            // Waits 1000 ms before closing, like the Lottie end handler.
            OnClose(1000);
        }

        /// <summary>
        /// Updates the toolbar title with correct value only after load has been done
        /// </summary>
        protected virtual void UpdateToolbarTitle()
        {
            var activity = Activity as AndroidX.AppCompat.App.AppCompatActivity;
            activity.SupportActionBar.Title = viewModel.ViewTitle;
        }

        /// <summary>
        /// Must run after SetupBottomBar, since both buttons are looked up there. Dismiss removes
        /// these same handlers.
        /// </summary>
        public virtual void SetupBtn()
        {
            bottomBarBtn.Click += OnSaveBtnClicked;
            bottomBarEmailBtn.Click += OnOpenDialogAddEmailFriend;
        }

        public virtual void OnOpenDialogAddEmailFriend(object sender, EventArgs e)
        {
            // The dialog receives this fragment and reports a typed address back through
            // AddFriendViaEmail.
            CyleRa.Social.Droid.Friends.FriendAddEmailDialogFragment.Show(ChildFragmentManager, this);
        }

        protected virtual void UpdateBottomBar()
        {
            // This only ever shows the bar. When both flags are false, the bar keeps whatever
            // visibility it already had.
            if (bottomBarBtnVisibility || bottomBarListVisibility)
            {
                bottomBar.Visibility = ViewStates.Visible;
                bottomBarBtn.Visibility = bottomBarBtnVisibility ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        /// <summary>
        /// The delay is awaited on a thread-pool task so the caller is not blocked. Dismiss and the
        /// back press are then posted to the main thread because they touch views and the activity.
        /// </summary>
        protected virtual void OnClose(int delay = 0)
        {
            Task.Run(async () =>
            {
                // Wait for animation to end
                await Task.Delay(delay);

                // Close view
                InvokeActionOnMainThread(() =>
                {
                    Dismiss();

                    // The back press is skipped when the fragment is no longer attached to an
                    // AppCompatActivity.
                    if (Activity is AppCompatActivity context)
                        context.OnBackPressedDispatcher.OnBackPressed();
                });
            });
        }

        /// <summary>
        /// Unsubscribes the handlers added in SetupRecyclerview and SetupBtn, then disposes the
        /// view model. Nothing should call into viewModel after this.
        /// </summary>
        protected virtual void Dismiss()
        {
            noFriendsAdapter.BtnClicked -= OnFindFriendsClicked;
            bottomBarBtn.Click -= OnSaveBtnClicked;
            bottomBarEmailBtn.Click -= OnOpenDialogAddEmailFriend;

            viewModel.Dispose();
        }

        /// <summary>
        /// Drives the pull-to-refresh spinner. The full-screen and inline loaders have their own
        /// methods below.
        /// </summary>
        public void IsBusy(object sender, bool isBusy)
        {
            swipeRefreshLayout.Refreshing = isBusy;
        }

        public void IsBusyFullscreen(bool isBusy)
        {
            if (isBusy)
            {
                loadingFullScreen.Visibility = ViewStates.Visible;
            }
            else
            {
                loadingFullScreen.Visibility = ViewStates.Gone;
            }
        }

        public void IsBusySpinner(bool isBusy)
        {
            if (isBusy)
            {
                loading.Visibility = ViewStates.Visible;
            }
            else
            {
                loading.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// API errors and general errors take the same path: the list is replaced by the error
        /// adapter instead of a dialog.
        /// </summary>
        public void OnApiErrorMessage(string message)
        {
            SetErrorMessage(message);
        }

        public void OnErrorAlertMessage(string message)
        {
            // Unlike the two methods around it, this shows a dialog. Its code 0 is not handled in
            // OnDialogAction.
            ShowErrorAcknowledgeDialog(message, 0);
        }

        public void OnErrorMessage(string message)
        {
            SetErrorMessage(message);
        }

        /// <summary>
        /// The title is set again here because ViewTitle may only be correct once a load has
        /// finished.
        /// </summary>
        public void OnResult(IList<FriendItem> list, bool loadingMore, string btnText)
        {
            UpdateToolbarTitle();
            
            // A null list compares as false here, so null and empty both get the empty-state
            // adapter.
            if (list?.Count > 0)
            {
                // A new adapter is built for every result instead of updating the existing one.
                RecyclerView.Adapter adapter = new Adapters.FriendAdapter(list);
                recyclerView.SetAdapter(adapter);
            }
            else
            {
                noFriendsAdapter.SetData(FriendRequestEmptyTitle2, FriendRequestEmptySubtitle2, FriendRequestEmptyTextBtn, Resource.Drawable.ic_friend_group);
                recyclerView.SetAdapter(noFriendsAdapter);
            }
            bottomBarBtn.Text = btnText;
            recyclerView.ScheduleLayoutAnimation();
            // Rebuilds the invitee strip so it matches the selection the view model holds after
            // the load.
            RefreshListInvite();
        }

        public void OnSelectedItemsFull()
        {
            // Called when a pick would exceed the maximum: the invitee strip shakes and the device
            // vibrates.
            ShakeAnimation();
        }

        public void OnUserNotAuthenticatedError()
        {
            
        }

        public void RefreshSelectedItems()
        {

        }

        /// <summary>
        /// Only the background drawable changes here. The save button keeps its click handler
        /// either way.
        /// </summary>
        public void SetSaveBtnEnable(bool enable)
        {
            this.bottomBarBtnEnable = enable;

            if(enable) {
                bottomBarBtn.SetBackgroundResource(Resource.Drawable.sh_primary_button_effect_without_radius);
            } else {
                bottomBarBtn.SetBackgroundResource(Resource.Drawable.sh_primary_button_disable_without_radius);
            }
        }

        public void SetSaveBtnVisibility(bool show)
        {
            bottomBarBtnVisibility = show;
            UpdateBottomBar();
        }

        /// <summary>
        /// Sets the invitee-list flag, not the toolbar. Both setters route through UpdateBottomBar.
        /// </summary>
        public void SetToobarVisibility(bool show)
        {
            bottomBarListVisibility = show; 
            UpdateBottomBar();
        }

        public void ShowErrorCantSelect(string message)
        {
            ShowAcknowledgeDialog(message);
        }

        public void ShowItemDetails(FriendDetailPopUp item)
        {
            // Stored so the profile dialog, which receives this fragment as
            // IProfileDialogFragmentData, has the selected item available.
            this.FriendDetailPopUp = item;
            if (item.FriendItem is FriendItem friend)
            {
                // Assumes the main list is currently showing a FriendAdapter. With the empty or
                // error adapter, the cast yields null.
                var position = (recyclerView.GetAdapter() as FriendAdapter).Items.IndexOf(friend);
                recyclerView.SmoothScrollToPosition(position);

                FriendProfileDialogFragment.Show(ChildFragmentManager, this);
            }
        }
       
        public void ShowSuccessMessage(string message)
        {
            // The container fades in from alpha 0 to 1 over 500 ms. Only then is the checkmark
            // shown and played. Its end, through OnAnimationEnd, closes the screen 1000 ms later.
            InvokeActionOnMainThread(() =>
            {
                animationContainer.Visibility = ViewStates.Visible;
                animationViewDone.Visibility = ViewStates.Gone;
                animationContainer.Alpha = 0;
                Animator anim = ObjectAnimator.OfFloat(animationContainer, "alpha", 0f, 1f).SetDuration(500);
                anim.AnimationEnd+= (sender,e) =>
                {
                    animationViewDone.Visibility = ViewStates.Visible;
                    animationViewDone.PlayAnimation();
                };
                anim.Start();
            });
        }

        public void UpdateCheckedItemStatus(int index)
        {
            // Redraws only the toggled row, then rebuilds the invitee strip and the counter.
            recyclerView.GetAdapter().NotifyItemChanged(index);
            RefreshListInvite();
            UpdateSelectionLabel();
        }

        protected virtual void ShakeAnimation()
        {
            InvokeActionOnMainThread(() =>
            {
                {
                    // The container becomes visible for the 1000 ms run and fades 0, then 1, then
                    // 0. It is hidden again when the set ends.
                    inviteeListContainer.Visibility = ViewStates.Visible;
                    // Keyframes for the horizontal shake come from AnimationPoint, which turns
                    // each number into an offset in pixels that swings between signs and settles
                    // at 0.
                    ObjectAnimator pathAnimator = ObjectAnimator.OfFloat(bottomBarRecyclerView, "translationX",
                    AnimationPoint(54.6f), AnimationPoint(45.8f), AnimationPoint(36), AnimationPoint(26.9f),
                    AnimationPoint(17.1f), AnimationPoint(+7.97f), AnimationPoint(+4.82f), AnimationPoint(+2.3f), AnimationPoint(0));
                    ObjectAnimator alphaAnimator = ObjectAnimator.OfFloat(inviteeListContainer, "alpha", 0f, 1f, 0f);
                    var allAnimations = new Animator[] { pathAnimator, alphaAnimator };
                    AnimatorSet animatorSet = new AnimatorSet();
                    animatorSet.PlayTogether(allAnimations);
                    animatorSet.SetDuration(1000);
                    animatorSet.AnimationEnd += (sender, eventargs) => {
                        inviteeListContainer.Visibility = ViewStates.Gone;
                    };
                    animatorSet.Start();
                }
            });
            // Vibration starts on the calling thread right away, without waiting for the posted
            // animation.
            DoVibrateEffect();
        }

        protected virtual void RefreshListInvite()
        {
            // True when the selection has grown since the last strip was built: for example, a
            // previous adapter with 2 items and 3 selected now. With no previous adapter the
            // comparison is against null and gives false.
            var isEmailInvite = bottomBarRecyclerView.GetAdapter()?.ItemCount < viewModel.SelectedItems.Count;
            bottomBarRecyclerView.SetAdapter(new FriendInviteAdapter(viewModel.SelectedItems, isEmailInvite));
            RefreshViewAdapterSafely(bottomBarRecyclerView);

            // A null or empty selection hides the strip.
            bottomBarRecyclerView.Visibility = viewModel.SelectedItems?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;

            if (bottomBarRecyclerView.GetAdapter().ItemCount > 0)
            {
                // Scrolls to the last entry so the newest invitee is in view.
                bottomBarRecyclerView.ScrollToPosition(bottomBarRecyclerView.GetAdapter().ItemCount - 1);
            }
            UpdateSelectionLabel();
        }

        protected virtual void OnFindFriendsClicked(object sender, EventArgs e)
        {
            ShowFindFriends();
        }

        public virtual void SetErrorMessage(string message)
        {
            notificationErrorAdapter.SetErrorMessage(message);
            // The error adapter replaces whatever list was shown. A later OnResult puts a friend
            // or empty adapter back.
            UpdateRecyclerViewAdapter(notificationErrorAdapter);
        }

        protected virtual void UpdateRecyclerViewAdapter(RecyclerView.Adapter adapter)
        {
            recyclerView.SetAdapter(adapter);
            // NotifyDataSetChanged forces a redraw even when the same error adapter instance is
            // set again with new text.
            recyclerView.GetAdapter().NotifyDataSetChanged();
            recyclerView.ScheduleLayoutAnimation();
        }

        /// <summary>
        /// The view model decides what to save. Success comes back through ShowSuccessMessage.
        /// </summary>
        protected virtual void OnSaveBtnClicked(object sender, EventArgs e)
        {
            viewModel.SaveChanges();
        }

        protected virtual void DoVibrateEffect()
        {

            try
            {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Vibrator.Vibrate(long)' is unsupported on: 'ios', 'maccatalyst'
                // Android 12 (API 31) and later get the vibrator through VibratorManager. API 26
                // to 30 use VibrationEffect on the Vibrator service. Older versions use the plain
                // Vibrate(long). Each branch vibrates for 1000 ms.
                if (OperatingSystem.IsAndroidVersionAtLeast(31))
                {
                    // A detached fragment has a null Context. The null-conditional calls then
                    // leave the vibrator null and skip vibrating.
                    VibratorManager vibratorManager = (VibratorManager)this.Context?.GetSystemService(Context.VibratorManagerService);
                    Vibrator vibrator = vibratorManager?.DefaultVibrator;
                    VibrationEffect effect = VibrationEffect.CreateOneShot(1000, VibrationEffect.DefaultAmplitude);
                    vibrator?.Vibrate(effect);
				}
                else if(OperatingSystem.IsAndroidVersionAtLeast(26))
                {
                    Vibrator vibrator = (Vibrator)this.Context?.GetSystemService(Context.VibratorService);
                    VibrationEffect effect = VibrationEffect.CreateOneShot(1000, VibrationEffect.DefaultAmplitude);
                    vibrator?.Vibrate(effect);
                }
                else
                {
                    Vibrator vibrator = (Vibrator)this.Context?.GetSystemService(Context.VibratorService);
                    vibrator?.Vibrate(1000);
                }
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'Vibrator.Vibrate(long)' is unsupported on: 'ios', 'maccatalyst'
            }
            catch
            {
                // Any failure while vibrating is logged and swallowed, so the shake feedback never
                // breaks the caller.
                Console.WriteLine("Vibration Effect Error");
            }
        }

        public void OnAnimationCancel(Animator animation)
        {

        }
        /// <summary>
        /// Only the checkmark animation registers this listener in this class. Its end closes the
        /// screen after a 1000 ms pause.
        /// </summary>
        public void OnAnimationEnd(Animator animation)
        {
            OnClose(1000);
        }
        public void OnAnimationRepeat(Animator animation)
        {

        }
        public void OnAnimationStart(Animator animation)
        {

        }

        /// <summary>
        /// Called by the add-email dialog. The view model handles the address and calls back with
        /// updated selection state.
        /// </summary>
        public void AddFriendViaEmail(string email)
        {
            viewModel.AddFriendEmail(email);
        }

        /// <summary>
        /// The value is treated as radians: 36 * sin(36) is about -35.7, and 0 gives 0. Formatting
        /// and parsing both use the invariant culture, so the round trip from double to float does
        /// not depend on the device's decimal separator.
        /// </summary>
        protected virtual float AnimationPoint(float value) {
            double v = value * Math.Sin(value);
            return float.Parse(v.ToString(CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        public override void OnDialogAction(int errorCode, DialogButtonType buttonType)
        {
            // Only the unsaved-changes prompt is handled. Any other code, and any non-positive
            // button, leaves the screen open.
            switch (errorCode)
            {
                case PENDING_CHANGES_ACTION_DIALOG_CODE:
                    if (buttonType == DialogButtonType.Positive)
                    {
                        OnClose();
                    }
                    break;
            }
        }
    }
}
