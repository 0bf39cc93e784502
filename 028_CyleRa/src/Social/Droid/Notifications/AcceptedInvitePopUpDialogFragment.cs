/*
 * Shows a non-cancelable pop-up that tells the user an invite was accepted and offers to open the
 * reservation. The caller passes its data through Show or NewInstance, and UpdateBundle stores
 * that data in the fragment Arguments. Inititalize reads the values back in OnCreate, from the
 * saved state if there is one and otherwise from Arguments, and OnSaveInstanceState writes them
 * again so they survive recreation. OnCreateView builds the HTML message from those fields, so
 * Inititalize has to run before the view is created.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Widget;
using AndroidX.Fragment.App;
using CyleRa.Mobile.Social.Droid;
using CyleRa.Social.ViewModels.Notifications;
using CyleRa.Social.ViewModels.Utils;
using Cylera.Mobile.Services.Common.Droid.Util;
using Android.Views;
using CyleRa.Social.Droid.Common;
using Android.Graphics;

namespace CyleRa.Social.Droid.Notifications
{
    public class AcceptedInvitePopUpDialogFragment : DialogFragment
    {
        /// <summary>
        /// These keys are shared by UpdateBundle, which writes them, and Inititalize, which reads
        /// them, so renaming one key on only one side loses that value.
        /// </summary>
        public const string InviterNameTag = "InviterNameTag";
        public const string ReservationIdTag = "ReservationIdTag";
        public const string FacilityNameTag = "FacilityNameTag";
        public const string DateTag = "DateTag";
        public const string IsSplitPaymentTag = "IsSplitPaymentTag";

        protected long reservationId;
        protected string inviterName;
        protected string facilityName;
        protected DateTimeOffset date;
        protected bool isSplitPayment;

        /// <summary>
        /// Used as the fragment-manager tag in Show.
        /// </summary>
        public string ViewTag => nameof(AcceptedInvitePopUpDialogFragment);
        /// <summary>
        /// Set only by Show and never saved to the bundle, so a dialog the system recreates has no
        /// ViewManager, and the view-reservation button then only dismisses.
        /// </summary>
        public INotificationItemsViewManager ViewManager { get; set; }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Fills the fields that OnCreateView formats into the message.
            Inititalize(savedInstanceState);
        }

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Clears the default window frame so the layout's own background shows, and stops an
            // outside tap from closing the dialog.
            if (Dialog?.Window != null)
            {
                Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
                Dialog.SetCanceledOnTouchOutside(false);
            }
            
            // The weekday, month and time names come from the current culture: full weekday name,
            // abbreviated month, two-digit day, then the hour without a leading zero plus an AM/PM
            // designator.
            var dayOfWeek = $"{date:dddd, MMM dd}";
            var time = $"{date:h:mm tt}";
            // The AcceptInviteMessage template is expected to hold four placeholders in this
            // order: inviter, facility, day, time.
            var message = string.Format(CommonText.AcceptInviteMessage, inviterName, facilityName, dayOfWeek, time);
            var htmlMessage = HtmlUtil.CreateHtmlSpan(message, FromHtmlOptions.ModeCompact);
            
            var view = inflater.Inflate(Resource.Layout.layout_notification_invite_play_dialog, container, false);
            var textView = view.FindViewById<TextView>(Resource.Id.textView);
            var viewReservation = view.FindViewById<TextView>(Resource.Id.btn_view_reservation);
            var btnClose = view.FindViewById<TextView>(Resource.Id.btn_close);
            
            textView.TextFormatted = htmlMessage;
            btnClose.Click += (sender, e) => Dismiss();
            viewReservation.Click += (sender, e) =>
            {
                ViewManager?.ShowReservationDetails(reservationId, isSplitPayment);
                Dismiss();
            };

            return view;
        }

        protected virtual void Inititalize(Bundle savedInstanceState)
        {
            // When savedInstanceState is non-null, GetLong and GetBoolean always yield a value (0
            // or false if the key is absent), so Arguments is consulted for these only when there
            // is no saved state. GetString returns null for a missing key, so strings fall back to
            // Arguments either way.
            reservationId = savedInstanceState?.GetLong(    ReservationIdTag)     ?? Arguments?.GetLong(ReservationIdTag) ?? 0;
            inviterName   = savedInstanceState?.GetString(  InviterNameTag)       ?? Arguments?.GetString(InviterNameTag);
            facilityName  = savedInstanceState?.GetString(  FacilityNameTag)      ?? Arguments?.GetString(FacilityNameTag);
            var longDate  = savedInstanceState?.GetLong(    DateTag)              ?? Arguments?.GetLong(DateTag) ?? 0;
            isSplitPayment= savedInstanceState?.GetBoolean( IsSplitPaymentTag)    ?? Arguments?.GetBoolean(IsSplitPaymentTag) ?? false;
            // The stored ticks are the wall-clock ticks of the original offset. Rebuilding through
            // an unspecified-kind DateTime keeps that clock time but takes the device's local
            // offset, and the formatting above uses only the clock fields.
            date = new DateTimeOffset(new DateTime(longDate));
        }
        
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Writes the current field values so that Inititalize finds them in savedInstanceState
            // after recreation.
            UpdateBundle(reservationId, inviterName, facilityName, date,isSplitPayment,outState);

        }

        /// <summary>
        /// A null bundle is skipped. The date is stored as Ticks, which Inititalize turns back into
        /// a DateTimeOffset.
        /// </summary>
        public virtual void UpdateBundle(long reservationId, string inviterName, string facilityName, DateTimeOffset date,bool isSplitPayment, Bundle bundle)
        {
            bundle?.PutString(   InviterNameTag, inviterName);
            bundle?.PutString(   FacilityNameTag, facilityName);
            bundle?.PutLong(     DateTag, date.Ticks);
            bundle?.PutLong(     ReservationIdTag, reservationId);
            bundle?.PutBoolean(  IsSplitPaymentTag, isSplitPayment);
        }

        /// <summary>
        /// Data travels in Arguments rather than through constructor parameters, because the
        /// framework recreates fragments through the parameterless constructor.
        /// </summary>
        public static AcceptedInvitePopUpDialogFragment NewInstance(long reservationId, string inviterName, string facilityName, DateTimeOffset date,bool isSplitPayment)
        {
            var dialogFragment = new AcceptedInvitePopUpDialogFragment();
            dialogFragment.Arguments = new Bundle();
            dialogFragment.UpdateBundle(reservationId, inviterName, facilityName, date,isSplitPayment, dialogFragment.Arguments);
            return dialogFragment;
        }

        /// <summary>
        /// Attaches the view manager after creation, since it can't be put in a Bundle.
        /// </summary>
        public static AcceptedInvitePopUpDialogFragment Show(FragmentManager fm, long reservationId, string inviterName, string facilityName, DateTimeOffset date,bool isSplitPayment, INotificationItemsViewManager viewmanager)
        {
            var dialogFragment = NewInstance(reservationId, inviterName, facilityName, date,isSplitPayment);
            dialogFragment.ViewManager = viewmanager;
            dialogFragment.Show(fm, dialogFragment.ViewTag);
            return dialogFragment;
        }
    }
}
