/*
 * Wraps one friend-search result for display. Name, initials, location and photo URL are derived
 * from the profile details each time they are read. The constructor picks which action the item
 * offers from the result's relationship to the current user. EmptySearchItem is a placeholder with
 * every input null, which gives the Details type and null display strings.
 */
using Cylera.Social.Model;
using CyleRa.Social.Media;
using CyleRa.Social.ViewModels.Utils;
using System;

namespace CyleRa.Social.ViewModels.SearchFriend
{
  public class SearchItem
  {
    public ProfileDetails ProfileDetails { get; }
    public IBitmapPhotoRepository BitmapPhotoRepository { get; }

    public string FullName => ProfileDetails != null
        ? FormattedTextHelper.FormatFullName(ProfileDetails)
        : null;

    public string FullNameInitials => ProfileDetails != null
        ? FormattedTextHelper.FormatNameInitials(ProfileDetails)
        : null;

    /// <summary>
    /// Null details or a null location both give a null location string.
    /// </summary>
    public string Location => ProfileDetails != null
        ? ProfileDetails.Location != null
            ? FormattedTextHelper.FormatLocation((ProfileDetails as ProfileDetails).Location)
            : null
        : null;

    public SearchItemActionType Type { get; protected set; }

    public string UserImageUrl => BitmapPhotoRepository?.GetPhotoWebUrl(ProfileDetails?.AvatarUrl);

    protected Action SendFriendRequestAction { get; }
    protected Action SelectItemAction { get; }

    public SearchItem(ProfileDetails profileDetails, long? userProfileId, IBitmapPhotoRepository bitmapPhotoRepository, Action sendFriendRequestAction, Action selectItemAction)
    {
      ProfileDetails = profileDetails;
      SelectItemAction = selectItemAction;
      BitmapPhotoRepository = bitmapPhotoRepository;
      SendFriendRequestAction = sendFriendRequestAction;

      // && binds tighter than ||. The item shows Details when both details and user id are null,
      // or when the profile id equals the user id, as for the user's own entry. Null details with
      // a non-null id fall through to the switch, where the null relationship selects the default,
      // Details.
      if (ProfileDetails == null && (userProfileId == null) || ProfileDetails?.ProfileId == userProfileId)
      {
        Type = SearchItemActionType.Details;
      }
      else
      {
        switch (ProfileDetails?.Relationship?.Type)
        {
          case ProfileRelationshipType.None:
            Type = SearchItemActionType.FriendRequest;
            break;
          case ProfileRelationshipType.PendingIncoming:
          case ProfileRelationshipType.PendingInviteeConfirmation:
            Type = SearchItemActionType.InvitePending;
            break;
          default:
            Type = SearchItemActionType.Details;
            break;
        }
      }
    }

    public virtual void SendFriendRequest()
    {
      // Type changes to InvitePending before the callback runs, even when no callback was
      // supplied.
      Type = SearchItemActionType.InvitePending;
      SendFriendRequestAction?.Invoke();
    }

    public void SelectItem()
    {
      SelectItemAction?.Invoke();
    }
  }

  public class EmptySearchItem : SearchItem
  {
    public EmptySearchItem() : base(null, null, null, null, null)
    {
    }
  }
}
