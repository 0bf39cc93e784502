/*
 * Builds the privacy and account rows of the general settings screen and hands them to the view
 * manager. Initialize starts InitializeAsync on a thread-pool task. That task first records
 * whether the user is signed in and the privacy service's title text, then picks the US or non-US
 * row builder. Both builders read those two fields, so the fields must be set before either
 * builder runs. The finished list and every row click reach the view manager through
 * RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Business.Privacy;
using CyleRa.Compete.About.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Settings.Models;
using CyleRa.Compete.Settings.ViewManagers;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Settings.ViewModels
{
	public class GeneralSettingsViewModel : BaseViewModel
	{
		public GeneralSettingsViewModel(IGeneralSettingsViewManager viewManager, IAuthenticationService authenticationService)
			: base(viewManager)
		{
			// A null authentication service fails here rather than later, when InitializeAsync
			// first uses it.
			AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
		}

		/// <summary>
		/// Resolved from Locator each time it is read; the row click handlers read it at click
		/// time.
		/// </summary>
		private IPrivacyService privacyService => Locator.Get<IPrivacyService>();

		protected IGeneralSettingsViewManager ViewManager => (IGeneralSettingsViewManager)BaseViewManager;
		protected IAuthenticationService AuthenticationService { get; set; }
		protected DataForPreferenceCenter pcData = new DataForPreferenceCenter();

		protected string SolviTroTitleText = string.Empty;
		protected bool isAuthenticated;

		public void Initialize()
		{
			// Returns without waiting, so the rows appear only once InitializeAsync reaches
			// LoadItems.
			_ = Task.Run(InitializeAsync);
		}

		// Gather initial data and initialize the UI
		private async Task InitializeAsync()
		{
			isAuthenticated = await AuthenticationService.IsAuthenticated();

			var privacyService = Locator.Get<IPrivacyService>();
			// If the privacy service has not initialised, the title stays empty and neither
			// builder adds the preference-center row.
			if (privacyService.DidInitialise())
			{
				SolviTroTitleText = privacyService.GetPrivacyTitleText();
			}
			// The region is checked even when the service did not initialise.
			IList<ViewItem> privacyItems = privacyService.IsInUs()
					? GetItemsforUS()
					: GetItemsforEUAndGlobal();

			RunOnUiThread(() => ViewManager.LoadItems(privacyItems));
		}

		// Get common PV items
		protected IList<ViewItem> GetDefaultItems()
		{
			return new List<ViewItem>
			{
				new SettingListItem()
				{
					Clickable = true,
					Decoration = ViewItem.DecorationStyle.Detail,
					TitleText = TextResource.PrivacySettings,
					Click = () => ShowPrivacySettings()
				},
				new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.YourData,
					Click = () =>
					{
						OpenUrl(TextResource.YourData, TextResource.YourDataUrl);
					}
				},
				new SettingListItem
				{
					Clickable = true,
					Decoration = ViewItem.DecorationStyle.Detail,
					TitleText = TextResource.ConnectedAccounts,
					Click = () => ShowConnectedAccounts()
				},
			};
		}

		/// <summary>
		/// Items shown when the device is in the US
		/// </summary>
		protected List<ViewItem> GetItemsforUS()
		{
			var items = new List<ViewItem>
			{
				new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.AdChoices,
					Click = () =>
					{
						OpenUrl(TextResource.AdChoices, TextResource.AdChoicesUrl);
					}
				}
				, new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.PrivacyPolicy,
					Click = () =>
					{
						OpenUrl(TextResource.PrivacyPolicy, TextResource.PrivacyPolicyUrl);
					}
				}
				, new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.CANotice,
					Click = () =>
					{
						OpenUrl(TextResource.CANotice, TextResource.CANoticeUrl);
					}
				}
				, new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.TermsOfUse,
					Click = () =>
					{
						OpenUrl(TextResource.TermsOfUse, TextResource.TermsOfUseUrl);
					}
				}
			};

			// The title row goes in at index 2, between the privacy policy and CA notice rows, and
			// shows the opt-out marker. A signed-in US user with a title sees 8 rows: AdChoices,
			// PrivacyPolicy, the title, CANotice, TermsOfUse, PrivacySettings, YourData,
			// ConnectedAccounts.
			if (!string.IsNullOrWhiteSpace(SolviTroTitleText))
			{
				items.Insert(2, new SettingListItem()
				{
					Clickable = true,
					TitleText = SolviTroTitleText,
					ShowOptOut = true,
					Click = () =>
					{
						// Initialisation is checked again when clicked, so the click does nothing
						// if the service is not initialised at that moment.
						if (privacyService.DidInitialise())
						{
							privacyService.ShowPreferenceCenter();
						}
					}
				});
			}

			// Account rows are appended after all public rows, so they stay at the end whether or
			// not the title row was inserted.
			if (isAuthenticated)
			{
				var addItems = new List<ViewItem>
				{
					new SettingListItem()
					{
						Clickable = true,
						Decoration = ViewItem.DecorationStyle.Detail,
						TitleText = TextResource.PrivacySettings,
						Click = () => ShowPrivacySettings()
					}
					, new SettingListItem()
					{
						Clickable = true,
						TitleText = TextResource.YourData,
						Click = () =>
						{
							OpenUrl(TextResource.YourData, TextResource.YourDataUrl);
						}
					}
					, new SettingListItem()
					{
						Clickable = true,
						Decoration = ViewItem.DecorationStyle.Detail,
						TitleText = TextResource.ConnectedAccounts,
						Click = () => ShowConnectedAccounts()
					}
				};
				items.AddRange(addItems);
			}
			return items;
		}

		/// <summary>
		/// Items shown when the device is outside the US
		/// </summary>
		protected List<ViewItem> GetItemsforEUAndGlobal()
		{

			var items = new List<ViewItem>
			{
				new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.AdChoices,
					Click = () =>
					{
						OpenUrl(TextResource.AdChoices, TextResource.AdChoicesUrl);
					}
				}
				,new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.PrivacyPolicy,
					Click = () =>
					{
						OpenUrl(TextResource.PrivacyPolicy, TextResource.PrivacyPolicyUrl);
					}
				}
				, new SettingListItem()
				{
					Clickable = true,
					TitleText = TextResource.TermsOfUse,
					Click = () =>
					{
						OpenUrl(TextResource.TermsOfUse, TextResource.TermsOfUseUrl);
					}
				}
			};

			// Here the title row goes in at index 1, right after AdChoices, with ShowOptOut false.
			// With a title and a signed-in user the list has 7 rows, since there is no CA notice
			// row outside the US.
			if (!string.IsNullOrWhiteSpace(SolviTroTitleText))
			{
				items.Insert(1, new SettingListItem()
				{
					Clickable = true,
					TitleText = SolviTroTitleText,
					ShowOptOut = false,
					Click = () =>
					{
						if (privacyService.DidInitialise())
						{
							privacyService.ShowPreferenceCenter();
						}
					}
				});
			}

			// Same three account rows as the US list, again appended last.
			if (isAuthenticated)
			{
				var addItems = new List<ViewItem>
				{
					new SettingListItem()
					{
						Clickable = true,
						Decoration = ViewItem.DecorationStyle.Detail,
						TitleText = TextResource.PrivacySettings,
						Click = () => ShowPrivacySettings()
					}
					, new SettingListItem()
					{
						Clickable = true,
						TitleText = TextResource.YourData,
						Click = () =>
						{
							OpenUrl(TextResource.YourData, TextResource.YourDataUrl);
						}
					}
					, new SettingListItem()
					{
						Clickable = true,
						Decoration = ViewItem.DecorationStyle.Detail,
						TitleText = TextResource.ConnectedAccounts,
						Click = () => ShowConnectedAccounts(),
					}
				};
				items.AddRange(addItems);
			}
			return items;
		}

		/// <summary>
		/// Each of these helpers only moves the view-manager call onto the UI thread, so they can
		/// be called from the background task or from a click.
		/// </summary>
		protected void ShowPrivacySettings()
		{
			RunOnUiThread(() => ViewManager.ShowPrivacySettings());
		}

		protected void ShowConnectedAccounts()
		{
			RunOnUiThread(() => ViewManager.ShowConnectedAccounts());
		}

		protected void ShowNotificationSettings()
		{
			RunOnUiThread(() => ViewManager.ShowNotificationSettings());
		}

		protected void OpenUrl(string title, string url)
		{
			RunOnUiThread(() => ViewManager.OpenUrl(title, url));
		}

		/// <summary>
		/// Virtual, so subclasses can change how preferences load; the base version only forwards
		/// to the view manager.
		/// </summary>
		protected virtual void LoadSolviTroPreferences()
		{
			RunOnUiThread(() => ViewManager.LoadSolviTroPreferences());
		}
	}
}
