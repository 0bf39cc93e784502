/*
 * Wraps the image, title, message and action views of an information panel so callers set content
 * through properties that also hide empty parts. The root constructor finds the children by fixed
 * ids and passes them to the second constructor. That constructor subscribes to the action's
 * click, and Dispose removes the subscription.
 */
using System;
using Android.Views;
using Android.Widget;

namespace CyleRa.Mobile.AppStyle.Droid
{
	public class StaticInformationView : IDisposable
	{
		public EventHandler OnActionEvent;

		#region Child Views

		public readonly ImageView ImageView;
		public readonly TextView TitleView;
		public readonly TextView MessageView;
		public readonly TextView MainAction;

		public readonly View BottomSpaceView;

		#endregion

		#region Child Properties

		public virtual int ImageResId
		{
			set
			{
				// A resource id of 0 hides the image instead of loading it.
				ImageView.Visibility = value == 0 ? ViewStates.Gone : ViewStates.Visible;
				if (ImageView.Visibility == ViewStates.Visible)
				{
					ImageView.SetImageResource(value);
				}
			}
		}

		public virtual string Title
		{
			get => TitleView.Text;
			set => SetTextView(TitleView, value);
		}

		public virtual string Message
		{
			get => MessageView.Text;
			set => SetTextView(MessageView, value);
		}

		public virtual string Action
		{
			get => MainAction.Text;
			set => SetTextView(MainAction, value);
		}

		public virtual int BottomSpace
		{
			set
			{
				// The spacer is optional; when present, its height is set in pixels and its parent
				// is asked to lay out again.
				if (BottomSpaceView != null)
				{
					var layoutParams = BottomSpaceView.LayoutParameters;
					layoutParams.Height = value;
					BottomSpaceView.LayoutParameters = layoutParams;
					BottomSpaceView.Parent.RequestLayout();
				}
			}
		}

		#endregion

		#region Constructors

		public StaticInformationView(View root)
			: this(
				root.FindViewById<ImageView>(Resource.Id.image),
				root.FindViewById<TextView>(Resource.Id.title),
				root.FindViewById<TextView>(Resource.Id.message),
				root.FindViewById<TextView>(Resource.Id.main_action),
				root.FindViewById(Resource.Id.bottom_space)
			) 
		{
		}

		public StaticInformationView(ImageView imageView, TextView titleView, TextView messageView, TextView mainAction, View bottomSpaceView = null)
		{
			ImageView = imageView;
			TitleView = titleView;
			MessageView = messageView;
			MainAction = mainAction;
			MainAction.Click += OnAction;
			BottomSpaceView = bottomSpaceView;
		}

		#endregion

		#region Events

		public void Dispose()
		{
			MainAction.Click -= OnAction;
		}

		protected virtual void OnAction(object sender, EventArgs args)
		{
			// Listeners receive null for both the sender and the arguments.
			OnActionEvent?.Invoke(null, null);
		}

		#endregion

		#region Methods

		protected virtual void SetTextView(TextView textView, string s)
		{
			if (textView == null)
				return;

			textView.Text = s;
			// Null, empty or whitespace text hides the view with Gone, so it takes no space in the
			// layout.
			textView.Visibility = string.IsNullOrWhiteSpace(s) ? ViewStates.Gone : ViewStates.Visible;
		}
		#endregion
	}
}
