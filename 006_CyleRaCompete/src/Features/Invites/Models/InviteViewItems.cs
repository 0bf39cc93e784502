/*
 * View items for the invites list: section headers, an empty-state row, competition and group-play
 * invite rows, and friend-request rows. Each carries a priority value: 1 for competitions, 2 for
 * group play and 3 for friend requests. Invite rows read their display text from the wrapped Value
 * on demand, falling back to empty text when parts are missing. Their buttons forward to accept
 * and decline delegates set through internal setters.
 */
using System;
using System.Linq;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.Invites.Models
{
    #region Invite Header

    /// <summary>
    /// Each header's Priority equals that of the row type it introduces.
    /// </summary>
    public abstract class InviteHeaderViewItem : ViewItem, IInvitePriority
    {
        public abstract string Title { get; }

        public abstract int Priority { get; }
    }

    public class CompetitionInviteHeaderViewItem : InviteHeaderViewItem
    {
        public override string Title => "Competition Invites";

        public override int Priority => 1;
    }

    public class FriendRequestHeaderViewItem : InviteHeaderViewItem
    {
        public override string Title => "Friend Requests";

        public override int Priority => 3;
    }

    public class GroupScoringInviteHeaderViewItem : InviteHeaderViewItem
    {
        public override string Title => "Group Play Invites";

        public override int Priority => 2;
    }

    /// <summary>
    /// Shares both title and priority with the group scoring header, so the two look identical to
    /// the user.
    /// </summary>
    public class GolfOutingInviteHeaderViewItem : InviteHeaderViewItem
    {
        public override string Title => "Group Play Invites";

        public override int Priority => 2;
    }

    #endregion

    #region Invite Empty

    public class InviteEmptyViewItem : ViewItem, IInvitePriority
    {
        public string Title => "You don't have any pending invitations";
        public string SubTitle => "Check again later to view friend request and competition invites.";

        public int Priority => 1;
    }

    #endregion

    #region Invite Base

    public abstract class InviteViewItem : ViewItem<InviteBase>, IInvitePriority
    {
        public string SenderPhotoUrl { get; set; }

        /// <summary>
        /// Uses the first sender that is neither suppressed nor revoked; with no such sender, or no
        /// customer on it, the name is an empty string.
        /// </summary>
        public string SenderFullName => Value?.SentBy?
            .FirstOrDefault(x => !x.Suppressed && !x.Revoked)
            ?.Customer?.GetName() ?? string.Empty;

        public string SenderInitials => Value?.SentBy?
            .FirstOrDefault(x => !x.Suppressed && !x.Revoked)
            ?.Customer?.GetInitials() ?? string.Empty;

        /// <summary>
        /// Getter-only with no initializer, so it reads 0 unless a subclass overrides it.
        /// </summary>
        public virtual int Priority { get; }


        public abstract void PrimaryAction();
        public abstract void SecondaryAction();
    }

    #endregion

    #region Competition Invite

    public class CompetitionInviteViewItem : InviteViewItem
    {
        /// <summary>
        /// Each competition field casts Value to CompetitionInvite, so any other invite type yields
        /// empty text here.
        /// </summary>
        public string CompetitionName => (Value as CompetitionInvite)?.CompetitionSummary?.Title ?? string.Empty;

        public string CourseName => (Value as CompetitionInvite)?.
            CompetitionSummary?.Courses?.
            FirstOrDefault()?.CourseName ?? string.Empty;

        /// <summary>
        /// Unlike CourseName there is no fallback: this is null when the first course or its
        /// address is missing.
        /// </summary>
        public string CourseAddress => (Value as CompetitionInvite)?.CompetitionSummary?.Courses?.FirstOrDefault()?.Address?.GetAddress();

        /// <summary>
        /// Falls back to the shared default course image when there is no first course or it has no
        /// medium image.
        /// </summary>
        public string CourseImage => (Value as CompetitionInvite)?.
            CompetitionSummary?.Courses?.
            FirstOrDefault()?.GolfFacilityImageMedium ?? CompetitionUtil.DefaulCourseImage;

        public string Dates { get; set; }

        public string EntryFee { get; set; }

        public override int Priority => 1;

        internal Action AcceptInviteAction { get; set; }

        internal Action DeclineInviteAction { get; set; }

        /// <summary>
        /// Both buttons invoke delegates set inside the assembly; an unset delegate makes the
        /// button do nothing.
        /// </summary>
        public override void PrimaryAction()
        {
            AcceptInviteAction?.Invoke();
        }

        public override void SecondaryAction()
        {
            DeclineInviteAction?.Invoke();
        }
    }

    #endregion

    #region Group Scoring Invite

    public class GroupScoringInviteViewItem : InviteViewItem
    {
        public override int Priority => 2;
        /// <summary>
        /// Resolved once from the locator when the type is initialized, so the repository must be
        /// registered before this class is first used.
        /// </summary>
        private static IBitmapPhotoRepository PhotoRepo = Locator.Get<IBitmapPhotoRepository>();

        /// <summary>
        /// Takes only the first round in the outing's paginated summaries; null when Value is not a
        /// GolfOutingInvite or no round is listed.
        /// </summary>
        public GolfOutingRoundSummary OutingRoundSummary
        {
            get
            {
                var value = (this.Value as GolfOutingInvite);
                return value?.GolfOutingDetail?.RoundSummariesPaginated?.Items?.FirstOrDefault();
            }
        }

        public CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourseSummary? GolfCourseSummary
        {
            get
            {
                var roundDetail = OutingRoundSummary;
                return roundDetail?.GolfCourseSummary;
            }
        }

        public string CourseName => GolfCourseSummary?.CourseName ?? string.Empty;

        public string CourseAddress => GolfCourseSummary?.Address?.GetAddress();

        public string CourseImage => "https:" + GolfCourseSummary?.ThumbnailUrl;

        /// <summary>
        /// Converts the creation time from UTC to local time, then formats it as
        /// month/day/two-digit year.
        /// </summary>
        public string Date => (this.Value as GolfOutingInvite)?.CreatedOnUtc.ToLocalTime().ToString("MM/dd/yy") ?? string.Empty;

        /// <summary>
        /// True for both Completed and CompletedLate; false when there is no round summary.
        /// </summary>
        public bool IsScoringCompleted => OutingRoundSummary?.Status == GolfOutingRoundStatus.Completed
                                         || OutingRoundSummary?.Status == GolfOutingRoundStatus.CompletedLate;

        internal Action AcceptInviteAction { get; set; }

        internal Action DeclineInviteAction { get; set; }

        public override void PrimaryAction()
        {
            AcceptInviteAction?.Invoke();
        }

        public override void SecondaryAction()
        {
            DeclineInviteAction?.Invoke();
        }
    }

    #endregion

    #region Friend Request

    /// <summary>
    /// Not an InviteViewItem, so its buttons go through AcceptInvite and DeclineInvite rather than
    /// PrimaryAction and SecondaryAction.
    /// </summary>
    public class FriendRequestViewItem : ViewItem<FriendRequest>, IInvitePriority
    {
        public string SenderPhotoUrl { get; set; }

        public string SenderFullName => Value?.SenderCustomerProfile?.
            GetName() ?? string.Empty;

        public string SenderInitials => Value?.SenderCustomerProfile?.
            GetInitials() ?? string.Empty;

        public string SenderAddress => Value?.SenderCustomerProfile?.Address?.GetAddress();

        public int Priority => 3;

        internal Action AcceptInviteAction { get; set; }

        internal Action DeclineInviteAction { get; set; }

        public void AcceptInvite() => AcceptInviteAction?.Invoke();

        public void DeclineInvite() => DeclineInviteAction?.Invoke();
    }

    #endregion
}
