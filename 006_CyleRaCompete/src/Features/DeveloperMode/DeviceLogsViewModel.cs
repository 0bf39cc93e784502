/*
 * Builds the rows of a developer diagnostics screen and pushes them to the view manager.
 * Initialize starts LoadAsync on a pool thread. LoadAsync fetches the current round game, then
 * builds one DeviceLogItemBase per value: round IDs, channel ID, push token, advertising ID,
 * privacy-service strings and API settings. Each row has a title, a details text and, when there
 * is something to copy, a click action that copies that text to the clipboard. Every call into the
 * view manager goes through InvokeActionOnUiThread, so the Get methods may run off the UI thread
 * while updates land on it.
 */
using Cylera.Mobile.Services.Common.Providers;
using CyleRa.Business.Privacy;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Locator = CyleRa.Compete.Bootstrapping.Locator;
using IDeviceInfoService = CyleRa.Compete.Services.Common.IDeviceInfoService;

namespace CyleRa.Compete.Features.DeveloperMode
{
    public class DeviceLogsViewModel
    {
        #region Properties

        /// <summary>
        /// Must be set before LoadAsync runs, because GetAdvertisingIdItemAsync calls it directly;
        /// the other view calls use a null-conditional and are skipped when it is null.
        /// </summary>
        public IDeviceLogsViewManager ViewManager { get; set; }

        /// <summary>
        /// Resolved from the Locator on every access rather than stored.
        /// </summary>
        public IChannelIdProvider ChannelIdProvider => Locator.Get<IChannelIdProvider>();

        /// <summary>
        /// Also resolved on each access, so every privacy row below does a fresh lookup.
        /// </summary>
        private IPrivacyService PrivacyService => Locator.Get<CyleRa.Business.Privacy.IPrivacyService>();

        /// <summary>
        /// Written by LoadAsync; if the fetch throws it keeps its previous value, which is null on
        /// first load, and the ID rows then show "-".
        /// </summary>
        public CyleRa.Compete.Services.ScoringEngine.Models.RoundGame RoundGame { get; set; }

        #endregion

        #region Constructor

        public DeviceLogsViewModel(IDeviceLogsViewManager viewManager)
        {
            ViewManager = viewManager;
        }

        #endregion

        #region Public Methods

        public virtual void Initialize()
        {
            // Fire-and-forget: LoadAsync runs on the thread pool and is not awaited; exceptions
            // from building the rows are caught inside it.
            Task.Run(LoadAsync);
        }

        /// <summary>
        /// Brackets the work with IsBusy(true) and IsBusy(false); the second call is reached after
        /// either outcome, because both blocks catch their exceptions.
        /// </summary>
        public virtual async Task LoadAsync()
        {
            //Show the activity indicator
            IsBusy(true);

            // Kept in its own try so that a failed round fetch still lets every other row be
            // built; the failure is dropped and no error is shown for it.
            try
            {
                //Create the Round Game
                var roundScoringService = Locator.Get<IRoundScoringService>();
                RoundGame = await roundScoringService.GetRoundGame(false);
            }
            catch (Exception)
            {
            }

            try
            {
                // Creation order here does not set display order; the list initializer below does.
                var environmentTargetItem = GetEnvTargetItem();
                var outingInfoItem = GetOutingInfoItem();
                var outingRoundInfoItem = GetOutingRoundInfoItem();
                var outingPlayerItem = GetOutingPlayerItem();
                var playerRoundItem = GetPlayerRoundItem();
                var channelIds = GetChannelIdsItems();
                var notifTokenItem = GetPushNotificationTokenItem();
                // The only awaited getters; GetAdvertisingIdItemAsync returns an already completed
                // task.
                var adItem = await GetAdvertisingIdItemAsync();
                var sfeItem = await GetSFMCContactKeyAsync();
                var onTrust = GetSolviTroItemBase();
                var privacyBanner = GetPrivacyBannerItem();
                var privacyJs = GetPrivacyJSItem();
                var privacyIsGpdr = GetPrivacyIsGdprItem();
                var privacyString = GetPrivacyStringItem();
                var privacyString2 = GetSecondPrivacyStringItem();
                var privacyString3 = GetThirdPrivacyStringItem();
                var lastPush = GetLastPushMessage();

                // Without the flag the URL, user and password getters describe the notification
                // service, so the def* rows are notification-service rows and the api* rows (flag
                // true) are API rows.
                var defApiUrl = GetApiUrlItem();
                var apiUrl = GetApiUrlItem(true);
                var defUsr = GetApiMaskedUserItem();
                var defPwd = GetApiMaskedPassItem();
                var apiUsr = GetApiMaskedUserItem(true);
                var apiPwd = GetApiMaskedPassItem(true);

                // Display order: the notification-service URL, user and password come before the
                // API URL, user and password.
                var deviceItems = new List<DeviceLogItemBase>()
                {
                    environmentTargetItem,
                    outingInfoItem,
                    outingRoundInfoItem,
                    outingPlayerItem,
                    playerRoundItem,
                    channelIds,
                    notifTokenItem,
                    adItem,
                    sfeItem,
                    onTrust,
                    privacyBanner,
                    privacyJs,
                    privacyIsGpdr,
                    privacyString,
                    privacyString2,
                    privacyString3,
                    lastPush,
                    defApiUrl,
                    defUsr,
                    defPwd,
                    apiUrl,
                    apiUsr,
                    apiPwd,
                };

                // Reached only if every getter succeeded; a single throwing getter replaces the
                // whole list with one OnError call.
                RefreshItems(deviceItems);
            }
            catch (Exception ex)
            {
                OnError(ex);
            }

            IsBusy(false);
        }

        /// <summary>
        /// Details shows the identifier as returned, null or empty included, and gets no "-"
        /// substitute; only a non-empty identifier enables copying.
        /// </summary>
        protected virtual DeviceLogItemBase GetSolviTroItemBase()
        {
            var solviTroDataSubjectId = PrivacyService.GetDataSubjectIdentifier();
            Action clickAction = null;
            if (!string.IsNullOrEmpty(solviTroDataSubjectId))
            {
                clickAction = () => CopyToClipboard(solviTroDataSubjectId);
            }

            return new DeviceLogItemBase
            {
                Title = "SolviTro Data Subject Id",
                Details = solviTroDataSubjectId,
                ClickAction = clickAction
            };
        }

        /// <summary>
        /// The click action is ShowBanner, bound to the service instance resolved when the row is
        /// built; details report whether the service has initialised.
        /// </summary>
        protected virtual DeviceLogItemBase GetPrivacyBannerItem()
        {
            return new DeviceLogItemBase
            {
                Title = "Show Privacy Banner",
                Details = $"Initialised: {PrivacyService.DidInitialise()}",
                ClickAction = Locator.Get<IPrivacyService>().ShowBanner
            };
        }

        /// <summary>
        /// An empty script is shown as "N/A" and the row gets no click action; the closure holds
        /// the original text, so "N/A" is never copied.
        /// </summary>
        protected virtual DeviceLogItemBase GetPrivacyJSItem()
        {
            var jsString = PrivacyService.GetWebViewJSScript();
            Action clickAction = null;
            if (!string.IsNullOrEmpty(jsString))
            {
                clickAction = () => CopyToClipboard(jsString);
            }
            else
                jsString = "N/A";

            return new DeviceLogItemBase
            {
                Title = "WebView JS string",
                Details = jsString,
                ClickAction = clickAction
            };
        }

        /// <summary>
        /// Information only, with no click action; it shows both flags joined by " | ", e.g. "True
        /// | False".
        /// </summary>
        protected virtual DeviceLogItemBase GetPrivacyIsGdprItem()
        {
            return new DeviceLogItemBase
            {
                Title = "Is GPDR? | Is CCPA?",
                Details = $"{PrivacyService.IsGdpr()} | {PrivacyService.IsCcpa()}",
            };
        }


        /// <summary>
        /// IsGdpr picks both the string and its label: true gives the TCF string under "TCF Privacy
        /// String:", false gives the US string under "US Privacy String:".
        /// </summary>
        protected virtual DeviceLogItemBase GetPrivacyStringItem()
        {
            var isGpdr = PrivacyService.IsGdpr();

            var privacyString = isGpdr ? PrivacyService.GetTCTPrivacyString() : PrivacyService.GetUsPrivacyString();
            var titleTxt = isGpdr ? "TCF Privacy String:" : "US Privacy String:";

            Action clickAction = null;
            if (!string.IsNullOrEmpty(privacyString))
            {
                clickAction = () => CopyToClipboard(privacyString);
            }
            else
                privacyString = "N/A";

            return new DeviceLogItemBase
            {
                Title = titleTxt,
                Details = privacyString,
                ClickAction = clickAction
            };
        }


        /// <summary>
        /// Under GDPR this row shows the same web-view script as GetPrivacyJSItem under a different
        /// title; otherwise it shows the GPP string.
        /// </summary>
        protected virtual DeviceLogItemBase GetSecondPrivacyStringItem()
        {
            var isGpdr = PrivacyService.IsGdpr();

            string privacyString;
            string titleTxt;
            if (isGpdr)
            {
                privacyString = PrivacyService.GetWebViewJSScript();
                titleTxt = "Google Additional String: (in JS web view string)";
            }
            else
            {
                privacyString = PrivacyService.GetGPPPrivacyString();
                titleTxt = "GPP string:";
            }
            Action clickAction = null;
            if (!string.IsNullOrEmpty(privacyString))
            {
                clickAction = () => CopyToClipboard(privacyString);
            }
            else
                privacyString = "N/A";

            return new DeviceLogItemBase
            {
                Title = titleTxt,
                Details = privacyString,
                ClickAction = clickAction
            };
        }


        /// <summary>
        /// Same pattern as the previous row: the web-view script under GDPR, otherwise the GPP id
        /// string, with "N/A" and no copy when empty.
        /// </summary>
        protected virtual DeviceLogItemBase GetThirdPrivacyStringItem()
        {
            var isGpdr = PrivacyService.IsGdpr();

            string privacyString;
            string titleTxt;
            if (isGpdr)
            {
                privacyString = PrivacyService.GetWebViewJSScript();
                titleTxt = "Category consent status: (in JS web view string)";
            }
            else
            {
                privacyString = PrivacyService.GetGPPPrivacyIdString();
                titleTxt = "GPP_SID value:";
            }
            Action clickAction = null;
            if (!string.IsNullOrEmpty(privacyString))
            {
                clickAction = () => CopyToClipboard(privacyString);
            }
            else
                privacyString = "N/A";

            return new DeviceLogItemBase
            {
                Title = titleTxt,
                Details = privacyString,
                ClickAction = clickAction
            };
        }

        /// <summary>
        /// Only the masked text is shown, and the row has no click action, so the full value is
        /// never copied.
        /// </summary>
        protected virtual DeviceLogItemBase GetApiMaskedPassItem(bool defaultApi = false)
        {
            var pwd = MaskText(defaultApi
                                   ? CyleRa.Compete.CyleRaApi.CyleRaApiConstant.PASSWORD
                                   : "<NOTIFICATION_SERVICE_PASSWORD>");

            return new DeviceLogItemBase
            {
                Title = defaultApi ? "API - Password (Masked) " : "Notification Service - Password (Masked)",
                Details = pwd
            };
        }

        protected virtual DeviceLogItemBase GetApiMaskedUserItem(bool defaultApi = false)
        {
            // Works like the password row: the flag picks the source and the label, and only a
            // masked form is displayed.
            var user = MaskText(defaultApi ? CyleRa.Compete.CyleRaApi.CyleRaApiConstant.USERNAME : "<NOTIFICATION_SERVICE_USERNAME>");

            return new DeviceLogItemBase
            {
                Title = defaultApi ? "API - Username (Masked) " : "Notification Service - Username (Masked)",
                Details = user
            };
        }

        /// <summary>
        /// Both URLs are fixed literals and never empty, so the copy action is always set.
        /// </summary>
        protected virtual DeviceLogItemBase GetApiUrlItem(bool defaultApi = false)
        {
            var data = defaultApi ? "https://api.service.example" : "https://notification.service.example/";

            return new DeviceLogItemBase
            {
                Title = defaultApi ? "API URL" : "Notification service URL",
                Details = data,
                ClickAction = () => CopyToClipboard(data),
            };
        }

        /// <summary>
        /// Keeps the first and last two characters: "secret1" gives "se******t1", and "abc" gives
        /// "ab******bc" because the ends overlap. A null or one-character input makes Substring
        /// throw, and the catch returns "-".
        /// </summary>
        protected virtual string MaskText(string text)
        {
            try
            {
                var first = text.Substring(0, 2);
                var last = text.Substring(text.Length - 2, 2);

                return $"{first}******{last}";
            }
            catch (Exception)
            {
                return "-";

            }

        }

        protected virtual DeviceLogItemBase GetEnvTargetItem()
        {
            // Fixed value; the row always shows "Production".
            string targetEnv = "Production";

            return GetCopyToClipboardItem("Target Environment", targetEnv);
        }

        protected virtual DeviceLogItemBase GetOutingInfoItem()
        {
            // Any null link in the chain makes the interpolation produce an empty string, which
            // GetCopyToClipboardItem shows as "-" with no copy action.
            var outingIdTxt = $"{RoundGame?.GolfOuting?.GolfOutingId}";
            return GetCopyToClipboardItem("Outing ID", outingIdTxt);
        }

        protected virtual DeviceLogItemBase GetPlayerRoundItem()
        {
            // Same null handling as the outing ID row: a missing player round shows "-".
            var playerRoundId = $"{RoundGame?.PlayerRound?.PlayerRoundId}";
            return GetCopyToClipboardItem("Player Round ID", playerRoundId);
        }

        protected virtual DeviceLogItemBase GetOutingPlayerItem()
        {
            // Walks one level further, through PlayerRound.GolfOutingInfo; a null at any step
            // shows "-".
            var outingPlayerIdTxt = $"{RoundGame?.PlayerRound?.GolfOutingInfo?.GolfOutingPlayerId}";
            return GetCopyToClipboardItem("Outing Player ID", outingPlayerIdTxt);
        }

        protected virtual DeviceLogItemBase GetOutingRoundInfoItem()
        {
            // Read from GolfOutingRound, not from PlayerRound; a null shows "-".
            var roundIdTxt = $"{RoundGame?.GolfOutingRound?.GolfOutingRoundId}";
            return GetCopyToClipboardItem("Outing Round ID", roundIdTxt);
        }


        protected virtual DeviceLogItemBase GetChannelIdsItems()
        {
            // A null channel ID becomes an empty string, but unlike GetCopyToClipboardItem the
            // copy action is still attached and would copy "".
            var channelID = ChannelIdProvider.ChannelId ?? "";

            return new DeviceLogItemBase
            {
                Title = "GN Channel Id",
                Details = channelID,
                ClickAction = () => CopyToClipboard(channelID)
            };
        }

        /// <summary>
        /// Marshalled, so LoadAsync can call it from the pool thread.
        /// </summary>
        protected virtual void IsBusy(bool busy)
        {
            InvokeActionOnUiThread(() => ViewManager?.IsBusy(busy));
        }
        /// <summary>
        /// Does no asynchronous work; it wraps the result in Task.FromResult so overrides can be
        /// truly async.
        /// </summary>
        protected virtual Task<DeviceLogItemBase> GetAdvertisingIdItemAsync()
        {
            var item = new DeviceLogItemBase
            {
                Title = "Advertising Id"
            };

            // When tracking is off, the ID is not read and the row has no copy action.
            if (!ViewManager.GetAdvertisingTrackingEnabled())
            {
                item.Details = "Not Enabled";
                return Task.FromResult(item);
            }

            var id = ViewManager.GetAdvertisingId();
            item.Details = id;
            item.ClickAction = () => CopyToClipboard(id);
            return Task.FromResult(item);
        }

        /// <summary>
        /// Marshalled to the UI thread; a null ViewManager drops the error.
        /// </summary>
        protected virtual void OnError(Exception ex)
        {
            InvokeActionOnUiThread(() => ViewManager?.OnError(ex));
        }

        /// <summary>
        /// Goes through GetCopyToClipboardItem, so a blank last message shows "-" and cannot be
        /// copied.
        /// </summary>
        protected virtual DeviceLogItemBase GetLastPushMessage()
        {
            var DeviceInfoService = Locator.Get<IDeviceInfoService>();
            return GetCopyToClipboardItem("Last Push Message", DeviceInfoService.LastPushMessage);
        }

        /// <summary>
        /// Returns a fixed text item; because the text is not blank, the copy action is set.
        /// </summary>
        protected virtual async Task<DeviceLogItemBase> GetSFMCContactKeyAsync()
        {
            return GetCopyToClipboardItem("SFMC Subscriber / Contact Key", "Need to Update SFMC to .NET 8");
        }

        /// <summary>
        /// A blank token shows "-" and gets no copy action.
        /// </summary>
        protected virtual DeviceLogItemBase GetPushNotificationTokenItem()
        {
            var DeviceInfoService = Locator.Get<IDeviceInfoService>();
            return GetCopyToClipboardItem("Device Pushing Notification Token", DeviceInfoService.SFMC_DeviceToken);
        }

        /// <summary>
        /// Shared builder for simple rows. Whitespace counts as no value: "  " gives Details "-"
        /// and a null ClickAction, while "42" gives Details "42" and a copy of "42".
        /// </summary>
        protected virtual DeviceLogItemBase GetCopyToClipboardItem(string title, string value)
        {
            var hasVal = !string.IsNullOrWhiteSpace(value);
            value = hasVal ? value : "-";
            Action action = null;
            if (hasVal)
            {
                action = () => CopyToClipboard(value);
            }

            return new DeviceLogItemBase
            {
                Title = title,
                Details = value,
                ClickAction = action
            };
        }

        /// <summary>
        /// The confirmation repeats the copied text, e.g. copying "42" shows "(42): has been copied
        /// to the clipboard".
        /// </summary>
        protected virtual void CopyToClipboard(string copy)
        {
            try
            {
                InvokeActionOnUiThread(() => ViewManager?.CopyToClipboard(copy));
                ShowMessage("(" + copy + "): has been copied to the clipboard");
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        protected virtual void ShowMessage(string message)
        {
            InvokeActionOnUiThread(() => ViewManager?.ShowMessage(message));
        }

        protected virtual void RefreshItems(IList<DeviceLogItemBase> items)
        {
            InvokeActionOnUiThread(() => ViewManager?.RefreshItems(items));
        }

        /// <summary>
        /// Every view update goes through here; the null-conditional makes a null action a no-op on
        /// the UI thread.
        /// </summary>
        protected virtual void InvokeActionOnUiThread(Action action)
        {
            ThreadingUtil.RunOnUiThread(() => action?.Invoke());
        }

        public void Dispose()
        {
            // ignored
        }

        #endregion
    }
}
