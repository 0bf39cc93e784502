/*
 * Row for one friend: name, location, a status arrow and a profile picture loaded from a URL over
 * an initials circle. Initiliaze wires the click once, and SetUi rebinds a recycled holder. The
 * click handler reads whichever item is bound at the moment of the tap.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using Cylera.AmazingViews.Droid;
using CyleRa.Social.ViewModels.Friends;
using _Microsoft.Android.Resource.Designer;

namespace CyleRa.Social.Droid.Friends.Adapters;

public class FriendViewHolder : RecyclerView.ViewHolder
{
    /// <summary>
    /// The last bound friend. The click reads it, so a recycled row acts on its current friend.
    /// </summary>
    private FriendItem item;

    /// <summary>
    /// Each access calls FindViewById again; no view is cached.
    /// </summary>
    private TextCircleView TextCircleView => ItemView.FindViewById<TextCircleView>(Resource.Id.textCircleView);

    private ImageView UserImage => ItemView.FindViewById<ImageView>(Resource.Id.userImage);

    private TextView NameProfile => ItemView.FindViewById<TextView>(Resource.Id.nameProfile);

    private TextView LocationProfile => ItemView.FindViewById<TextView>(Resource.Id.locationProfile);

    private ImageView ArrowTag => ItemView.FindViewById<ImageView>(Resource.Id.arrowTag);

    private View Content => ItemView.FindViewById<View>(Resource.Id.selectable);

    public FriendViewHolder(View itemView) : base(itemView)
    {
    }

    /// <summary>
    /// Call once after construction. Each call adds another Click handler, so a second call would
    /// run the main action twice.
    /// </summary>
    public virtual void Initiliaze()
    {
        Content.Click += (a,b) => 
        {
            this.item?.InvokeMainAction();
        };
    }

    /// <summary>
    /// item must be non-null, because its fields are read directly.
    /// </summary>
    public virtual void SetUi(FriendItem item)
    {
        this.item = item;
        this.NameProfile.Text = item.FullName;
        this.LocationProfile.Text = item.FormattedLocation;
        this.LoadStatusImage();
        this.LoadProfileImage();
    }

    protected virtual void LoadStatusImage()
    {
        // Default and any unlisted status both show the right arrow; only the two tag statuses get
        // their own marks.
        switch (item.Status)
            {
                case FriendItemStatus.CanBeTaggedInvite:
                    this.ArrowTag.SetImageResource(Resource.Drawable.ic_friend_add_mark);
                    break;
                case FriendItemStatus.Selected:
                    this.ArrowTag.SetImageResource(Resource.Drawable.ic_friend_check_mark);
                    break;
                case FriendItemStatus.Default:
                    this.ArrowTag.SetImageResource(Resource.Drawable.ic_keyboard_arrow_right_black_24dp);
                    break;
                default:
                    this.ArrowTag.SetImageResource(Resource.Drawable.ic_keyboard_arrow_right_black_24dp);
                    break;
            }
    }

    protected virtual void LoadProfileImage()
    {
        // Shows the initials and clears the previous image first, so a recycled row never shows
        // another friend's picture while loading.
        TextCircleView.SetValue(item.FullNameInitials);
        this.TextCircleView.Visibility = ViewStates.Visible;
        this.UserImage.SetImageBitmap(null);

        FFImageLoading.ImageService.Instance
            .LoadUrl(item.UserImageUrl)
            .Success(()=> {
                    // Post puts the change on the view's UI thread. Success hides the initials; an
                    // error leaves them as the fallback.
                    ItemView.Post(()=> {
                        TextCircleView.Visibility = ViewStates.Gone;
                    });
            })
            .Error((e)=> {
                    ItemView.Post(()=> {
                        TextCircleView.Visibility = ViewStates.Visible;
                    });
            })
            .Transform(new CircleTransformation())
            .Into(UserImage);
    }
}
