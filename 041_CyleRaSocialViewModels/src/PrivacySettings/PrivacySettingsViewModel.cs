/*
 * Loads, filters, orders and updates the signed-in user's privacy settings, and reports the
 * results to a view manager. LoadView runs three fetches in sequence on a background task. The
 * account profile yields a user guid, the guid yields the social profile, and that profile's id is
 * used to read the settings, so the order cannot change. The merged settings are filtered by
 * IncludeSettingList and ExcludeSettingPredicate, sorted into display order and handed to the view
 * manager. Every call to the view manager, including busy state, goes through its
 * InvokeActionOnMainThread.
 */
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.PrivacySettings.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.PrivacySettings
{
    public class PrivacySettingsViewModel
    {
        protected readonly IPrivacySettingsViewManager viewManager;
        protected readonly IPrivacySettingServiceProvider privacySettingsServiceProvider;
        public UserProfile UserProfile { get; private set; }
        public ProfileDetails UserSocialProfile { get; private set; }
        protected string UserGuid { get; private set; }

        public bool IsAuthenticated => UserProfile != null;
        /// <summary>
        /// When set, only settings whose id is in this list are kept; null keeps all.
        /// </summary>
        public IList<PrivacySettingsEnum> IncludeSettingList { get; set; }
        /// <summary>
        /// Settings for which this returns true are removed; null removes none.
        /// </summary>
        public Func<PrivacySetting, bool> ExcludeSettingPredicate { get; set; }

        public PrivacySettingsViewModel(
           IPrivacySettingsViewManager viewManager,
           IPrivacySettingServiceProvider privacySettingsServiceProvider)
        {
            // A null view manager or provider throws ArgumentNullException, so both fields are set
            // for the object's lifetime.
            this.viewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            this.privacySettingsServiceProvider = privacySettingsServiceProvider ?? throw new ArgumentNullException(nameof(privacySettingsServiceProvider));
        }

        public virtual void LoadView()
        {
            // Runs on the thread pool and is not awaited, so LoadView returns before any data
            // arrives; results come back only through view manager callbacks.
            Task.Run(async () =>
            {
                IsBusy(true);
                await FetchUserProfile();
                await FetchSocialProfile();
                await GetProfileSettings();
                IsBusy(false);
            });
        }

        /// <summary>
        /// Sends a single setting change in the background; a successful update reloads the whole
        /// view through LoadView.
        /// </summary>
        public virtual void UpdatePrivacySettingsTest(int settingId, int settingValue)
        {
            Task.Run(async () =>
            {
                await UpdatePrivacySettings(settingId, settingValue);
            });
        }


        #region Protected Method

        protected virtual async Task FetchUserProfile()
        {
            try
            {
                var profile = await this.privacySettingsServiceProvider.AuthenticationService.GetUserProfileAsync(false);
                // A null profile leaves UserGuid null. A thrown error reports settings failure,
                // but LoadView still goes on to the next fetch.
                this.UserGuid = profile?.Guid;
            }
            catch
            {
                OnSettingsFailed();
            }
        }

        protected virtual async Task FetchSocialProfile()
        {
            try
            {
                var profile = await this.privacySettingsServiceProvider.SocialProfileProvider.GetProfileByCustomerIdAsync(this.UserGuid);
                // On an unsuccessful result, UserSocialProfile keeps its previous value.
                if (profile.Success)
                {
                    this.UserSocialProfile = profile.Result;
                }
                else
                {
                    OnSettingsFailed();
                }
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        protected virtual async Task GetProfileSettings()
        {
            try
            {
                var userPrivacySettings = await this.privacySettingsServiceProvider.SocialPrivacySettingsApiProvider.GetPrivacySettingsForProfileAsync(this.UserSocialProfile.ProfileId);
                var settings = await this.privacySettingsServiceProvider.SocialPrivacySettingsApiProvider.GetPrivacySettingsAsync();

                if (settings is not null && settings.Success)
                {
                    // Inner join of the setting definitions with the user's chosen values on
                    // setting id, so a definition with no matching user value is dropped. Labels
                    // come from ResourceUtil and are null for ids it has no entry for.
                    IList<PrivacySetting> settingsList = settings.Result
                        .Join(
                            userPrivacySettings.Result,
                            o => o.SettingId,
                            s => s.Id,
                            (o, s) => new PrivacySetting
                            {
                                Description = ResourceUtil.GetPrivacySettingString((PrivacySettingsEnum)s.Id),
                                SettingId = s.Id,
                                UserSelectedValue = s.Value,
                                SettingOptions = o.SettingOptions
                                    .Select(x => new PrivacySettingOption
                                    {
                                        SettingDataValueId = x.SettingDataValueId,
                                        DataValue = ResourceUtil.GetPrivacySettingOptionString((PrivacySettingsOptionsEnum)x.SettingDataValueId)
                                    })
                                    .ToList()
                            }).ToList();

                    // Filtering happens before sorting and removes items from settingsList in
                    // place.
                    FilterPrivacySettingsList(settingsList);
                    var sortedSettings = ReArrangeSettingsList(settingsList);
                    OnSettingsFetched(sortedSettings);
                }
                else
                {
                    OnSettingsFailed();
                }
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
            // Clears busy state whether this method succeeded or failed.
            this.IsBusy(false);
        }

        protected virtual void OnSettingsFetched(IList<PrivacySetting> settingsList)
            => InvokeActionOnMainThread(() =>
            {
                this.viewManager?.OnSettingsFetched(settingsList);
            });

        protected virtual void OnSettingsFailed()
            => InvokeActionOnMainThread(() =>
            {
                this.viewManager?.OnSettingsFailed();
            });

        protected virtual void OnError(Exception ex)
            => InvokeActionOnMainThread(() => this.viewManager?.OnError(ex));

        protected virtual async Task UpdatePrivacySettings( int settingId, int settingValue)
        {
            IList<ProfilePrivacySettingForUpdate> settings = new List<ProfilePrivacySettingForUpdate>();
            settings.Add(new ProfilePrivacySettingForUpdate { SettingId = settingId, SettingDataValueId = settingValue });
            try
            {
                var updateSettings = await
                    this.privacySettingsServiceProvider.SocialPrivacySettingsApiProvider.UpdatePrivacySettingsForProfileAsync(this.UserSocialProfile.ProfileId, settings);

                // A failed update or an exception is only written to the console; the view manager
                // is not told.
                if (updateSettings.Success)
                {
                    LoadView();
                }
                else
                {
                    Console.WriteLine("error");
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

        }

        public virtual void IsBusy(bool isBusy)
        {
            InvokeActionOnMainThread(() =>
            {
                this.viewManager?.IsBusy(this, isBusy);
            });
        }

        protected virtual void InvokeActionOnMainThread(Action action)
            => this.viewManager?.InvokeActionOnMainThread(action);

        protected virtual IList<PrivacySetting> ReArrangeSettingsList(IList<PrivacySetting> settingsList)
        {
            // Setting ids in the order they appear on screen. For example, search visibility comes
            // first and group scoring invites from non-friends come last.
            var displaySeq = new[]
            {
                (int)PrivacySettingsEnum.SearchVisibility, (int)PrivacySettingsEnum.AllowFriendRequests,
                (int)PrivacySettingsEnum.ReceiveInvitesToPlay, (int)PrivacySettingsEnum.ProfileVisibility,
                (int)PrivacySettingsEnum.ScorecardVisibility, (int)PrivacySettingsEnum.ReservationVisibility,
                (int)PrivacySettingsEnum.GroupScoringInvitesFromNonFriends
            };

            // Array.IndexOf gives -1 for ids missing from displaySeq, so those come first. OrderBy
            // is stable, so they keep their fetched order. For example, ProfileVisibility (index
            // 3) sorts after AllowFriendRequests (index 1).
            return settingsList.OrderBy(x => Array.IndexOf(displaySeq, x.SettingId)).ToList();
        }

        protected virtual void FilterPrivacySettingsList(IList<PrivacySetting> settings)
        {
            var itemsToRemove = new List<PrivacySetting>();

            foreach (var setting in settings)
            {
                // The non-short-circuit | evaluates the predicate even when the include test
                // already excludes the setting. A null IncludeSettingList makes the first test
                // null == false, which is false, so only the predicate can exclude.
                var excludeConditionAchieved = 
                    this.IncludeSettingList?.Contains((PrivacySettingsEnum) setting.SettingId) == false | 
                    (this.ExcludeSettingPredicate?.Invoke(setting) ?? false);

                    if (excludeConditionAchieved) itemsToRemove.Add(setting);
              }

            // Removal runs in a second loop because removing from settings while enumerating it
            // would invalidate the enumeration.
            foreach (var itemToRemove in itemsToRemove)
            {
                settings.Remove(itemToRemove);
            }
        }

        #endregion
    }
}
