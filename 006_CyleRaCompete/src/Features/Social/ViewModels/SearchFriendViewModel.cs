/*
 * Sets up the shared search-friend view model for this app, filling in the brand name, the invite
 * share text and the app store link.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Features.Friends.ViewModels;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Compete.Social.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using Cylera.Mobile.Force.Upgrade.Model;

namespace CyleRa.Compete.Features.Social.ViewModels
{
    public class SearchFriendViewModel : CyleRa.Social.ViewModels.SearchFriend.BaseSearchFriendViewModel
    {
        public SearchFriendViewModel()
        {
            SetAppStoreUri();
        }

        /// <summary>
        /// The brand name and share text are assigned before the first await, so they are set when
        /// the constructor returns. AppStoreUri is filled only when the version configuration
        /// arrives.
        /// </summary>
        protected virtual async Task SetAppStoreUri()
        {
            CyleRa.Social.ViewModels.Utils.CommonText.BrandName = "Compete";
            ShareText = CyleRa.Social.ViewModels.Utils.CommonText.AppInviteShareText;
            AppStoreUri = (await Bootstrapping.Locator.Get<IAppVersionApiProvider>().GetAppVersionConfiguration()).AppStoreUrl;
        }
    }
}
