/*
 * Fills an options menu from the view model's MenuProfileActions list and runs the chosen action's
 * OnClick when an item is picked. OnPrepareMenu clears the menu and adds one item per action,
 * using the action's position in the list as the item id. OnMenuItemSelected then reads that id
 * back as an index into the same list, so the two only match while the list is unchanged between
 * prepare and selection.
 */
using AndroidX.Core.View;
using Android.Views;
using CyleRa.Social.ViewModels.ProfileScreen;
using Java.Lang;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers
{
    public class ProfileMenuProvider : Object, IMenuProvider
    {
        public ProfileMenuProvider(PublicProfileActionViewModel profileViewModel) => ProfileViewModel = profileViewModel;

        protected PublicProfileActionViewModel ProfileViewModel { get; }

        public virtual void OnCreateMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.ucrop_menu_activity, menu);
        }

        public virtual bool OnMenuItemSelected(IMenuItem item)
        {
            var itemId = item.ItemId;
            // Item ids are list positions counted from 0, so an id at or past Count is not one of
            // these actions; returning false then leaves the item to other handlers.
            if (ProfileViewModel.MenuProfileActions != null && itemId < ProfileViewModel.MenuProfileActions.Count)
            {
                var moreAction = ProfileViewModel.MenuProfileActions[itemId];
                moreAction.OnClick?.Invoke();
                return true;
            }
            return false;
        }

        public virtual void OnPrepareMenu(IMenu menu)
        {
            OnMoreActionsEvent(menu);
        }

        protected virtual void OnMoreActionsEvent(IMenu menu)
        {
            if (menu == null)
            {
                return;
            }

            // Clearing first keeps repeated prepares from stacking a second copy of every action.
            menu.Clear();
            if (ProfileViewModel.MenuProfileActions != null && menu != null)
            {
                int i = 0;
                foreach (var menuProfileAction in ProfileViewModel.MenuProfileActions)
                {
                    // Two actions A and B become items with ids 0 and 1, both in group 0 with
                    // order 0, listed in list order.
                    menu.Add(0, i++, 0, menuProfileAction.TitleText);
                }
            }
        }
    }
}
