/*
 * Friend picker view model that hands selections back through a view manager. It preselects
 * friends the manager already lists as selected and removes those it lists as excluded. Invite
 * loading and selection setup are turned into completed no-ops. UI-bound work is marshalled to the
 * main thread, and main-thread results are waited for with a bounded timeout.
 */
using CyleRa.Social.ViewModels.Friends;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CyleRa.Compete.Social.ViewModels
{
    public class FriendListViewModel : FriendsViewModel
    {

        protected IFriendListViewManager ViewManager { get; }

        public FriendListViewModel(IFriendListViewManager viewManager, IFriendsServiceProvider serviceProvider) : base(viewManager, serviceProvider)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException("viewManager");

            // Starts with an empty invite list, since LoadInvitesAsync never fills it.
            currentInvites = new List<Cylera.Social.Model.ReservationInviteDetail>();
        }

        /// <summary>
        /// Returns default(T) when func is null, or when the main thread has not finished within
        /// one second.
        /// </summary>
        protected override T WaitOnMainThreadResult<T>(Func<T> func)
        {
            T result = default(T);

            if (func != null)
            {
                // The semaphore starts at zero with a maximum of one, so WaitOne blocks until the
                // single Release from the main-thread action.
                using (Semaphore sem = new Semaphore(0, 1))
                {
                    InvokeActionOnMainThread(() =>
                    {
                        try
                        {
                            result = func();
                        }
                        finally
                        {
                            // After a timeout the using block disposes the semaphore, and a late
                            // Release then throws ObjectDisposedException, which is swallowed
                            // here.
                            try
                            {
                                sem.Release();
                            }
                            catch (ObjectDisposedException)
                            {
                                // In the case it gets disposed on Xamarin's end
                            }

                        }
                    });

                    // The wait result is ignored; on timeout result stays default(T), even though
                    // func may still run and assign it afterwards.
                    sem.WaitOne(TimeSpan.FromSeconds(1));
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the base preload first, then adjusts its output by profile id.
        /// </summary>
        protected override List<FriendItem> PreloadSelection(List<FriendItem> list)
        {
            list = base.PreloadSelection(list);

            if (ViewManager.SelectedFriendProfiles is not null)
            {
                foreach (var profile in ViewManager.SelectedFriendProfiles)
                {
                    var friendItem = list?.FirstOrDefault(x => x.ProfileDetails?.ProfileId == profile.ProfileId);

                    // Only unselected items are passed to SelectOrDeselect, so an item the base
                    // already selected is left as it is.
                    if (friendItem is not null && !friendItem.IsSelected)
                    {
                        friendItem.SelectOrDeselect();
                    }
                }
            }

            // Runs after selection, so a profile that is both selected and excluded still ends up
            // removed. Example: items 5 and 7 with excluded {7} gives [5].
            if (ViewManager.ExcludedFriendProfiles is not null)
            {
                foreach (var profile in ViewManager.ExcludedFriendProfiles)
                {
                    var friendItem = list?.FirstOrDefault(x => x.ProfileDetails?.ProfileId == profile.ProfileId);

                    if (friendItem is not null)
                    {
                        // Removes only the first item matching each excluded profile id.
                        list.Remove(friendItem);
                    }
                }
            }

            return list;
        }

        public override void SaveChanges()
        {
            // Null if SelectedItems is null; entries may be null where an item has no
            // ProfileDetails.
            var friendProfiles = SelectedItems?.Select(a => a.ProfileDetails)?.ToList();

            InvokeActionOnMainThread(() =>
            {
                ViewManager.OnFriendProfilesSelected(friendProfiles);
            });
        }

        protected override Task SetUpSelectionAsync()
        {
            // Returns an already completed task, so no selection setup is done for this list.
            return Task.FromResult((object)null);
        }

        public override Task<bool> LoadInvitesAsync()
        {
            // Completes immediately with false and leaves currentInvites empty.
            return Task.FromResult(false);
        }
    }
}
