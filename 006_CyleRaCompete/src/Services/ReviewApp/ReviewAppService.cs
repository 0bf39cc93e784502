/*
 * Decides when to ask for an app-store rating and sends feedback emails. Two kinds of boolean
 * flags kept in the blob cache drive the prompt: one per ReviewAppAction, which stops repeats at
 * the same place, and one global flag read by IsAppReviewed. Feedback mail is built from remote
 * app settings, which supply the template and recipients with built-in fallbacks, plus device and
 * app details. The mail is then sent through the notification API.
 */
using Akavache;
using CyleRa.Compete.Alerts.Services;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Compete.Util;
using Cylera.Mobile.Services.Common.Models;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.ReviewApp;

public class ReviewAppService : IReviewAppService
{
	/// <summary>
	/// This is the global flag, set whenever any prompt is shown.
	/// </summary>
	private const string AppReviewedKey = "AppReviewedKey";

	private const string emailTemplateIdDefault = "comp_feedback_202dfb67_dc9e_4ede_8d3f_337f82e4cbee";

	/// <summary>
	/// These recipients are used when the settings are missing or list no feedback recipients.
	/// </summary>
	public readonly string[] feedbackEmailDefault = new string[1] { "app-feedback@mail.example" };

	protected IBlobCache Cache { get; }

	protected ICompeteNotificationApiProvider NotificationApiProvider { get; }

	protected IReviewAppPresenter ReviewAppPresenter { get; }

	public ReviewAppService(IBlobCache cache, ICompeteNotificationApiProvider notificationApiProvider, IReviewAppPresenter reviewAppPresenter)
	{
		Cache = cache ?? throw new ArgumentNullException("cache");
		NotificationApiProvider = notificationApiProvider ?? throw new ArgumentNullException("notificationApiProvider");
		ReviewAppPresenter = reviewAppPresenter ?? throw new ArgumentNullException("reviewAppPresenter");
	}

	public async Task TryToShowReviewAppAsync(ReviewAppAction reviewAppPlace)
	{
		// Once a place's flag is true, later calls for that place do nothing, while other places
		// can still prompt.
		if (await CanShowReviewAppAsync(reviewAppPlace))
		{
			ThreadingUtil.RunOnUiThread(ReviewAppPresenter.PlatformPresentRateApp);
			// Both flags are written only after the prompt has been dispatched to the UI thread.
			await Cache.InsertObject(AppReviewedKey, true).GetAwaiter();
			await Cache.InsertObject(ReviewAppActionUtil.Key(reviewAppPlace), true).GetAwaiter();
		}
	}

	public async Task<bool> CanShowReviewAppAsync(ReviewAppAction reviewApp)
	{
		bool value = false;
		try
		{
			// A missing key is caught below, which leaves value false.
			value = await Cache.GetObject<bool>(ReviewAppActionUtil.Key(reviewApp)).GetAwaiter();
		}
		catch (KeyNotFoundException)
		{
		}
		// The flag is inverted: an unrecorded place (false) gives true, so the prompt shows, and a
		// recorded place (true) gives false.
		return !value;
	}

	public async Task<bool> IsAppReviewed()
	{
		try
		{
			return await Cache.GetObject<bool>(AppReviewedKey).GetAwaiter();
		}
		catch (KeyNotFoundException)
		{
			// If nothing is stored, the app counts as not reviewed.
			return false;
		}
	}

	public async Task<bool> SendFeedbackEmailAsync(string body)
	{
		AppSettingData appSettings = await Locator.Get<IRemoteConfigService>().GetAppSettingsAsync();
		Dictionary<string, object> substitutionData = new Dictionary<string, object>
		{
			["feedbackData"] = body,
			["OS"] = DeviceInfo.Platform.ToString(),
			["appVersion"] = AppInfo.VersionString,
			["deviceManufacturer"] = DeviceInfo.Manufacturer,
			["deviceModel"] = ((DeviceInfo.Platform == DevicePlatform.iOS) ? DeviceUtil.GetiOSDeviceModel(DeviceInfo.Model) : DeviceInfo.Model),
			["deviceOSVersion"] = DeviceInfo.VersionString
		};
		string value = null;
		Recipient[] recipients = null;
		// Falls back to the built-in template when settings are null or their template id is empty
		// or whitespace.
		value = (string.IsNullOrWhiteSpace(appSettings?.EmailTemplateId) ? "comp_feedback_202dfb67_dc9e_4ede_8d3f_337f82e4cbee" : appSettings.EmailTemplateId);
		// Configured recipients win only when there is at least one; null settings or an empty
		// list use the defaults.
		if (appSettings != null && appSettings.FeedbackRecipients.Count() > 0)
		{
			recipients = appSettings.FeedbackRecipients.Select((string x) => new Recipient
			{
				Address = new Address
				{
					Email = x
				}
			}).ToArray();
		}
		else
		{
			recipients = feedbackEmailDefault.Select((string x) => new Recipient
			{
				Address = new Address
				{
					Email = x
				}
			}).ToArray();
		}
		NotificationEmailRequest notificationEmailRequest = new NotificationEmailRequest
		{
			Recipients = recipients,
			Content = new Content
			{
				From = new From
				{
					Name = "CyleRa Compete",
					Email = "no.reply@mail.example"
				},
				ReplyTo = new From
				{
					Name = "CyleRa Compete",
					Email = "support@mail.example"
				},
				Subject = "Compete App Feedback",
				TemplateId = value,
				SubstitutionData = substitutionData
			}
		};
		HttpQueryResponse<NotificationApiResponse> response = await NotificationApiProvider.SendFeedbackEmailAsync(notificationEmailRequest);
		// On failure the stored error is thrown, so this method returns true or throws and never
		// returns false.
		if (response.Success)
		{
			return true;
		}
		throw response.Error;
	}
}
